/*
 * A dialog that lets the user enter a rotation in degrees, from -270 to 270 in steps of 0.5 with
 * one decimal place. It reports each change through Change_Value in half-degree units and resets
 * to 0 each time it is shown.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary_common
{
    /// <summary>
    /// BANK旋转窗口: 角度改变时立即通知, Yes 保留, 其他结果恢复
    /// </summary>
    public partial class Form_rotate : Form
    {
        public class EventArgs_value : EventArgs
        {
            private int value;
            public EventArgs_value(int value_in)
            {
                value = value_in;
            }
            /// <summary>
            /// 旋转量, 以0.5°为单位 (采样点间隔), 正值顺时针 (向高序号方向)
            /// </summary>
            public int VALUE
            {
                get { return value; }
            }
        }
        public event EventHandler<EventArgs_value> Change_Value;

        public Form_rotate()
        {
            InitializeComponent();
        }

        // Every showing starts again from no rotation.
        protected override void OnVisibleChanged(EventArgs e)
        {
            // This reset raises Change_Value with 0 if the previous angle was nonzero.
            if (Visible)
                numericUpDown_value.Value = 0;
            base.OnVisibleChanged(e);
        }

        private void numericUpDown_value_ValueChanged(object sender, EventArgs e)
        {
            EventHandler<EventArgs_value> handler = Change_Value;
            // Doubling turns degrees into half-degree units; for example, 12.5° gives 25 and ±270°
            // gives ±540. A typed value such as 12.3 becomes 24.6, and the int cast truncates it
            // to 24.
            if (handler != null)
                handler(this, new EventArgs_value((int)(numericUpDown_value.Value * 2)));
        }
    }
}
