using System;
using System.Windows.Forms;

namespace ClassLibrary_File
{
    /// <summary>
    /// 新建工程: 选择机器型号
    /// </summary>
    public partial class Form_new_build : Form
    {
        /// <summary>
        /// 选择的型号: 0 LS1B, 1 LS4B, 2 LS8B, 3 LS16B (the order of laserscan_type, to which the
        /// host casts it); -1 取消.
        /// </summary>
        public int lt = -1;

        public Form_new_build()
        {
            InitializeComponent();
        }

        // The form is reused: every showing starts as cancelled.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                lt = -1;
            base.OnVisibleChanged(e);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            RadioButton[] models = { radioButton_LS1B, radioButton_LS4B, radioButton_LS8B, radioButton_LS16B };
            lt = Array.FindIndex(models, m => m.Checked);
        }
    }
}
