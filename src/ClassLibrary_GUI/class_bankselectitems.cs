/*
 * Manages a horizontal row of bank-selection controls inside a panel, one control per possible
 * bank, with only the first use_bank_num of them visible. Each control's region-select and
 * display-toggle events are re-raised as this class's own events, and the class tracks the current
 * bank and region along the way, with -1 meaning none. init must run before any other member,
 * because it builds the control list and sets the bank counts. Bulk display, hide and check
 * operations loop over the used banks only, and the warn2 region is left out when there are 4 or
 * fewer banks in total.
 */
using System;
using System.Collections.Generic;
using ClassLibrary_common;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    class Class_BankSelectItems
    {
        /// <summary>
        /// Event data raised upward when a region is selected. Both indices are -1 when the
        /// selection is cleared because the selected bank was hidden.
        /// </summary>
        public class ChangeSelectRegion_EventArgs : EventArgs
        {
            private int bank_num;
            private int region_num;

            public ChangeSelectRegion_EventArgs(int bank_num_in, int region_num_in)
            {
                bank_num = bank_num_in;
                region_num = region_num_in;
            }

            public int BANK_NUM
            {
                get { return bank_num; }
            }

            public int REGION_NUM
            {
                get { return region_num; }
            }
        }

        /// <summary>
        /// Event data for a region display toggle. FLAG is copied unchanged from the child
        /// control's event.
        /// </summary>
        public class ChangeDisplay_EventArgs : EventArgs
        {
            private int bank_num;
            private int region_num;
            private bool flag;

            public ChangeDisplay_EventArgs(int bank_num_in, int region_num_in, bool flag_in)
            {
                bank_num = bank_num_in;
                region_num = region_num_in;
                flag = flag_in;
            }

            public int BANK_NUM
            {
                get { return bank_num; }
            }

            public int REGION_NUM
            {
                get { return region_num; }
            }

            public bool FLAG
            {
                get { return flag; }
            }
        }

        public event EventHandler<ChangeSelectRegion_EventArgs> ChangeSelectRegion;

        public void OnChangeSelectRegion(ChangeSelectRegion_EventArgs e)
        {
            // The event is read into a local once, so a concurrent unsubscribe between the null
            // check and the call cannot cause a null invocation.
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
        /// Index of the selected bank and region, where -1 means none. Hiding the selected region
        /// sets only the region index to -1 and keeps the bank index.
        /// </summary>
        int current_bank_num;
        int current_region_num;

        /// <summary>
        /// Number of banks shown. Controls at this index or above are hidden and skipped by the
        /// bulk operations.
        /// </summary>
        int use_bank_num;

        /// <summary>
        /// Total number of controls created. With 4 or fewer, warn2 is hidden on every control and
        /// ignored by the checks.
        /// </summary>
        int max_num;

        List<UserControl_bankselect> list_BankSelect;

        public Class_BankSelectItems()
        {
            list_BankSelect = new List<UserControl_bankselect>();
        }

        /// <summary>
        /// Creates one control per possible bank and places them side by side at x = width * i, so
        /// a width of 200 puts bank 2 at x 400. Each control's events are wired to this class. The
        /// list is not cleared here, so each call appends another max_num controls.
        /// </summary>
        public void init(Class_LASERSCAN laserscan_in, Panel panel_in)
        {
            max_num = laserscan_in.BankItems.MAX_BANK_NUM;
            use_bank_num = laserscan_in.BankItems.USE_BANK_NUM;

            for (int i = 0; i < max_num; i++)
            {
                list_BankSelect.Add(new UserControl_bankselect(i));

                list_BankSelect[i].Parent = panel_in;

                list_BankSelect[i].Location = new System.Drawing.Point(list_BankSelect[i].Width * i, 0);

                list_BankSelect[i].ChangeSelectRegion += new EventHandler<UserControl_bankselect.ChangeSelectRegion_EventArgs>(Class_BankSelectItems_ChangeSelectRegion);
                list_BankSelect[i].ChangeDisplay += new EventHandler<UserControl_bankselect.ChangeDisplay_EventArgs>(Class_BankSelectItems_ChangeDisplay);

                if (i < use_bank_num)
                {
                    list_BankSelect[i].Show();
                }
                else
                {
                    list_BankSelect[i].Hide();
                }
            }

            // The max_num test does not depend on i, so either every control hides warn2 or none
            // does.
            for (int i = 0; i < max_num; i++)
            {
                if (max_num <= 4)
                {
                    list_BankSelect[i].hide_warn2();
                }
            }

            current_bank_num = 0;
            current_region_num = 0;

            // The selection starts at bank 0, region 0, and every used control's region displays
            // are synced from the bank data.
            set_all_region_display_current_region(laserscan_in.BankItems.BankGroup, current_bank_num, current_region_num);
        }

        /// <summary>
        /// Returns true when every used bank shows at least one considered region: protect or
        /// warn1, plus warn2 when max_num exceeds 4. It stops at the first bank that shows none.
        /// With use_bank_num 0 the loop never runs and the result is true.
        /// </summary>
        public bool check_all_display()
        {
            bool ret = true;

            if (max_num <= 4)
            {
                for (int i = 0; i < use_bank_num; i++)
                {
                    if (!((list_BankSelect[i].PROTECT_DISPLAY_FLAG == true) || (list_BankSelect[i].WARN1_DISPLAY_FLAG == true)))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < use_bank_num; i++)
                {
                    if (!((list_BankSelect[i].PROTECT_DISPLAY_FLAG == true) || (list_BankSelect[i].WARN1_DISPLAY_FLAG == true) || (list_BankSelect[i].WARN2_DISPLAY_FLAG == true)))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies each used bank's three region DISPLAY values to its control, then selects the
        /// given region. Passing -1 for either index skips the selection. bank_group_in must hold
        /// at least use_bank_num entries.
        /// </summary>
        public void set_all_region_display_current_region(List<ClassLibrary_common.Class_BANK> bank_group_in, int bank_num_in, int region_num_in)
        {
            for (int i = 0; i < use_bank_num; i++)
            {
                list_BankSelect[i].set_display(bank_group_in[i].protect_region.DISPLAY, bank_group_in[i].warn1_region.DISPLAY, bank_group_in[i].warn2_region.DISPLAY);
            }

            if ((bank_num_in != -1) && (region_num_in != -1))
            {
                list_BankSelect[bank_num_in].select_region(region_num_in);
            }
        }

        /// <summary>
        /// A bank passes when any one of its considered region flags is false, and the result is
        /// true only if every used bank passes. As in check_all_display, the result is true when no
        /// banks are used.
        /// </summary>
        public bool check_all_hide()
        {
            bool ret = true;

            if (max_num <= 4)
            {
                for (int i = 0; i < use_bank_num; i++)
                {
                    if (!((list_BankSelect[i].PROTECT_DISPLAY_FLAG == false) || (list_BankSelect[i].WARN1_DISPLAY_FLAG == false)))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < use_bank_num; i++)
                {
                    if (!((list_BankSelect[i].PROTECT_DISPLAY_FLAG == false) || (list_BankSelect[i].WARN1_DISPLAY_FLAG == false) || (list_BankSelect[i].WARN2_DISPLAY_FLAG == false)))
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Only used banks change; hidden controls keep their current display state.
        /// </summary>
        public void all_display()
        {
            for (int i = 0; i < use_bank_num; i++)
            {
                list_BankSelect[i].all_display();
            }
        }

        /// <summary>
        /// Like all_display, this touches only the used banks.
        /// </summary>
        public void all_hide()
        {
            for (int i = 0; i < use_bank_num; i++)
            {
                list_BankSelect[i].all_not_display();
            }
        }

        /// <summary>
        /// Shifts every control, hidden ones included, left by the scroll offset. For example,
        /// location 150 with width 200 places bank 1 at x 50.
        /// </summary>
        public void hscrollbar_BankSelect_Scroll(int location)
        {
            for (int i = 0; i < max_num; i++)
            {
                list_BankSelect[i].Location = new System.Drawing.Point(list_BankSelect[i].Width * i - location, 0);
            }
        }

        /// <summary>
        /// Only empties the list. The controls keep the panel as their parent, and their handlers
        /// stay attached.
        /// </summary>
        public void Dispose()
        {
            list_BankSelect.Clear();
        }

        /// <summary>
        /// Width of the first control. Indexing throws if init has not added any controls.
        /// </summary>
        public int control_width
        {
            get { return list_BankSelect[0].Width; }
        }

        /// <summary>
        /// Forwards the toggle first. If the currently selected region was just hidden, the region
        /// index is then cleared while the bank index is kept.
        /// </summary>
        void Class_BankSelectItems_ChangeDisplay(object sender, UserControl_bankselect.ChangeDisplay_EventArgs e)
        {
            OnChangeDisplay(new ChangeDisplay_EventArgs(e.BANK_NUM, e.REGION_NUM, e.FLAG));

            if ((e.FLAG == false) && (current_region_num != -1))
            {
                if ((e.BANK_NUM == current_bank_num) && (e.REGION_NUM == current_region_num))
                {
                    current_region_num = -1;
                }
            }
        }

        /// <summary>
        /// Records the new selection and calls all_not_edit on every other control, hidden ones
        /// included, then raises the event with the stored indices.
        /// </summary>
        void Class_BankSelectItems_ChangeSelectRegion(object sender, UserControl_bankselect.ChangeSelectRegion_EventArgs e)
        {
            current_bank_num = e.BANK_NUM;
            current_region_num = e.REGION_NUM;

            for (int i = 0; i < list_BankSelect.Count; i++)
            {
                if (i != e.BANK_NUM)
                {
                    list_BankSelect[i].all_not_edit();
                }
            }

            OnChangeSelectRegion(new ChangeSelectRegion_EventArgs(current_bank_num, current_region_num));
        }

        /// <summary>
        /// Shows the controls below the new count and hides the rest. If the selected bank ends up
        /// hidden, both indices become -1 and a cleared-selection event fires. Display data is not
        /// re-synced for banks that become visible.
        /// </summary>
        public void change_use_bank_num(int use_bnak_num_in)
        {
            use_bank_num = use_bnak_num_in;

            for (int i = 0; i < list_BankSelect.Count; i++)
            {
                if (i < use_bnak_num_in)
                {
                    list_BankSelect[i].Show();
                }
                else
                {
                    list_BankSelect[i].Hide();

                    if (i == current_bank_num)
                    {
                        current_bank_num = -1;
                        current_region_num = -1;
                        OnChangeSelectRegion(new ChangeSelectRegion_EventArgs(current_bank_num, current_region_num));
                    }
                }
            }
        }

        public int Use_Bank_Num
        {
            get { return use_bank_num; }
        }
    }
}
