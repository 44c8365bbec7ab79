/*
 * Provides one editable row of bank order settings: a bank label, three enable check boxes, each
 * paired with a read-only order spin box, and a note text box. init_control copies the incoming
 * values into cached fields and controls, sets each order box's range, and decides which controls
 * are enabled. Only after that does it attach the change handlers. Each handler updates its cached
 * field and raises Change_Bank_Order with a new EventArgs_Bank_Order snapshot of every field. The
 * enable boxes form a chain in which box 2 is usable only while box 1 is ticked, and box 3 only
 * while box 2 is ticked. The order boxes step over the row's own bank number, and set_use_bank_num
 * later reapplies ranges and enabled states when the usable bank count changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ClassLibrary_parameter;


namespace ClassLibrary_GUI
{
    /// <summary>
    /// The row does nothing useful until init_control runs. The constructor only builds the child
    /// controls and attaches no change handlers.
    /// </summary>
    public class UserControl_Bank_Order : UserControl
    {

        #region member_var
        
        /// <summary>
        /// The enable boxes and order boxes pair up by their numeric suffix, and they sit left to
        /// right in that order, with the note box at the far right.
        /// </summary>
        private CheckBox checkBox_switch_enable_1;
        private NumericUpDown numericUpDown_switch_order_1;
        private Label label_bank_num;
        private CheckBox checkBox_switch_enable_2;
        private CheckBox checkBox_switch_enable_3;
        private NumericUpDown numericUpDown_switch_order_2;
        private NumericUpDown numericUpDown_switch_order_3;
        private TextBox textBox_bank_note;

        /// <summary>
        /// Created in the constructor only to read Length_Bank_Note, which caps what the user can
        /// type into the note box.
        /// </summary>
        private Class_parameter ls_parameter;

        /// <summary>
        /// Count of usable banks. Each order box's Maximum is this minus one, and a row whose
        /// bank_num is not below this count is greyed out.
        /// </summary>
        private int use_bank_num;
        /// <summary>
        /// This row's own bank number. It is shown in the label, and the order boxes jump over it.
        /// </summary>
        private int bank_num;
        /// <summary>
        /// Cached copies of the switch states, orders and note. Every Change_Bank_Order event is
        /// built from these fields, not read from the controls. The order fields also hold the
        /// previous box value, which the ValueChanged handlers compare against.
        /// </summary>
        private bool switch_enable_1;
        private int switch_order_1;
        private bool switch_enable_2;
        private int switch_order_2;
        private bool switch_enable_3;
        private int switch_order_3;
        private string bank_note;

        #endregion


        #region constructor_distructor

        /// <summary>
        /// Disposes the designer container when called with disposing true, then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a single 740 by 31 row. The order boxes are ReadOnly, so their text
        /// cannot be typed and their values change only through the spin arrows, one step at a
        /// time, or from code. The BeginInit and EndInit calls bracket the numeric box setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_switch_enable_1 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_switch_order_1 = new System.Windows.Forms.NumericUpDown();
            this.label_bank_num = new System.Windows.Forms.Label();
            this.checkBox_switch_enable_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_switch_enable_3 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_switch_order_2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_switch_order_3 = new System.Windows.Forms.NumericUpDown();
            this.textBox_bank_note = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_switch_order_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_switch_order_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_switch_order_3)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_switch_enable_1
            // 
            this.checkBox_switch_enable_1.AutoSize = true;
            this.checkBox_switch_enable_1.Location = new System.Drawing.Point(140, 6);
            this.checkBox_switch_enable_1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_switch_enable_1.Name = "checkBox_switch_enable_1";
            this.checkBox_switch_enable_1.Size = new System.Drawing.Size(18, 17);
            this.checkBox_switch_enable_1.TabIndex = 0;
            this.checkBox_switch_enable_1.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_switch_order_1
            // 
            this.numericUpDown_switch_order_1.Location = new System.Drawing.Point(195, 2);
            this.numericUpDown_switch_order_1.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_switch_order_1.Name = "numericUpDown_switch_order_1";
            this.numericUpDown_switch_order_1.ReadOnly = true;
            this.numericUpDown_switch_order_1.Size = new System.Drawing.Size(53, 25);
            this.numericUpDown_switch_order_1.TabIndex = 1;
            // 
            // label_bank_num
            // 
            this.label_bank_num.AutoSize = true;
            this.label_bank_num.Location = new System.Drawing.Point(21, 8);
            this.label_bank_num.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_bank_num.Name = "label_bank_num";
            this.label_bank_num.Size = new System.Drawing.Size(55, 15);
            this.label_bank_num.TabIndex = 2;
            this.label_bank_num.Text = "label1";
            // 
            // checkBox_switch_enable_2
            // 
            this.checkBox_switch_enable_2.AutoSize = true;
            this.checkBox_switch_enable_2.Location = new System.Drawing.Point(270, 6);
            this.checkBox_switch_enable_2.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_switch_enable_2.Name = "checkBox_switch_enable_2";
            this.checkBox_switch_enable_2.Size = new System.Drawing.Size(18, 17);
            this.checkBox_switch_enable_2.TabIndex = 3;
            this.checkBox_switch_enable_2.UseVisualStyleBackColor = true;
            // 
            // checkBox_switch_enable_3
            // 
            this.checkBox_switch_enable_3.AutoSize = true;
            this.checkBox_switch_enable_3.Location = new System.Drawing.Point(400, 6);
            this.checkBox_switch_enable_3.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_switch_enable_3.Name = "checkBox_switch_enable_3";
            this.checkBox_switch_enable_3.Size = new System.Drawing.Size(18, 17);
            this.checkBox_switch_enable_3.TabIndex = 4;
            this.checkBox_switch_enable_3.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_switch_order_2
            // 
            this.numericUpDown_switch_order_2.Location = new System.Drawing.Point(325, 2);
            this.numericUpDown_switch_order_2.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_switch_order_2.Name = "numericUpDown_switch_order_2";
            this.numericUpDown_switch_order_2.ReadOnly = true;
            this.numericUpDown_switch_order_2.Size = new System.Drawing.Size(53, 25);
            this.numericUpDown_switch_order_2.TabIndex = 5;
            // 
            // numericUpDown_switch_order_3
            // 
            this.numericUpDown_switch_order_3.Location = new System.Drawing.Point(455, 2);
            this.numericUpDown_switch_order_3.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_switch_order_3.Name = "numericUpDown_switch_order_3";
            this.numericUpDown_switch_order_3.ReadOnly = true;
            this.numericUpDown_switch_order_3.Size = new System.Drawing.Size(53, 25);
            this.numericUpDown_switch_order_3.TabIndex = 6;
            // 
            // textBox_bank_note
            // 
            this.textBox_bank_note.Location = new System.Drawing.Point(528, 2);
            this.textBox_bank_note.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_bank_note.Name = "textBox_bank_note";
            this.textBox_bank_note.Size = new System.Drawing.Size(205, 25);
            this.textBox_bank_note.TabIndex = 7;
            // 
            // UserControl_Bank_Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.textBox_bank_note);
            this.Controls.Add(this.numericUpDown_switch_order_3);
            this.Controls.Add(this.numericUpDown_switch_order_2);
            this.Controls.Add(this.checkBox_switch_enable_3);
            this.Controls.Add(this.checkBox_switch_enable_2);
            this.Controls.Add(this.label_bank_num);
            this.Controls.Add(this.numericUpDown_switch_order_1);
            this.Controls.Add(this.checkBox_switch_enable_1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UserControl_Bank_Order";
            this.Size = new System.Drawing.Size(740, 31);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_switch_order_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_switch_order_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_switch_order_3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls and sets placeholder text. Real values arrive through init_control.
        /// </summary>
        public UserControl_Bank_Order()
        {
            InitializeComponent();
            ls_parameter = new Class_parameter();

            // Placeholder caption. init_control overwrites it with the bank number.
            label_bank_num.Text = "BANKn";
            // MaxLength limits only what the user types. Text assigned from code, such as the note
            // passed to init_control, is not cut to this length.
            textBox_bank_note.MaxLength = ls_parameter.Length_Bank_Note;
        }
        #endregion


        #region public_event

        /// <summary>
        /// Raised on user-driven changes to a switch, an order value or the note. Each event
        /// carries a full snapshot of the row, not just the field that changed.
        /// </summary>
        public event EventHandler<EventArgs_Bank_Order> Change_Bank_Order;

        /// <summary>
        /// Every handler funnels its event through here. Nothing happens when no subscriber is
        /// attached.
        /// </summary>
        private void On_Change_Bank_Order(EventArgs_Bank_Order e)
        {
            // Reads the event into a local first so a handler removed on another thread between
            // the null check and the call cannot cause a null dereference.
            EventHandler<EventArgs_Bank_Order> handler = Change_Bank_Order;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region public_method

        /// <summary>
        /// Seeds the row in three stages: values, then ranges and enabled states, then handlers.
        /// Because the handlers come last, nothing written here raises Change_Bank_Order.
        /// </summary>
        public void init_control(
            int bank_num_in, int use_bank_num_in,
            bool switch_enable_1_in, int switch_order_1_in,
            bool switch_enable_2_in, int switch_order_2_in,
            bool switch_enable_3_in, int switch_order_3_in,
            string bank_note_in)
        {
            // Stored first, because the ranges and enabled states below depend on it.
            use_bank_num = use_bank_num_in;

            bank_num = bank_num_in;
            switch_enable_1 = switch_enable_1_in;
            switch_order_1 = switch_order_1_in;
            switch_enable_2 = switch_enable_2_in;
            switch_order_2 = switch_order_2_in;
            switch_enable_3 = switch_enable_3_in;
            switch_order_3 = switch_order_3_in;
            bank_note = bank_note_in;

            // The caption is a fixed prefix followed by the bank number, so bank 3 shows the
            // prefix and then 3.
            label_bank_num.Text = "区域组" + bank_num.ToString();
            checkBox_switch_enable_1.Checked = switch_enable_1;
            // At this point the box still has the designer default range of 0 to 100.
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its current
            // Minimum and Maximum, so an incoming order must already fall in that span.
            numericUpDown_switch_order_1.Value = switch_order_1;
            checkBox_switch_enable_2.Checked = switch_enable_2;
            numericUpDown_switch_order_2.Value = switch_order_2;
            checkBox_switch_enable_3.Checked = switch_enable_3;
            numericUpDown_switch_order_3.Value = switch_order_3;
            textBox_bank_note.Text = bank_note;

            // Each order box covers 0 to use_bank_num - 1. For example, use_bank_num 4 gives 0 to
            // 3.
            numericUpDown_switch_order_1.Maximum = use_bank_num - 1;
            numericUpDown_switch_order_1.Minimum = 0;
            numericUpDown_switch_order_2.Maximum = use_bank_num - 1;
            numericUpDown_switch_order_2.Minimum = 0;
            numericUpDown_switch_order_3.Maximum = use_bank_num - 1;
            numericUpDown_switch_order_3.Minimum = 0;

            // Bank 0 raises the minimum to 1, so with use_bank_num 4 its boxes run 1 to 3 and can
            // never hold 0, its own number. Other banks keep 0 and rely on the ValueChanged
            // handlers to step over their own number. Nothing else in the row changes Minimum
            // again.
            if(bank_num == 0)
            {
                numericUpDown_switch_order_1.Minimum = 1;
                numericUpDown_switch_order_2.Minimum = 1;
                numericUpDown_switch_order_3.Minimum = 1;
            }

            // 如果只有bank_0，那么只有bank_0可以编
            if (use_bank_num <= 1)
            {
                // With at most one usable bank, bank 0 shows a blue label and keeps only its note
                // editable. Every other row is greyed out with all controls disabled.
                if (bank_num == 0)
                {
                    label_bank_num.ForeColor = Color.Blue;
                    checkBox_switch_enable_1.Enabled = false;
                    numericUpDown_switch_order_1.Enabled = false;
                    checkBox_switch_enable_2.Enabled = false;
                    numericUpDown_switch_order_2.Enabled = false;
                    checkBox_switch_enable_3.Enabled = false;
                    numericUpDown_switch_order_3.Enabled = false;
                    textBox_bank_note.Enabled = true;
                }
                else
                {
                    label_bank_num.ForeColor = Color.Gray;
                    checkBox_switch_enable_1.Enabled = false;
                    numericUpDown_switch_order_1.Enabled = false;
                    checkBox_switch_enable_2.Enabled = false;
                    numericUpDown_switch_order_2.Enabled = false;
                    checkBox_switch_enable_3.Enabled = false;
                    numericUpDown_switch_order_3.Enabled = false;
                    textBox_bank_note.Enabled = false;
                }
            }
            // 有超过1个区域可以使用
            else
            {
                // 指定区域可编
                if (bank_num < use_bank_num)
                {
                    // Editable row. Box 1 is always tickable; box 2 only when switch 1 is on, and
                    // box 3 only when switch 2 is on. Each order box is enabled only while its own
                    // switch is on.
                    label_bank_num.ForeColor = Color.Blue;
                    // switch_1
                    checkBox_switch_enable_1.Enabled = true;
                    if (switch_enable_1_in == true)
                    {
                        checkBox_switch_enable_1.Checked = true;
                        numericUpDown_switch_order_1.Enabled = true;
                        // Writes the incoming order again, now that the range has been set.
                        numericUpDown_switch_order_1.Value = switch_order_1_in;
                    }
                    else
                    {
                        checkBox_switch_enable_1.Checked = false;
                        numericUpDown_switch_order_1.Enabled = false;
                    }

                    // switch_2
                    if (switch_enable_1_in == true)
                    {
                        // This gate follows the incoming switch 1 flag, not the check box, though
                        // both hold the same value at this point.
                        checkBox_switch_enable_2.Enabled = true;
                    }
                    else
                    {
                        checkBox_switch_enable_2.Enabled = false;
                    }

                    if (switch_enable_2_in == true)
                    {
                        checkBox_switch_enable_2.Checked = true;
                        numericUpDown_switch_order_2.Enabled = true;
                        numericUpDown_switch_order_2.Value = switch_order_2_in;
                    }
                    else
                    {
                        checkBox_switch_enable_2.Checked = false;
                        numericUpDown_switch_order_2.Enabled = false;
                    }

                    // switch 3
                    if (switch_enable_2_in == true)
                    {
                        checkBox_switch_enable_3.Enabled = true;
                    }
                    else
                    {
                        checkBox_switch_enable_3.Enabled = false;
                    }

                    if (switch_enable_3_in == true)
                    {
                        checkBox_switch_enable_3.Checked = true;
                        numericUpDown_switch_order_3.Enabled = true;
                        numericUpDown_switch_order_3.Value = switch_order_3_in;
                    }
                    else
                    {
                        checkBox_switch_enable_3.Checked = false;
                        numericUpDown_switch_order_3.Enabled = false;
                    }
                    // The note stays editable on any row whose bank number is below the usable
                    // count.
                    textBox_bank_note.Enabled = true;
                }
                // 指定区域不可编
                else
                {
                    // Banks at or beyond use_bank_num are greyed out with every control disabled.
                    // For example, with use_bank_num 3, banks 3 and up cannot be edited.
                    label_bank_num.ForeColor = Color.Gray;
                    checkBox_switch_enable_1.Enabled = false;
                    numericUpDown_switch_order_1.Enabled = false;
                    checkBox_switch_enable_2.Enabled = false;
                    numericUpDown_switch_order_2.Enabled = false;
                    checkBox_switch_enable_3.Enabled = false;
                    numericUpDown_switch_order_3.Enabled = false;
                    textBox_bank_note.Enabled = false;
                }
            }
            // Attached only after all the assignments above, so from here on each user change runs
            // the matching handler and raises Change_Bank_Order.
            checkBox_switch_enable_1.CheckedChanged += new EventHandler(checkBox_switch_enable_1_CheckedChanged);
            numericUpDown_switch_order_1.ValueChanged += new EventHandler(numericUpDown_switch_order_1_ValueChanged);
            checkBox_switch_enable_2.CheckedChanged += new EventHandler(checkBox_switch_enable_2_CheckedChanged);
            numericUpDown_switch_order_2.ValueChanged += new EventHandler(numericUpDown_switch_order_2_ValueChanged);
            checkBox_switch_enable_3.CheckedChanged += new EventHandler(checkBox_switch_enable_3_CheckedChanged);
            numericUpDown_switch_order_3.ValueChanged += new EventHandler(numericUpDown_switch_order_3_ValueChanged);
            textBox_bank_note.TextChanged += new EventHandler(textBox_bank_note_TextChanged);
        }

        /// <summary>
        /// Applies a new usable bank count to a row that init_control has already set up. The
        /// handlers are attached by then, so the resets below run them and raise events.
        /// </summary>
        public void set_use_bank_num(int use_bank_num_in)
        {
            // 如果新的可使用区域数量减少了，那么需要设置一些defalut值
            if (use_bank_num_in < use_bank_num)
            {
                // When the count shrinks, all three switches are cleared. Unticking box 1 also
                // runs its handler, which clears the rest of the chain. For example, going from 5
                // banks to 3 clears the switches, while going from 3 to 5 keeps them.
                checkBox_switch_enable_1.Checked = false;
                checkBox_switch_enable_2.Checked = false;
                checkBox_switch_enable_3.Checked = false;

                if (bank_num == 0)
                {
                    // Bank 0 resets its orders to 1, matching the Minimum set in init_control.
                    // Other banks reset to 0, which is never their own number.
                    numericUpDown_switch_order_1.Value = 1;
                    numericUpDown_switch_order_2.Value = 1;
                    numericUpDown_switch_order_3.Value = 1;
                }
                else
                {
                    numericUpDown_switch_order_1.Value = 0;
                    numericUpDown_switch_order_2.Value = 0;
                    numericUpDown_switch_order_3.Value = 0;
                }
            }


            // Assigned only after the comparison above, which needs the old count.
            use_bank_num = use_bank_num_in;

            // 如果有限使用区域不超过2个
            if (use_bank_num <= 2)
            {
                // 本区域可以使用
                if ((bank_num == 0) || (bank_num == 1))
                {
                    // With one or two usable banks, banks 0 and 1 keep a blue label and an
                    // editable note, but every switch and order box is disabled. This branch
                    // leaves the order boxes' Maximum as it was.
                    label_bank_num.ForeColor = Color.Blue;
                    checkBox_switch_enable_1.Enabled = false;
                    numericUpDown_switch_order_1.Enabled = false;

                    checkBox_switch_enable_2.Enabled = false;
                    numericUpDown_switch_order_2.Enabled = false;
                    checkBox_switch_enable_3.Enabled = false;
                    numericUpDown_switch_order_3.Enabled = false;
                    textBox_bank_note.Enabled = true;
                }
                // 如果本区域不能使用
                else
                {
                    // Any bank numbered 2 or above is greyed out entirely when no more than two
                    // banks are usable.
                    label_bank_num.ForeColor = Color.Gray;
                    checkBox_switch_enable_1.Enabled = false;
                    numericUpDown_switch_order_1.Enabled = false;

                    checkBox_switch_enable_2.Enabled = false;
                    numericUpDown_switch_order_2.Enabled = false;
                    checkBox_switch_enable_3.Enabled = false;
                    numericUpDown_switch_order_3.Enabled = false;
                    textBox_bank_note.Enabled = false;
                }

                // 如果有限使用区域等于1个
                // 那么区域1不可用
                if(use_bank_num == 1)
                {
                    // With exactly one usable bank, bank 1 is greyed out as well. That leaves bank
                    // 0 as the only row with an editable note, the same outcome as init_control.
                    if(bank_num == 1)
                    {
                        label_bank_num.ForeColor = Color.Gray;
                        checkBox_switch_enable_1.Enabled = false;
                        numericUpDown_switch_order_1.Enabled = false;

                        checkBox_switch_enable_2.Enabled = false;
                        numericUpDown_switch_order_2.Enabled = false;
                        checkBox_switch_enable_3.Enabled = false;
                        numericUpDown_switch_order_3.Enabled = false;
                        textBox_bank_note.Enabled = false;
                    }
                }
            }
            // 如果可用区域大于2
            else
            {
                // 本区域不可编
                if(bank_num >= use_bank_num)
                {
                    // Disables the whole UserControl as well as each child. While the parent is
                    // disabled, its children cannot be used, whatever their own Enabled values
                    // are.
                    label_bank_num.ForeColor = Color.Gray;
                    this.Enabled = false;

                    checkBox_switch_enable_1.Enabled = false;
                    numericUpDown_switch_order_1.Enabled = false;

                    checkBox_switch_enable_2.Enabled = false;
                    numericUpDown_switch_order_2.Enabled = false;

                    checkBox_switch_enable_3.Enabled = false;
                    numericUpDown_switch_order_3.Enabled = false;

                    textBox_bank_note.Enabled = false;
                }
                // 本区域可编
                else
                {
                    label_bank_num.ForeColor = Color.Blue;
                    // Undoes the whole-control disable from the branch above when a later count
                    // makes this row usable again.
                    this.Enabled = true;
                    // The first checkbox is enabled here; later switches and the number boxes follow
                    // the switches already ticked, and the checkbox handlers as more are ticked.
                    checkBox_switch_enable_1.Enabled = true;
                    // Each order box and the next enable box follow the check boxes' current
                    // state, so switches left ticked keep their order boxes usable.
                    numericUpDown_switch_order_1.Enabled = checkBox_switch_enable_1.Checked;
                    checkBox_switch_enable_2.Enabled = checkBox_switch_enable_1.Checked;
                    numericUpDown_switch_order_2.Enabled = checkBox_switch_enable_2.Checked;
                    checkBox_switch_enable_3.Enabled = checkBox_switch_enable_2.Checked;
                    numericUpDown_switch_order_3.Enabled = checkBox_switch_enable_3.Checked;
                    textBox_bank_note.Enabled = true;
                }

                // Only this branch resizes the order range. For example, use_bank_num 6 gives
                // every box a Maximum of 5, while Minimum keeps the value init_control set.
                numericUpDown_switch_order_1.Maximum = use_bank_num - 1;
                numericUpDown_switch_order_2.Maximum = use_bank_num - 1;
                numericUpDown_switch_order_3.Maximum = use_bank_num - 1;
            }

        }   

        #endregion

        #region private_method


        /// <summary>
        /// Ticking box 1 enables order box 1 and lets box 2 be ticked. Unticking it clears and
        /// disables the rest of the chain. Clearing box 2 or box 3 runs that box's own handler only
        /// if its state actually changes, so one click can raise several Change_Bank_Order events.
        /// </summary>
        private void checkBox_switch_enable_1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_switch_enable_1.Checked == true)
            {
                numericUpDown_switch_order_1.Enabled = true;

                checkBox_switch_enable_2.Enabled = true;

                switch_enable_1 = true;
            }
            else
            {
                numericUpDown_switch_order_1.Enabled = false;

                checkBox_switch_enable_2.Checked = false;
                checkBox_switch_enable_2.Enabled = false;

                numericUpDown_switch_order_2.Enabled = false;

                checkBox_switch_enable_3.Checked = false;
                checkBox_switch_enable_3.Enabled = false;

                numericUpDown_switch_order_3.Enabled = false;

                switch_enable_1 = false;
                switch_enable_2 = false;
                switch_enable_3 = false;
            }

            // The snapshot uses the cached order fields, which the ValueChanged handlers keep in
            // step with the boxes.
            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }

        /// <summary>
        /// Keeps order 1 off this row's own bank number. switch_order_1 still holds the previous
        /// value, so comparing the box with it tells a step up from a step down. The value then
        /// jumps one further in the same direction, or turns back when the bank number sits at the
        /// edge of the range.
        /// </summary>
        private void numericUpDown_switch_order_1_ValueChanged(object sender, EventArgs e)
        {
            // 如果该对应区域数量增加了
            if (numericUpDown_switch_order_1.Value > switch_order_1)
            {
                // 如果增加后数值等于本区域bank_num，由于增加后的值已经被其他区域占用了
                if (numericUpDown_switch_order_1.Value == bank_num)
                {
                    // 选择增加后的值来进行设置
                    // 如果增加后数值已经超出上限，那么设置成bank_num - 1
                    if (bank_num == numericUpDown_switch_order_1.Maximum)
                    {
                        // Example: bank_num 3 with Maximum 3. Stepping from 2 to 3 lands on the
                        // bank number, and nothing lies above it, so the value goes back to 2.
                        numericUpDown_switch_order_1.Value = bank_num - 1;
                    }
                    // 如果增加后数值没有超出上限，那么设置成bank_num + 1
                    else
                    {
                        // Example: bank_num 2 with range 0 to 3 and a previous value of 1.
                        // Stepping up lands on 2, Maximum is 3, so the value becomes 3.
                        numericUpDown_switch_order_1.Value = bank_num + 1;
                    }
                }
            }
            // 如果该对应区域数量减少了
            else
            {
                // 如果减少后数值等于本区域bank_num，由于减少后的值已经被其他区域占用了
                if (numericUpDown_switch_order_1.Value == bank_num)
                {
                    // 选择减少后的值来进行设置
                    // 如果减少后数值已经低于下限，那么设置成bank_num + 1
                    if (bank_num == numericUpDown_switch_order_1.Minimum)
                    {
                        // At the bottom edge nothing lies below the bank number, so the value
                        // moves above it.
                        numericUpDown_switch_order_1.Value = bank_num + 1;
                    }
                    // 如果减少后数值没有低于下限，那么设置成bank_num - 1
                    else
                    {
                        // Example: bank_num 2 with a previous value of 3. Stepping down lands on
                        // 2, Minimum is 0, so the value becomes 1.
                        numericUpDown_switch_order_1.Value = bank_num - 1;
                    }
                }
            }

            // Assigning Value above raises ValueChanged again. That nested run finds a value other
            // than bank_num, stores it and raises the event, and then this run stores the same
            // value. Storing it here also makes it the baseline for the next step.
            switch_order_1 = (int)numericUpDown_switch_order_1.Value;

            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }

        /// <summary>
        /// Same chain rule one level down. Ticking box 2 lets box 3 be ticked; unticking clears and
        /// disables box 3 and its order box. The order values stay as they were while their boxes
        /// are disabled, and only the enable flags change.
        /// </summary>
        private void checkBox_switch_enable_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_switch_enable_2.Checked == true)
            {
                numericUpDown_switch_order_2.Enabled = true;

                checkBox_switch_enable_3.Enabled = true;

                switch_enable_2 = true;
            }
            else
            {
                numericUpDown_switch_order_2.Enabled = false;

                checkBox_switch_enable_3.Checked = false;
                checkBox_switch_enable_3.Enabled = false;

                numericUpDown_switch_order_3.Enabled = false;

                switch_enable_2 = false;
                switch_enable_3 = false;
            }

            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }

        /// <summary>
        /// Same skipping rule for order box 2. Example: bank_num 1 with range 0 to 3 and a previous
        /// value of 2. Stepping down lands on 1, Minimum is 0, so the value becomes 0.
        /// </summary>
        private void numericUpDown_switch_order_2_ValueChanged(object sender, EventArgs e)
        {
            // 如果该对应区域数量增加了
            if (numericUpDown_switch_order_2.Value > switch_order_2)
            {
                // 如果增加后数值等于本区域bank_num，由于增加后的值已经被其他区域占用了
                if (numericUpDown_switch_order_2.Value == bank_num)
                {
                    // 选择增加后的值来进行设置
                    // 如果增加后数值已经超出上限，那么设置成bank_num - 1
                    if (bank_num == numericUpDown_switch_order_2.Maximum)
                    {
                        numericUpDown_switch_order_2.Value = bank_num - 1;
                    }
                    // 如果增加后数值没有超出上限，那么设置成bank_num + 1
                    else
                    {
                        numericUpDown_switch_order_2.Value = bank_num + 1;
                    }
                }
            }
            // 如果该对应区域数量减少了
            else
            {
                // 如果减少后数值等于本区域bank_num，由于减少后的值已经被其他区域占用了
                if (numericUpDown_switch_order_2.Value == bank_num)
                {
                    // 选择减少后的值来进行设置
                    // 如果减少后数值已经低于下限，那么设置成bank_num + 1
                    if (bank_num == numericUpDown_switch_order_2.Minimum)
                    {
                        numericUpDown_switch_order_2.Value = bank_num + 1;
                    }
                    // 如果减少后数值没有低于下限，那么设置成bank_num - 1
                    else
                    {
                        numericUpDown_switch_order_2.Value = bank_num - 1;
                    }
                }
            }

            // The nested ValueChanged run caused by the adjustment above has already stored and
            // reported the adjusted value by the time this line runs.
            switch_order_2 = (int)numericUpDown_switch_order_2.Value;

            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }

        /// <summary>
        /// Last link in the chain, so only its own order box follows it.
        /// </summary>
        private void checkBox_switch_enable_3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_switch_enable_3.Checked == true)
            {
                numericUpDown_switch_order_3.Enabled = true;

                switch_enable_3 = true;
            }
            else
            {
                numericUpDown_switch_order_3.Enabled = false;

                switch_enable_3 = false;
            }

            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }

        /// <summary>
        /// Same skipping rule for order box 3. For bank 0 the value can never equal bank_num,
        /// because its Minimum is 1, so the jump branches never run on that row.
        /// </summary>
        private void numericUpDown_switch_order_3_ValueChanged(object sender, EventArgs e)
        {
            // 如果该对应区域数量增加了
            if (numericUpDown_switch_order_3.Value > switch_order_3)
            {
                // 如果增加后数值等于本区域bank_num，由于增加后的值已经被其他区域占用了
                if (numericUpDown_switch_order_3.Value == bank_num)
                {
                    // 选择增加后的值来进行设置
                    // 如果增加后数值已经超出上限，那么设置成bank_num - 1
                    if (bank_num == numericUpDown_switch_order_3.Maximum)
                    {
                        numericUpDown_switch_order_3.Value = bank_num - 1;
                    }
                    // 如果增加后数值没有超出上限，那么设置成bank_num + 1
                    else
                    {
                        numericUpDown_switch_order_3.Value = bank_num + 1;
                    }
                }
            }
            // 如果该对应区域数量减少了
            else
            {
                // 如果减少后数值等于本区域bank_num，由于减少后的值已经被其他区域占用了
                if (numericUpDown_switch_order_3.Value == bank_num)
                {
                    // 选择减少后的值来进行设置
                    // 如果减少后数值已经低于下限，那么设置成bank_num + 1
                    if (bank_num == numericUpDown_switch_order_3.Minimum)
                    {
                        numericUpDown_switch_order_3.Value = bank_num + 1;
                    }
                    // 如果减少后数值没有低于下限，那么设置成bank_num - 1
                    else
                    {
                        numericUpDown_switch_order_3.Value = bank_num - 1;
                    }
                }
            }

            // Stored after any adjustment, so the cached value never equals bank_num on rows where
            // the jump applies.
            switch_order_3 = (int)numericUpDown_switch_order_3.Value;

            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }

        /// <summary>
        /// Runs on every edit of the note text, and each run raises the event with the whole row,
        /// not just the note.
        /// </summary>
        private void textBox_bank_note_TextChanged(object sender, EventArgs e)
        {
            bank_note = textBox_bank_note.Text;

            On_Change_Bank_Order(new EventArgs_Bank_Order(
                bank_num,
                switch_enable_1, switch_order_1,
                switch_enable_2, switch_order_2,
                switch_enable_3, switch_order_3,
                bank_note));
        }
        #endregion


        #region EventArgs_BankOrder

        /// <summary>
        /// Immutable snapshot of one row handed to Change_Bank_Order subscribers. The Switch_Num
        /// values carry the order box values.
        /// </summary>
        public class EventArgs_Bank_Order : EventArgs
        {
            
            /// <summary>
            /// Set only in the constructor and exposed through getter-only properties, so a
            /// snapshot cannot change after it is raised.
            /// </summary>
            private int bank_num;

            private bool switch_enable_1;
            private int switch_num_1;
            private bool switch_enable_2;
            private int switch_num_2;
            private bool switch_enable_3;
            private int switch_num_3;

            private string bank_note;

            /// <summary>
            /// Argument order is the bank number, then an enable flag and order for each of the
            /// three switches, then the note. Every raise in this control passes the cached fields
            /// in that sequence.
            /// </summary>
            public EventArgs_Bank_Order(int bank_num_in, bool switch_enable_1_in, int switch_num_1_in, bool switch_enable_2_in, int switch_num_2_in, bool switch_enable_3_in, int switch_num_3_in, string bank_note_in)
            {
                bank_num = bank_num_in;
                switch_enable_1 = switch_enable_1_in;
                switch_num_1 = switch_num_1_in;
                switch_enable_2 = switch_enable_2_in;
                switch_num_2 = switch_num_2_in;
                switch_enable_3 = switch_enable_3_in;
                switch_num_3 = switch_num_3_in;
                bank_note = bank_note_in;
            }

            #region public_property

            /// <summary>
            /// Bank number of the row that raised the event.
            /// </summary>
            public int Bank_Num
            {
                get
                {
                    return bank_num;
                }
            }

            public bool Switch_Enable_1
            {
                get
                {
                    return switch_enable_1;
                }
            }

            /// <summary>
            /// Order value of switch 1, as read from the cached field when the event was built.
            /// </summary>
            public int Switch_Num_1    
            {
                get
                {
                    return switch_num_1;
                }
            }

            public bool Switch_Enable_2
            {
                get
                {
                    return switch_enable_2;
                }
            }

            public int Switch_Num_2
            {
                get
                {
                    return switch_num_2;
                }
            }

            public bool Switch_Enable_3
            {
                get
                {
                    return switch_enable_3;
                }
            }

            public int Switch_Num_3
            {
                get
                {
                    return switch_num_3;
                }
            }

            /// <summary>
            /// Note text as cached when the event was built. It is whatever init_control received
            /// until the user edits the text box.
            /// </summary>
            public string Bank_Note
            {
                get
                {
                    return bank_note;
                }
            }

            #endregion
        }
        #endregion
    }
}
