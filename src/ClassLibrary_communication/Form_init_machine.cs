using System;
using System.Windows.Forms;

namespace ClassLibrary_communication
{
    /// <summary>
    /// 初始化下位机: flag is set when the initialisation is confirmed.
    /// </summary>
    public partial class Form_init_machine : Form
    {
        public bool flag;

        public Form_init_machine()
        {
            InitializeComponent();
        }

        // The form is reused: every showing starts not confirmed.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                flag = false;
            base.OnVisibleChanged(e);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            flag = true;
        }
    }
}
