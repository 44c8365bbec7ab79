/*
 * The OK click handler copies the spinner value (0–1000 mm) into the public space field before the
 * dialog closes with OK. Callers then read space after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary_common
{
    /// <summary>
    /// 设置自动绘图时区域向内平移的间距
    /// </summary>
    public partial class Form_set_auto_draw_space : Form
    {
        /// <summary>
        /// 间距 mm; 取消时保持原值
        /// </summary>
        public int space;

        public Form_set_auto_draw_space()
        {
            InitializeComponent();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            space = (int)numericUpDown_space.Value;
        }
    }
}
