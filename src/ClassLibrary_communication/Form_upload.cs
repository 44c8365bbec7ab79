using System;
using System.Windows.Forms;

namespace ClassLibrary_communication
{
    /// <summary>
    /// 通信等待窗口: shows a text while the host waits for the device's reply, and closes itself
    /// when the time set by set_time_and_text has passed, on every showing.
    /// </summary>
    public partial class Form_upload : Form
    {
        public Form_upload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置等待时间(ms)和提示文字
        /// </summary>
        public void set_time_and_text(int time_ms, string text)
        {
            timer_close.Interval = time_ms;
            label_message.Text = text;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                timer_close.Start();
            base.OnVisibleChanged(e);
        }

        private void timer_close_Tick(object sender, EventArgs e)
        {
            timer_close.Stop();
            Close();
        }
    }
}
