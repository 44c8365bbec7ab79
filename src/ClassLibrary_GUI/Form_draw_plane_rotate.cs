/*
 * Dialog that raises Change_Draw_Direction on every angle change while it is still open, not when
 * it closes. The angle runs from 0 to 359 degrees, and the arrows step it by 90.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// 调整绘图方向: 角度改变时立即通知
    /// </summary>
    public partial class Form_draw_plane_rotate : Form
    {
        public class EventArgs_DEG : EventArgs
        {
            private int deg;
            public EventArgs_DEG(int deg_in)
            {
                deg = deg_in;
            }
            /// <summary>
            /// 绘图平面顺时针旋转角度
            /// </summary>
            public int DEG
            {
                get { return deg; }
            }
        }
        public event EventHandler<EventArgs_DEG> Change_Draw_Direction;

        public Form_draw_plane_rotate()
        {
            InitializeComponent();
        }

        private void numericUpDown_deg_ValueChanged(object sender, EventArgs e)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null call.
            EventHandler<EventArgs_DEG> handler = Change_Draw_Direction;
            if (handler != null)
                handler(this, new EventArgs_DEG((int)numericUpDown_deg.Value));
        }
    }
}
