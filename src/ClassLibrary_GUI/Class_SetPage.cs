/*
 * Builds a settings screen from a 30-pixel-high switch strip and five pages that share the same
 * rectangle just below it, all placed in one parent panel. The constructor only creates the six
 * children. init places them and connects the strip's five select events to handlers that show one
 * page, hide the other four and then raise a matching Switch event for the owner. The region-set
 * page's bank_select_click is re-raised from this class with the same flag. Size, visibility,
 * language and measure-data calls are passed on to the children; page switching works only after
 * init has run, because that is where the handlers are attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary_parameter;
using ClassLibrary_common;

namespace ClassLibrary_GUI
{
    class Class_SetPage
    {
        /// <summary>
        /// Event data holding one flag, copied from the region-set page's own bank_select_click
        /// arguments when that event is forwarded.
        /// </summary>
        public class bank_select_click_EventArgs : EventArgs
        {
            bool display_flag;
            public bank_select_click_EventArgs(bool display_flag_in)
            {
                this.display_flag = display_flag_in;
            }
            public bool Display_Flag
            {
                get
                {
                    return display_flag;
                }
            }
        }
        public event EventHandler<bank_select_click_EventArgs> bank_select_click;
        /// <summary>
        /// Raised only by PageRegionSet_bank_select_click; with no subscribers the null check makes
        /// it do nothing.
        /// </summary>
        private void On_bank_select_click(bank_select_click_EventArgs e)
        {
            if (bank_select_click != null)
            {
                bank_select_click(this, e);
            }
        }

        /// <summary>
        /// Shared event data for the five copy and paste events below; the bank number, region
        /// number and code are stored exactly as passed, with no range checks.
        /// </summary>
        public class EventArgs_Region_Operation : EventArgs
        {
            int bank_num;
            int region_num;
            int code;
            public EventArgs_Region_Operation(int bank_num_in, int region_num_in,int code_in)
            {
                this.bank_num = bank_num_in;
                this.region_num = region_num_in;
                this.code = code_in;
            }
            public int Bank_Num
            {
                get
                {
                    return bank_num;
                }
            }
            public int Region_Num
            {
                get
                {
                    return region_num;
                }
            }
            public int Code
            {
                get
                {
                    return code;
                }
            }
        }
        public event EventHandler<EventArgs_Region_Operation> Region_Copy;
        private void On_Region_Copy(EventArgs_Region_Operation e)
        {
            if (Region_Copy != null)
            {
                Region_Copy(this, e);
            }
        }

        public event EventHandler<EventArgs_Region_Operation> Region_Paste;
        private void On_Region_Paste(EventArgs_Region_Operation e)
        {
            if (Region_Paste != null)
            {
                Region_Paste(this, e);
            }
        }

        public event EventHandler<EventArgs_Region_Operation> Region_Left_To_Right_Paste;
        private void On_Region_Left_To_Right_Paste(EventArgs_Region_Operation e)
        {
            if (Region_Left_To_Right_Paste != null)
            {
                Region_Left_To_Right_Paste(this, e);
            }
        }

        public event EventHandler<EventArgs_Region_Operation> Bank_Copy;
        private void On_Bank_Copy(EventArgs_Region_Operation e)
        {
            if (Bank_Copy != null)
            {
                Bank_Copy(this, e);
            }
        }
        public event EventHandler<EventArgs_Region_Operation> Bank_Paste;
        private void On_Bank_Paste(EventArgs_Region_Operation e)
        {
            if (Bank_Paste != null)
            {
                Bank_Paste(this, e);
            }
        }
        /// <summary>
        /// The five Switch events carry no data and are raised only after the page visibility has
        /// already changed, so a subscriber sees the new page on screen.
        /// </summary>
        public event EventHandler<EventArgs> SwitchToConfigPage;

        private void OnSwitchToConfigPage(EventArgs e)
        {
            if (SwitchToConfigPage != null)
            {
                SwitchToConfigPage(this, e);
            }
        }
        public event EventHandler<EventArgs> SwitchToSafeFunctionPage;


        private void OnSwitchToSafeFunctionPage(EventArgs e)
        {
            if (SwitchToSafeFunctionPage != null)
            {
                SwitchToSafeFunctionPage(this, e);
            }
        }
        public event EventHandler<EventArgs> SwitchToBankSetPage;


        private void OnSwitchToBankSetPage(EventArgs e)
        {
            if (SwitchToBankSetPage != null)
            {
                SwitchToBankSetPage(this, e);
            }
        }
        public event EventHandler<EventArgs> SwitchToRegionSetPage;


        private void OnSwitchToRegionSetPage(EventArgs e)
        {
            if (SwitchToRegionSetPage != null)
            {
                SwitchToRegionSetPage(this, e);
            }
        }
        public event EventHandler<EventArgs> SwitchToUnsafeFunctionPage;


        private void OnSwitchToUnsafeFunctionPage(EventArgs e)
        {
            if (SwitchToUnsafeFunctionPage != null)
            {
                SwitchToUnsafeFunctionPage(this, e);
            }
        }

        /// <summary>
        /// Event data holding two counts, stored as given with no checks.
        /// </summary>
        public class Change_previous_next_status_EventArgs : EventArgs
        {
            int previous_operate_count;
            int next_operate_count;
            public Change_previous_next_status_EventArgs(int previous_operate_count_in, int next_operate_count_in)
            {
                this.previous_operate_count = previous_operate_count_in;
                this.next_operate_count = next_operate_count_in;

            }
            public int Previous_Operate_Count
            {
                get
                {
                    return previous_operate_count;
                }
            }
            public int Next_Operate_Count
            {
                get
                {
                    return next_operate_count;
                }
            }
        }
        public event EventHandler<Change_previous_next_status_EventArgs> Change_previous_next_status;
        /// <summary>
        /// Public, unlike the other raisers, so code outside this class can raise the event with
        /// counts of its own.
        /// </summary>
        public void OnChange_previous_next_status(Change_previous_next_status_EventArgs e)
        {
            if (Change_previous_next_status != null)
            {
                Change_previous_next_status(this, e);
            }
        }

        private ClassLibrary_common.Class_LASERSCAN laserscan;

        /// <summary>
        /// The six child views are created in the constructor and owned by this class; Dispose
        /// releases all of them.
        /// </summary>
        private Class_PageSwitch page_switch;
        private Class_PageConfigMessage PageConfigMessage;
        private Class_PageSafeFunction PageSafeFunction;
        private Class_PageBankSet PageBankSet;
        private Class_PageRegionSet PageRegionSet;
        private Class_PageUnsafeFunction PageUnsafeFunction;

        /// <summary>
        /// Creates the children without placing them or attaching handlers; init does that.
        /// </summary>
        public Class_SetPage()
        {
            this.page_switch = new Class_PageSwitch();
            this.PageConfigMessage = new Class_PageConfigMessage();
            this.PageSafeFunction = new Class_PageSafeFunction();
            this.PageBankSet = new Class_PageBankSet();
            this.PageRegionSet = new Class_PageRegionSet();
            this.PageUnsafeFunction = new Class_PageUnsafeFunction();
        }

        /// <summary>
        /// The strip gets location_in and the full width at a height of 30, while every page is
        /// placed at the fixed point (0,30) with 30 taken off the height. For example, a size of
        /// 800x600 gives the strip 800x30 and each page 800x570.
        /// </summary>
        public void renew_size(Point location_in, Size size_in)
        {
            this.page_switch.renew_size(location_in, new Size(size_in.Width, 30));
            this.PageConfigMessage.renew_size(new Point(0, 30), new Size(size_in.Width, size_in.Height - 30));
            this.PageSafeFunction.renew_size(new Point(0, 30), new Size(size_in.Width, size_in.Height - 30));
            this.PageBankSet.renew_size(new Point(0, 30), new Size(size_in.Width, size_in.Height - 30));
            this.PageRegionSet.renew_size(new Point(0, 30), new Size(size_in.Width, size_in.Height - 30));
            this.PageUnsafeFunction.renew_size(new Point(0, 30), new Size(size_in.Width, size_in.Height - 30));
        }

        /// <summary>
        /// Disposes all six children in turn; the class does not track whether this has already
        /// been done.
        /// </summary>
        public void Dispose()
        {
            this.page_switch.Dispose();
            this.PageConfigMessage.Dispose();
            this.PageSafeFunction.Dispose();
            this.PageBankSet.Dispose();
            this.PageRegionSet.Dispose();
            this.PageUnsafeFunction.Dispose();
        }

        /// <summary>
        /// The layout is computed from parent_in's current Width and Height. For example, a
        /// 1024x700 panel puts the strip at (0,0) with a size of 1024x30 and each page at (0,30)
        /// with a size of 1024x670. Only the region-set page also receives config_message_in and
        /// command_detect_in.
        /// </summary>
        public void init(Panel parent_in, Point location_in, Size size_in,
            Class_parameter ls_parameter_in, Class_LASERSCAN laserscan_in, Class_ConfigMessage config_message_in,
            Class_command_detect command_detect_in)
        {
            this.page_switch.init(parent_in, new Point(0, 0), new Size(parent_in.Width, 30), laserscan_in);
            this.PageConfigMessage.init(parent_in, new Point(0, 30), new Size(parent_in.Width, parent_in.Height - 30), ls_parameter_in, laserscan_in);
            this.PageSafeFunction.init(parent_in, new Point(0, 30), new Size(parent_in.Width, parent_in.Height - 30), ls_parameter_in, laserscan_in);
            this.PageBankSet.init(parent_in, new Point(0, 30), new Size(parent_in.Width, parent_in.Height - 30), ls_parameter_in, laserscan_in);
            this.PageRegionSet.init(parent_in, new Point(0, 30), new Size(parent_in.Width, parent_in.Height - 30), ls_parameter_in, laserscan_in, config_message_in, command_detect_in);
            this.PageUnsafeFunction.init(parent_in, new Point(0, 30), new Size(parent_in.Width, parent_in.Height - 30), ls_parameter_in, laserscan_in);

            // Each handler is added with +=, so calling init a second time attaches it again, and
            // one selection would then switch pages and raise the Switch event twice.
            this.page_switch.ConfigMessageSelect += new EventHandler<EventArgs>(page_switch_ConfigMessageSelect);
            this.page_switch.SafeFunctionSelect += new EventHandler<EventArgs>(page_switch_SafeFunctionSelect);
            this.page_switch.BankSetSelect += new EventHandler<EventArgs>(page_switch_BankSetSelect);
            this.page_switch.RegionSetSelect += new EventHandler<EventArgs>(page_switch_RegionSetSelect);
            this.page_switch.UnsafeFunctionSelect += new EventHandler<EventArgs>(page_switch_UnsafeFunctionSelect);

            // Lets the owner receive the region-set page's bank selection through this class
            // without subscribing to the page itself.
            PageRegionSet.bank_select_click += new EventHandler<Class_PageRegionSet.bank_select_click_EventArgs>(PageRegionSet_bank_select_click);
        }

        /// <summary>
        /// Copies only Display_Flag into this class's own args type, so subscribers here never
        /// handle the region-set page's args type.
        /// </summary>
        void PageRegionSet_bank_select_click(object sender, Class_PageRegionSet.bank_select_click_EventArgs e)
        {
            On_bank_select_click(new bank_select_click_EventArgs(e.Display_Flag));
        }

        /// <summary>
        /// Measure data goes only to the region-set page, whether or not that page is currently the
        /// one shown.
        /// </summary>
        public void renew_measure_data(Class_REGION region)
        {
            this.PageRegionSet.renew_measure_data(region);
        }

        /// <summary>
        /// Hides the strip and all five pages; no record of which page was selected is kept.
        /// </summary>
        public void Hide()
        {
            this.page_switch.Hide();
            this.PageConfigMessage.Hide();
            this.PageSafeFunction.Hide();
            this.PageBankSet.Hide();
            this.PageRegionSet.Hide();
            this.PageUnsafeFunction.Hide();
        }

        /// <summary>
        /// Shows the strip and all five pages at once, so all of them are visible in the same
        /// rectangle until the next selection in the strip restores the one-page state.
        /// </summary>
        public void Show()
        {
            this.page_switch.Show();
            this.PageConfigMessage.Show();
            this.PageSafeFunction.Show();
            this.PageBankSet.Show();
            this.PageRegionSet.Show();
            this.PageUnsafeFunction.Show();
        }

        /// <summary>
        /// Passed straight to the region-set page, the only child with a bank switch.
        /// </summary>
        public void set_bank_switch_display(bool flag)
        {
            this.PageRegionSet.set_bank_switch_display(flag);
        }

        /// <summary>
        /// Every select handler follows the same order: show the chosen page, hide the other four,
        /// then raise the matching Switch event.
        /// </summary>
        private void page_switch_ConfigMessageSelect(object sender, EventArgs e)
        {
            this.PageConfigMessage.Show();
            this.PageSafeFunction.Hide();
            this.PageBankSet.Hide();
            this.PageRegionSet.Hide();
            this.PageUnsafeFunction.Hide();
            OnSwitchToConfigPage(new EventArgs());
        }
        /// <summary>
        /// Leaves only the safe-function page visible before notifying SwitchToSafeFunctionPage
        /// subscribers.
        /// </summary>
        private void page_switch_SafeFunctionSelect(object sender, EventArgs e)
        {
            this.PageConfigMessage.Hide();
            this.PageSafeFunction.Show();
            this.PageBankSet.Hide();
            this.PageRegionSet.Hide();
            this.PageUnsafeFunction.Hide();
            OnSwitchToSafeFunctionPage(new EventArgs());
        }
        /// <summary>
        /// Leaves only the bank-set page visible before notifying SwitchToBankSetPage subscribers.
        /// </summary>
        private void page_switch_BankSetSelect(object sender, EventArgs e)
        {
            this.PageConfigMessage.Hide();
            this.PageSafeFunction.Hide();
            this.PageBankSet.Show();
            this.PageRegionSet.Hide();
            this.PageUnsafeFunction.Hide();
            OnSwitchToBankSetPage(new EventArgs());
        }
        /// <summary>
        /// Leaves only the region-set page visible before notifying SwitchToRegionSetPage
        /// subscribers.
        /// </summary>
        private void page_switch_RegionSetSelect(object sender, EventArgs e)
        {
            this.PageConfigMessage.Hide();
            this.PageSafeFunction.Hide();
            this.PageBankSet.Hide();
            this.PageRegionSet.Show();
            this.PageUnsafeFunction.Hide();
            OnSwitchToRegionSetPage(new EventArgs());
        }
        /// <summary>
        /// Leaves only the unsafe-function page visible before notifying SwitchToUnsafeFunctionPage
        /// subscribers.
        /// </summary>
        private void page_switch_UnsafeFunctionSelect(object sender, EventArgs e)
        {
            this.PageConfigMessage.Hide();
            this.PageSafeFunction.Hide();
            this.PageBankSet.Hide();
            this.PageRegionSet.Hide();
            this.PageUnsafeFunction.Show();
            OnSwitchToUnsafeFunctionPage(new EventArgs());
        }

        /// <summary>
        /// The language is set on the strip and on every page, including hidden ones, so a page
        /// shown later already uses the chosen language.
        /// </summary>
        public void set_language_chinese()
        {
            this.page_switch.set_language_chinese();
            this.PageConfigMessage.set_language_chinese();
            this.PageSafeFunction.set_language_chinese();
            this.PageBankSet.set_language_chinese();
            this.PageRegionSet.set_language_chinese();
            this.PageUnsafeFunction.set_language_chinese();
        }
        /// <summary>
        /// Mirrors set_language_chinese for the same six children in the same order.
        /// </summary>
        public void set_language_english()
        {
            this.page_switch.set_language_english();
            this.PageConfigMessage.set_language_english();
            this.PageSafeFunction.set_language_english();
            this.PageBankSet.set_language_english();
            this.PageRegionSet.set_language_english();
            this.PageUnsafeFunction.set_language_english();
        }
    }
}
