/*
 * A dialog that lets the user enter a scale percentage from 0 to 1000 and raises Change_Value on
 * every change, so the owner can show the result at once. It resets to 100 each time it is shown.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary_common
{
    /// <summary>
    /// 区域缩放窗口: 百分比改变时立即通知, Yes 保留, 其他结果恢复
    /// </summary>
    public partial class Form_region_magnify_reduce : Form
    {
        public class EventArgs_value : EventArgs
        {
            private int value;
            public EventArgs_value(int value_in)
            {
                value = value_in;
            }
            /// <summary>
            /// 百分比, 100 为原大小, 0 删除区域
            /// </summary>
            public int VALUE
            {
                get { return value; }
            }
        }
        public event EventHandler<EventArgs_value> Change_Value;

        public Form_region_magnify_reduce()
        {
            InitializeComponent();
        }

        // Every showing starts again from the original size.
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Setting the value to 100 raises Change_Value only if the value was not already 100.
            if (Visible)
                numericUpDown_value.Value = 100;
            base.OnVisibleChanged(e);
        }

        private void numericUpDown_value_ValueChanged(object sender, EventArgs e)
        {
            // The handler is copied to a local before the null check so that an unsubscribe in
            // between cannot leave a null delegate.
            EventHandler<EventArgs_value> handler = Change_Value;
            if (handler != null)
                handler(this, new EventArgs_value((int)numericUpDown_value.Value));
        }
    }
}
