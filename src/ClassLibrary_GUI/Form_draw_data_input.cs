/*
 * Dialog for one drawing point in millimetres. The caller presets and reads X and Y; the confirm
 * button closes it with Yes, not OK.
 */
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// 数据输入绘图点: 坐标 mm, Yes 确认
    /// </summary>
    public partial class Form_draw_data_input : Form
    {
        public Form_draw_data_input()
        {
            InitializeComponent();
        }

        public int X
        {
            get { return (int)numericUpDown_x.Value; }
            // Clamps to the designer range of -17000 to 17000 first, so 20000 becomes 17000
            // instead of throwing.
            set { numericUpDown_x.Value = System.Math.Max(numericUpDown_x.Minimum, System.Math.Min(numericUpDown_x.Maximum, value)); }
        }
        public int Y
        {
            get { return (int)numericUpDown_y.Value; }
            set { numericUpDown_y.Value = System.Math.Max(numericUpDown_y.Minimum, System.Math.Min(numericUpDown_y.Maximum, value)); }
        }
    }
}
