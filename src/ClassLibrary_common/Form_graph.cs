using System.Windows.Forms;

namespace ClassLibrary_common
{
    /// <summary>
    /// 图形确认窗口: OK 保留刚画的图形, Cancel 撤销
    /// </summary>
    public partial class Form_graph : Form
    {
        public Form_graph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        public void change_label(string text_in)
        {
            label_message.Text = text_in;
        }
    }
}
