/*
 * A dialog that lets the user enter an X/Y offset in mm, each from -17000 to 17000 in steps of 10.
 * Every spinner change raises Change_Value with both current values, so the owner can follow the
 * offset while the dialog is open. Both spinners share one ValueChanged handler.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary_common
{
    /// <summary>
    /// BANK平移窗口: 平移量改变时立即通知, Yes 保留, 其他结果恢复
    /// </summary>
    public partial class Form_bank_move : Form
    {
        /// <summary>
        /// Carries a read-only snapshot of both offsets taken when the change happened.
        /// </summary>
        public class EventArgs_value : EventArgs
        {
            private int value_x;
            private int value_y;
            public EventArgs_value(int value_x_in, int value_y_in)
            {
                value_x = value_x_in;
                value_y = value_y_in;
            }
            /// <summary>
            /// X方向平移量 mm
            /// </summary>
            public int VALUE_X
            {
                get { return value_x; }
            }
            /// <summary>
            /// Y方向平移量 mm
            /// </summary>
            public int VALUE_Y
            {
                get { return value_y; }
            }
        }
        public event EventHandler<EventArgs_value> Change_Value;

        public Form_bank_move()
        {
            InitializeComponent();
        }

        // Every showing starts again from no offset.
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Each reset that actually changes a value raises Change_Value. If both offsets were
            // nonzero, subscribers first see X at 0 with the old Y, and then (0,0).
            if (Visible)
            {
                numericUpDown_x.Value = 0;
                numericUpDown_y.Value = 0;
            }
            base.OnVisibleChanged(e);
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate. The cast loses nothing because the spinners
            // have no decimal places.
            EventHandler<EventArgs_value> handler = Change_Value;
            if (handler != null)
                handler(this, new EventArgs_value((int)numericUpDown_x.Value, (int)numericUpDown_y.Value));
        }
    }
}
