using System;
using System.Windows.Forms;

namespace ClassLibrary_communication
{
    /// <summary>
    /// 忘记密码: flag_set is set when the reset is confirmed.
    /// </summary>
    public partial class Form_reset_password : Form
    {
        public bool flag_set;

        public Form_reset_password()
        {
            InitializeComponent();
        }

        // The form is reused: every showing starts not confirmed.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                flag_set = false;
            base.OnVisibleChanged(e);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            flag_set = true;
        }
    }
}
