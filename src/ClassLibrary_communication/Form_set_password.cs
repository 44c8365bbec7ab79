namespace ClassLibrary_communication
{
    /// <summary>
    /// 设置密码窗口: the log-in window asking for the new password; mima_flag is set when OK is
    /// pressed with one, mima holds its bytes.
    /// </summary>
    public class Form_set_password : Form_log_in
    {
        public Form_set_password()
        {
            this.Text = "设置密码";
        }
    }
}
