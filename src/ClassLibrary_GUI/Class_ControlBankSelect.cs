/*
 * Builds a bank-selection strip: a fixed 80x95 legend panel (labels plus show-all and hide-all
 * buttons) on the left, and to its right a bordered area that Class_BankSelectItems fills with
 * per-bank columns, with a horizontal scroll bar along the bottom. The constructor only creates
 * the controls, so init must run before any other method; it parents and lays out everything,
 * sizes the scroll range and subscribes to the item events. Item events are re-raised as this
 * class's own event-args types, so subscribers see this object as the sender. renew_size and
 * change_use_bank_num recompute the scroll range the same way init does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    // 区域设定组的BANK切换选择控制
    internal class Class_ControlBankSelect
    {
        /// <summary>
        /// Outer container for the whole strip; Show and Hide act only on this panel, so every
        /// child appears or disappears with it.
        /// </summary>
        private Panel panel_Bank;
        private Panel panel_BankTable;
        private Label label_BankNum1;
        private Label label_ProtectRegion;
        private Label label_WarnRegion_1;
        private Label label_WarnRegion_2;
        private Button button_AllDisplay;
        private Button button_AllHide;
        private Panel panel_BankSelect;
        /// <summary>
        /// Holds the per-bank columns; its Use_Bank_Num and control_width drive every scroll-range
        /// calculation below.
        /// </summary>
        private Class_BankSelectItems bank_select_items;
        private HScrollBar hscrollbar_BankSelect;

        /// <summary>
        /// Only creates the control objects; none has a parent, size or handler until init runs.
        /// </summary>
        public Class_ControlBankSelect()
        {
            this.panel_Bank = new Panel();
            this.panel_BankTable = new Panel();
            this.label_BankNum1 = new Label();
            this.label_ProtectRegion = new Label();
            this.label_WarnRegion_1 = new Label();
            this.label_WarnRegion_2 = new Label();
            this.button_AllDisplay = new Button();
            this.button_AllHide = new Button();

            this.bank_select_items = new Class_BankSelectItems();
            this.panel_BankSelect = new Panel();
            this.hscrollbar_BankSelect = new HScrollBar();
        }
        /// <summary>
        /// Each raiser copies the delegate into a local before the null check, so a handler removed
        /// between the check and the call cannot cause a null invocation.
        /// </summary>
        public event EventHandler<System.EventArgs> All_Region_Display; // 全显事件
        private void On_All_Region_Display(EventArgs e)
        {
            EventHandler<System.EventArgs> handler = All_Region_Display;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<System.EventArgs> All_Region_Hide; // 全隐事件
        private void On_All_Region_Hide(EventArgs e)
        {
            EventHandler<System.EventArgs> handler = All_Region_Hide;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Public, unlike the two private raisers above, so outside code can also raise this event
        /// directly.
        /// </summary>
        public event EventHandler<ChangeSelectRegion_EventArgs> ChangeSelectRegion;
        public void OnChangeSelectRegion(ChangeSelectRegion_EventArgs e)
        {
            EventHandler<ChangeSelectRegion_EventArgs> handler = ChangeSelectRegion;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<ChangeDisplay_EventArgs> ChangeDisplay;
        public void OnChangeDisplay(ChangeDisplay_EventArgs e)
        {
            EventHandler<ChangeDisplay_EventArgs> handler = ChangeDisplay;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="parent_in">父控件</param>
        /// <param name="location_in">所在位置</param>
        /// <param name="size_in">大小</param>
        /// <param name="ls_parameter_in">激光雷达参数参照</param>
        /// <param name="laserscan_in">激光雷达扫描参数</param>
        /// <param name="config_message_in">设置信息</param>
        public void init(Panel parent_in, Point location_in, Size size_in, ClassLibrary_parameter.Class_parameter ls_parameter_in,
                        ClassLibrary_common.Class_LASERSCAN laserscan_in, Class_ConfigMessage config_message_in)
        {
            // Call once per instance: the handlers wired at the end are added again on a second
            // call, and each item event would then be forwarded twice.
            this.panel_Bank.Parent = parent_in;
            this.panel_Bank.Location = location_in;
            this.panel_Bank.Size = size_in;

            // The strip is still fully built when hidden here, so a later Show reveals a complete,
            // working control.
            if (config_message_in.Bank_Switch_Display_Flag == false)
            {
                this.panel_Bank.Hide();
            }

            this.panel_BankTable.Parent = this.panel_Bank;
            this.panel_BankTable.Location = new Point(0, 0);
            this.panel_BankTable.Width = 80;
            this.panel_BankTable.Height = 95;
            this.panel_BankTable.BorderStyle = BorderStyle.FixedSingle;

            this.label_BankNum1.Parent = this.panel_BankTable;
            this.label_BankNum1.Location = new Point(22, 5);
            this.label_BankNum1.Size = new Size(41, 12);
            // These texts are defaults; set_language_chinese or set_language_english replace them.
            this.label_BankNum1.Text = "区域组号";

            this.label_ProtectRegion.Parent = this.panel_BankTable;
            this.label_ProtectRegion.Location = new Point(9, 25);
            this.label_ProtectRegion.Size = new Size(53, 12);
            this.label_ProtectRegion.Text = "保护区域";

            this.label_WarnRegion_1.Parent = this.panel_BankTable;
            this.label_WarnRegion_1.Location = new Point(9, 43);
            this.label_WarnRegion_1.Size = new Size(59, 12);
            this.label_WarnRegion_1.Text = "警告区域1";

            this.label_WarnRegion_2.Parent = this.panel_BankTable;
            this.label_WarnRegion_2.Location = new Point(9, 61);
            this.label_WarnRegion_2.Size = new Size(59, 12);
            this.label_WarnRegion_2.Text = "警告区域2";

            this.button_AllDisplay.Parent = this.panel_BankTable;
            this.button_AllDisplay.Location = new Point(0, 75);
            this.button_AllDisplay.Size = new Size(40, 20);
            this.button_AllDisplay.Text = "全显";
            this.button_AllDisplay.Click += new EventHandler(this.button_AllDisplay_Click);

            this.button_AllHide.Parent = this.panel_BankTable;
            this.button_AllHide.Location = new Point(40, 75);
            this.button_AllHide.Size = new Size(40, 20);
            this.button_AllHide.Text = "全隐";
            this.button_AllHide.Click += new EventHandler(this.button_AllHide_Click);

            this.panel_BankSelect.Parent = this.panel_Bank;
            // The selection area starts at the right edge of the 80-pixel legend and takes the
            // rest of the width at the same 95-pixel height; a 400-pixel-wide strip leaves 320
            // pixels for bank columns.
            this.panel_BankSelect.Location = new Point(this.panel_BankTable.Width, 0);
            this.panel_BankSelect.Size = new Size(this.panel_Bank.Width - this.panel_BankTable.Width, this.panel_BankTable.Height);
            this.panel_BankSelect.BorderStyle = BorderStyle.FixedSingle;
            // control_width is read only after this call, for the scroll range below.
            this.bank_select_items.init(laserscan_in, this.panel_BankSelect);

            this.hscrollbar_BankSelect.Parent = this.panel_BankSelect;
            this.hscrollbar_BankSelect.Size = new Size(this.panel_BankSelect.Width, 17);
            // The 17-pixel bar sits on the bottom edge of the selection area: 95 - 17 puts its top
            // at y = 78.
            this.hscrollbar_BankSelect.Location = new Point(0, this.panel_BankSelect.Height - this.hscrollbar_BankSelect.Height);
            // The strip is scrolled by pixel offset: the maximum is the total width of all used
            // bank columns minus the visible width, clamped to 0 when they all fit. For example 8
            // banks of 60 pixels in a 300-pixel panel give 480 - 300 = 180; 4 such banks give -60,
            // so 0. A scroll bar reaches only Maximum - LargeChange + 1, so LargeChange - 1 is added.
            if ((laserscan_in.BankItems.USE_BANK_NUM * this.bank_select_items.control_width - this.panel_BankSelect.Width) >= 0)
            {
                this.hscrollbar_BankSelect.Maximum = laserscan_in.BankItems.USE_BANK_NUM * this.bank_select_items.control_width - this.panel_BankSelect.Width + this.hscrollbar_BankSelect.LargeChange - 1;
            }
            else
            {
                this.hscrollbar_BankSelect.Maximum = 0;
            }
            this.hscrollbar_BankSelect.Scroll += new ScrollEventHandler(this.hscrollbar_BankSelect_Scroll);

            // The second warning-region label appears only when more than 4 banks are possible:
            // MAX_BANK_NUM of 4 hides it, 8 shows it.
            if (laserscan_in.BankItems.MAX_BANK_NUM > 4)
            {
                this.label_WarnRegion_2.Show();
            }
            else
            {
                this.label_WarnRegion_2.Hide();
            }

            // Handlers are attached last, after all layout is done.
            this.bank_select_items.ChangeDisplay += new EventHandler<Class_BankSelectItems.ChangeDisplay_EventArgs>(this.bank_select_items_ChangeDisplay);
            this.bank_select_items.ChangeSelectRegion += new EventHandler<Class_BankSelectItems.ChangeSelectRegion_EventArgs>(this.bank_select_items_ChangeSelectRegion);
        }

        /// <summary>
        ///  设置激光区域的BANK属性，设定选中的区域在BANK选择区域内的状态。
        /// </summary>
        /// <param name="bank_group_in">激光雷达区域参照</param>
        /// <param name="bank_num_in">BANK号</param>
        /// <param name="region_num_in">区域号</param>
        public void set_all_region_display_current_region(List<ClassLibrary_common.Class_BANK> bank_group_in, int bank_num_in, int region_num_in)
        {
            // Passes straight through to the item strip; this class keeps no region state of its
            // own.
            this.bank_select_items.set_all_region_display_current_region(bank_group_in, bank_num_in, region_num_in);
        }
        // 全隐按钮
        private void button_AllHide_Click(Object sender, EventArgs e)
        {
            // If everything is already hidden, only a message box appears and no event is raised;
            // otherwise the items are updated first, so All_Region_Hide listeners see the new
            // state.
            if (this.bank_select_items.check_all_hide() == true)
            {
                MessageBox.Show("已经全部隐藏!");
            }
            else
            {
                this.bank_select_items.all_hide();
                this.On_All_Region_Hide(new EventArgs());
            }
        }
        // 全显按钮
        private void button_AllDisplay_Click(Object sender, EventArgs e)
        {
            // Same pattern as hiding: a message and no event when all are already shown, otherwise
            // update the items and then raise All_Region_Display.
            if (this.bank_select_items.check_all_display() == true)
            {
                MessageBox.Show("已经全部显示!");
            }
            else
            {
                this.bank_select_items.all_display();
                this.On_All_Region_Display(new EventArgs());
            }
        }
        /// <summary>
        /// 显示
        /// </summary>
        public void Show()
        {
            this.panel_Bank.Show();
        }
        /// <summary>
        /// 隐藏
        /// </summary>
        public void Hide()
        {
            this.panel_Bank.Hide();
        }
        // 水平滚动条
        private void hscrollbar_BankSelect_Scroll(Object sender, ScrollEventArgs e)
        {
            this.bank_select_items.hscrollbar_BankSelect_Scroll(this.hscrollbar_BankSelect.Value);
        }
        /// <summary>
        /// 重设大小
        /// </summary>
        /// <param name="location_in">坐标位置</param>
        /// <param name="size_in">大小</param>
        public void renew_size(Point location_in, Size size_in)
        {
            // The selection area keeps the fixed 95-pixel height, which keeps the scroll bar at y
            // = 78 without moving it; only widths change, again the given width minus the 80-pixel
            // legend.
            this.panel_BankSelect.Size = new Size(size_in.Width - this.panel_BankTable.Width, 95);
            this.hscrollbar_BankSelect.Size = new Size(this.panel_BankSelect.Width, 17);
            // Same range rule as in init, but the bank count comes from the item strip, so it
            // reflects the last change_use_bank_num call.
            if (this.bank_select_items.Use_Bank_Num * this.bank_select_items.control_width - this.panel_BankSelect.Width >= 0)
            {
                this.hscrollbar_BankSelect.Maximum = this.bank_select_items.Use_Bank_Num * this.bank_select_items.control_width - this.panel_BankSelect.Width + this.hscrollbar_BankSelect.LargeChange - 1;
            }
            else
            {
                this.hscrollbar_BankSelect.Maximum = 0;
            }
        }
        /// <summary>
        /// BANK组数量变更
        /// </summary>
        /// <param name="use_bank_num">BANK组数</param>
        public void change_use_bank_num(int use_bank_num)
        {
            // The item strip must be updated first, because the range check that follows reads its
            // new Use_Bank_Num.
            this.bank_select_items.change_use_bank_num(use_bank_num);
            if (this.bank_select_items.Use_Bank_Num * this.bank_select_items.control_width - this.panel_BankSelect.Width >= 0)
            {
                this.hscrollbar_BankSelect.Maximum = this.bank_select_items.Use_Bank_Num * this.bank_select_items.control_width - this.panel_BankSelect.Width + this.hscrollbar_BankSelect.LargeChange - 1;
            }
            else
            {
                this.hscrollbar_BankSelect.Maximum = 0;
            }
        }
        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Releases the WinForms controls; the instance should not be used afterwards, since
            // later calls would touch disposed controls.
            this.panel_Bank.Dispose();
            this.panel_BankTable.Dispose();
            this.label_BankNum1.Dispose();
            this.label_ProtectRegion.Dispose();
            this.label_WarnRegion_1.Dispose();
            this.label_WarnRegion_2.Dispose();
            this.button_AllDisplay.Dispose();
            this.button_AllHide.Dispose();
            this.panel_BankSelect.Dispose();
            this.hscrollbar_BankSelect.Dispose();
        }
        // 变更选中区域
        private void bank_select_items_ChangeSelectRegion(Object sender, Class_BankSelectItems.ChangeSelectRegion_EventArgs e)
        {
            // Copies the bank and region numbers into this class's own args type, so subscribers
            // receive this object as sender rather than the item strip.
            this.OnChangeSelectRegion(new ChangeSelectRegion_EventArgs(e.BANK_NUM, e.REGION_NUM));
        }
        // 变更显示状态
        private void bank_select_items_ChangeDisplay(Object sender, Class_BankSelectItems.ChangeDisplay_EventArgs e)
        {
            // Forwards the bank, region and display flag unchanged, wrapped in this class's args
            // type.
            this.OnChangeDisplay(new ChangeDisplay_EventArgs(e.BANK_NUM, e.REGION_NUM, e.FLAG));
        }
        /// <summary>
        /// 设定初始字串为中文
        /// </summary>
        public void set_language_chinese()
        {
            // Replaces the default texts set in init, so it takes effect when called after init;
            // English is handled the same way below.
            this.label_BankNum1.Text = ClassLibrary_language.language_chinese.BANK号;
            this.label_ProtectRegion.Text = ClassLibrary_language.language_chinese.保护区域;
            this.label_WarnRegion_1.Text = ClassLibrary_language.language_chinese.警戒区域1;
            this.label_WarnRegion_2.Text = ClassLibrary_language.language_chinese.警戒区域2;
            this.button_AllDisplay.Text = ClassLibrary_language.language_chinese.全显;
            this.button_AllHide.Text = ClassLibrary_language.language_chinese.全隐;
        }
        /// <summary>
        /// 设定初始字串为英文
        /// </summary>
        public void set_language_english()
        {
            // Same six controls as the Chinese version, read from the English resource class.
            this.label_BankNum1.Text = ClassLibrary_language.language_english.BANK号;
            this.label_ProtectRegion.Text = ClassLibrary_language.language_english.保护区域;
            this.label_WarnRegion_1.Text = ClassLibrary_language.language_english.警戒区域1;
            this.label_WarnRegion_2.Text = ClassLibrary_language.language_english.警戒区域2;
            this.button_AllDisplay.Text = ClassLibrary_language.language_english.全显;
            this.button_AllHide.Text = ClassLibrary_language.language_english.全隐;
        }

        /// <summary>
        /// Immutable carrier: values are fixed in the constructor and exposed only through
        /// read-only properties.
        /// </summary>
        public class ChangeSelectRegion_EventArgs : EventArgs
        {
            private int bank_num;
            private int region_num;
            public ChangeSelectRegion_EventArgs(int bank_num_in, int region_num_in)
            {
                this.bank_num = bank_num_in;
                this.region_num = region_num_in;
            }
            public int BANK_NUM
            {
                get
                {
                    return this.bank_num;
                }
            }
            public int REGION_NUM
            {
                get
                {
                    return this.region_num;
                }
            }
        }
        /// <summary>
        /// Like ChangeSelectRegion_EventArgs, with a flag for the region's display state, passed
        /// through exactly as the item strip reported it.
        /// </summary>
        public class ChangeDisplay_EventArgs : EventArgs
        {
            private int bank_num;
            private int region_num;
            private bool flag;
            public ChangeDisplay_EventArgs(int bank_num_in, int region_num_in, bool flag_in)
            {
                this.bank_num = bank_num_in;
                this.region_num = region_num_in;
                this.flag = flag_in;
            }
            public int BANK_NUM
            {
                get
                {
                    return this.bank_num;
                }
            }
            public int REGION_NUM
            {
                get
                {
                    return this.region_num;
                }
            }
            public bool FLAG
            {
                get
                {
                    return this.flag;
                }
            }
        }
    }
}
