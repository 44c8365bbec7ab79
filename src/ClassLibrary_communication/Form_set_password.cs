using System;
using System.Text;
using System.Windows.Forms;

namespace ClassLibrary_communication
{
    /// <summary>
    /// 设置密码窗口: mima_flag is set when OK is pressed with a new password; mima holds its bytes.
    /// </summary>
    public partial class Form_set_password : Form
    {
        public bool mima_flag;
        public byte[] mima;

        public Form_set_password()
        {
            InitializeComponent();
        }

        // The form is reused: every showing starts empty and not confirmed.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                mima_flag = false;
                textBox_mima.Text = "";
            }
            base.OnVisibleChanged(e);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            mima = Encoding.ASCII.GetBytes(textBox_mima.Text);
            mima_flag = mima.Length > 0;
        }
    }
}
