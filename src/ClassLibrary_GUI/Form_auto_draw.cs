/*
 * Modal notice shown during automatic drawing; its one button closes it with OK.
 */
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// 自动绘图进行中; 关闭窗口结束自动绘图
    /// </summary>
    public partial class Form_auto_draw : Form
    {
        public Form_auto_draw()
        {
            InitializeComponent();
        }
    }
}
