/*
 * Hosts a monitor page and a settings page inside one panel on a given form, and passes their
 * events on so the form only has to subscribe here. The constructor only creates the panel and the
 * two pages. init must run next to place the panel, set up both pages at the panel origin with the
 * full panel size, and subscribe to their events. Each child event is answered by raising this
 * class's own event of the same meaning with newly built arguments, copying any values across from
 * the settings page's argument types. The remaining public methods pass data, size changes,
 * visibility and language choices down to the pages.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// Owns the panel and both pages it creates; since those fields are private, outside code
    /// reaches the pages only through the methods and events here.
    /// </summary>
    class Class_WorkRegion
    {
        /// <summary>
        /// Raised when the settings page reports a bank selection click, carrying that page's
        /// display flag unchanged.
        /// </summary>
        public event EventHandler<bank_select_click_EventArgs> bank_select_click;
        protected void On_bank_select_click(bank_select_click_EventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot leave a null to invoke; with no
            // subscribers the event is simply dropped.
            EventHandler<bank_select_click_EventArgs> handler = bank_select_click;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Mirrors the settings page's argument type of the same name, so subscribers here need not
        /// use Class_SetPage's nested types.
        /// </summary>
        public class bank_select_click_EventArgs : EventArgs
        {
            /// <summary>
            /// Set once in the constructor and only read afterwards through Display_Flag.
            /// </summary>
            bool display_flag;

            public bank_select_click_EventArgs(bool display_flag_in)
            {
                display_flag = display_flag_in;
            }

            public bool Display_Flag
            {
                get { return display_flag; }
            }
        }



        //增加 加上前后页面的切换事件的传递
        public event EventHandler<Change_previous_next_status_EventArgs> Change_previous_next_status;
        /// <summary>
        /// Public, unlike the other raise methods, so outside code can also fire this event
        /// directly with its own counts.
        /// </summary>
        public void OnChange_previous_next_status(Change_previous_next_status_EventArgs e)
        {
            EventHandler<Change_previous_next_status_EventArgs> handler = Change_previous_next_status;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        //增加 加上前后页面的切换事件
        public class Change_previous_next_status_EventArgs : EventArgs
        {
            int previous_operate_count;
            int next_operate_count;
            public Change_previous_next_status_EventArgs(int previous_operate_count_in, int next_operate_count_in)
            {
                previous_operate_count = previous_operate_count_in;
                next_operate_count = next_operate_count_in;
            }

            public int Previous_Operate_Count
            {
                get { return previous_operate_count; }
            }

            public int Next_Operate_Count
            {
                get { return next_operate_count; }
            }
        }


        /// <summary>
        /// The five page switch events below carry no data; each is raised here when the settings
        /// page raises its event of the same name.
        /// </summary>
        public event EventHandler<EventArgs> SwitchToConfigPage;
        protected void OnSwitchToConfigPage(EventArgs e)
        {
            EventHandler<EventArgs> handler = SwitchToConfigPage;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> SwitchToSafeFunctionPage;
        protected void OnSwitchToSafeFunctionPage(EventArgs e)
        {
            EventHandler<EventArgs> handler = SwitchToSafeFunctionPage;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> SwitchToBankSetPage;
        protected void OnSwitchToBankSetPage(EventArgs e)
        {
            EventHandler<EventArgs> handler = SwitchToBankSetPage;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> SwitchToRegionSetPage;
        protected void OnSwitchToRegionSetPage(EventArgs e)
        {
            EventHandler<EventArgs> handler = SwitchToRegionSetPage;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> SwitchToUnsafeFunctionPage;
        protected void OnSwitchToUnsafeFunctionPage(EventArgs e)
        {
            EventHandler<EventArgs> handler = SwitchToUnsafeFunctionPage;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Start and stop are raised through private methods, which are called only from the
        /// handlers for the monitor page's own start and stop events.
        /// </summary>
        public event EventHandler<EventArgs> monitor_start_event;
        private void On_monitor_start(EventArgs e)
        {
            EventHandler<EventArgs> handler = monitor_start_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> monitor_stop_event;
        private void On_monitor_stop(EventArgs e)
        {
            EventHandler<EventArgs> handler = monitor_stop_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        

        ClassLibrary_common.Class_LASERSCAN laserscan;

        /// <summary>
        /// The single container both pages are parented to; its location and size decide where the
        /// whole work region sits on the form.
        /// </summary>
        Panel panel_WorkRegion;
        Class_Monitor monitor_page;
        Class_SetPage SetPage;



        /// <summary>
        /// Creates the controls without a parent, location or size, so nothing appears until init
        /// attaches the panel to a form.
        /// </summary>
        public Class_WorkRegion()
        {
            this.panel_WorkRegion = new System.Windows.Forms.Panel();
            this.monitor_page = new Class_Monitor();
            this.SetPage = new Class_SetPage();
        }


        public void Dispose()
        {
            this.panel_WorkRegion.Dispose();
            this.SetPage.Dispose();
            this.monitor_page.Dispose();
        }


        /// <summary>
        /// Call once before the other methods. Every call adds another subscription to each page
        /// event, so a second call would make each event here fire twice for every child event.
        /// laserscan_in goes to both pages, while ls_parameter_in, config_message_in and
        /// command_detect_in go only to the settings page.
        /// </summary>
        public void init(Form form_in, Point location_in, Size size_in, ClassLibrary_parameter.Class_parameter ls_parameter_in,
                                                                        ClassLibrary_common.Class_LASERSCAN laserscan_in,
                                                                        Class_ConfigMessage config_message_in, Class_command_detect command_detect_in)
        {
            this.panel_WorkRegion.Parent = form_in;
            this.panel_WorkRegion.Location = location_in;
            this.panel_WorkRegion.Size = size_in;

            // Both pages start at (0, 0) with the panel's full size. They overlap exactly, so
            // switch_to_monitor or switch_to_set decides which one is seen.
            this.monitor_page.init_set(this.panel_WorkRegion, new Point(0, 0), size_in, laserscan_in);
            this.monitor_page.monitor_start_event += new System.EventHandler<System.EventArgs>(this.monitor_page_monitor_start_event);
            this.monitor_page.monitor_stop_event += new System.EventHandler<System.EventArgs>(this.monitor_page_monitor_stop_event);
            this.SetPage.init(this.panel_WorkRegion, new Point(0, 0), size_in, ls_parameter_in, laserscan_in, config_message_in, command_detect_in);

            // Each handler subscribed here re-raises the matching event on this object, so form
            // code never has to subscribe to the settings page itself.
            this.SetPage.SwitchToConfigPage += new System.EventHandler<System.EventArgs>(this.SetPage_SwitchToConfigPage);
            this.SetPage.SwitchToSafeFunctionPage += new System.EventHandler<System.EventArgs>(this.SetPage_SwitchToSafeFunctionPage);
            this.SetPage.SwitchToBankSetPage += new System.EventHandler<System.EventArgs>(this.SetPage_SwitchToBankSetPage);
            this.SetPage.SwitchToRegionSetPage += new System.EventHandler<System.EventArgs>(this.SetPage_SwitchToRegionSetPage);
            this.SetPage.SwitchToUnsafeFunctionPage += new System.EventHandler<System.EventArgs>(this.SetPage_SwitchToUnsafeFunctionPage);
            this.SetPage.Change_previous_next_status += new System.EventHandler<Class_SetPage.Change_previous_next_status_EventArgs>(this.SetPage_Change_previous_next_status);
            this.SetPage.bank_select_click += new System.EventHandler<Class_SetPage.bank_select_click_EventArgs>(this.SetPage_bank_select_click);

        }


        /// <summary>
        /// The monitor page's sender and arguments are discarded; subscribers here see this object
        /// as sender and a fresh empty EventArgs.
        /// </summary>
        private void monitor_page_monitor_stop_event(object sender, EventArgs e)
        {
            this.On_monitor_stop(new EventArgs());
        }

        private void monitor_page_monitor_start_event(object sender, EventArgs e)
        {
            this.On_monitor_start(new EventArgs());
        }


        /// <summary>
        /// Hands the region and data array straight to the monitor page; the array reference is
        /// passed, not a copy.
        /// </summary>
        public void renew_monitor_data(ClassLibrary_common.Class_REGION region, int[] monit_data)
        {
            this.monitor_page.renew_monitor_data(region, monit_data);
        }


        /// <summary>
        /// Measurement updates go to the settings page, not the monitor page.
        /// </summary>
        public void renew_measure_data(ClassLibrary_common.Class_REGION region)
        {
            this.SetPage.renew_measure_data(region);
        }

        private void SetPage_bank_select_click(object sender, Class_SetPage.bank_select_click_EventArgs e)
        {
            // Builds this class's argument type from the settings page's one, copying only
            // Display_Flag.
            On_bank_select_click(new bank_select_click_EventArgs(e.Display_Flag));
        }

        private void SetPage_Change_previous_next_status(object sender, Class_SetPage.Change_previous_next_status_EventArgs e)
        {
            // Counts pass through as given; for example a settings page event with 2 and 0 reaches
            // subscribers here as Previous_Operate_Count 2 and Next_Operate_Count 0.
            OnChange_previous_next_status(new Change_previous_next_status_EventArgs(e.Previous_Operate_Count, e.Next_Operate_Count));
        }

        /// <summary>
        /// Forwarded only to the settings page.
        /// </summary>
        public void set_bank_switch_display(Boolean flag)
        {
            this.SetPage.set_bank_switch_display(flag);
        }


        private void SetPage_SwitchToUnsafeFunctionPage(object sender, EventArgs e)
        {
            this.OnSwitchToUnsafeFunctionPage(new EventArgs());
        }

        private void SetPage_SwitchToRegionSetPage(object sender, EventArgs e)
        {
            this.OnSwitchToRegionSetPage(new EventArgs());
        }

        private void SetPage_SwitchToBankSetPage(object sender, EventArgs e)
        {
            this.OnSwitchToBankSetPage(new EventArgs());
        }

        private void SetPage_SwitchToSafeFunctionPage(object sender, EventArgs e)
        {
            this.OnSwitchToSafeFunctionPage(new EventArgs());
        }

        private void SetPage_SwitchToConfigPage(object sender, EventArgs e)
        {
            this.OnSwitchToConfigPage(new EventArgs());
        }


        /// <summary>
        /// The panel takes the new location on the form. Both pages keep origin (0, 0) and take the
        /// full new size, so they keep filling the panel.
        /// </summary>
        public void renew_size(Point location_in, Size size_in)
        {
            this.panel_WorkRegion.Location = location_in;
            this.panel_WorkRegion.Size = size_in;

            this.monitor_page.new_size(size_in);
            this.SetPage.renew_size(new Point(0, 0), size_in);
        }


        /// <summary>
        /// Each switch method shows one page and hides the other, leaving one of the two
        /// overlapping pages visible.
        /// </summary>
        public void switch_to_monitor()
        {
            this.SetPage.Hide();
            this.monitor_page.Show();
        }

        public void switch_to_set()
        {
            this.SetPage.Show();
            this.monitor_page.Hide();
        }

        /// <summary>
        /// Only the settings page is told of the language change here; the monitor page is not
        /// called.
        /// </summary>
        public void set_language_chinese()
        {
            this.SetPage.set_language_chinese();
        }

        public void set_language_english()
        {
            this.SetPage.set_language_english();
        }


    }
}
