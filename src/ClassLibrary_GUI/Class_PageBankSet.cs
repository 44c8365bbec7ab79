/*
 * Builds one settings page as a panel of WinForms controls for the group (bank) settings of a
 * Class_LASERSCAN object: how many groups are in use, the group switch time, an optional
 * stop-light group and one order-editor row per group. init reads a snapshot from ToDataInterface,
 * fills and selects every control, and only then attaches the event handlers, so the initial
 * selections are not written back. From then on, each handler writes the user's change straight
 * into laserscan.BankItems. The handlers also keep the dependent controls consistent with the
 * group count, using the use_bank_num field as the last accepted count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_data_interface;
using ClassLibrary_GUI;
using ClassLibrary_parameter;
using ClassLibrary_language;


namespace ClassLibrary_GUI
{
    /// <summary>
    /// BankSet界面的类
    /// </summary>
    internal class Class_PageBankSet
    {
        /// <summary>
        /// Event data that wraps a single integer code fixed at construction and exposed read-only.
        /// </summary>
        public class EventArgs_INT32_CODE : EventArgs
        {
            private readonly int code;
            public EventArgs_INT32_CODE(int code_in)
            {
                code = code_in;
            }

            /// <summary>
            /// Returns the code given to the constructor; there is no setter, so the value cannot
            /// change after creation.
            /// </summary>
            public int Args_INT32_CODE
            {
                get
                {
                    return code;
                }
            }
        }


        /// <summary>
        /// Last group count the page accepted. The group-count handler compares a new selection
        /// against it to detect a shrink, and restores it when the user cancels.
        /// </summary>
        private int use_bank_num = 0;

        /// <summary>
        /// Model object set in init; every event handler writes its change into its BankItems, so
        /// init must run before any handler can fire.
        /// </summary>
        private ClassLibrary_common.Class_LASERSCAN laserscan;
        //LaserScanSetController参数对象
        private Class_parameter ls_parameter = new Class_parameter();

        //BankSet界面包含的控件
        private Panel panel_BankSet = new Panel();
        private Label label_BankNum = new Label();
        private ComboBox combobox_BankNum = new ComboBox();
        private Label label_BankSwitchTime = new Label();
        private ComboBox combobox_BankSwitchTime = new ComboBox();
        private Label label_BankSwitchTimeUnit = new Label();
        private Panel panel_StopLight = new Panel();
        private Label label_StopLight = new Label();
        private CheckBox checkbox_StopLightEnable = new CheckBox();
        private ComboBox combobox_StopLightNum = new ComboBox();
        private GroupBox groupbox_BankSwitchOrder = new GroupBox();
        private Label label_BankNum_1 = new Label();
        private Label label_Enable_1 = new Label();
        private Label label_Order_1 = new Label();
        private Label label_Enable_2 = new Label();
        private Label label_Order_2 = new Label();
        private Label label_Enable_3 = new Label();
        private Label label_Order_3 = new Label();
        private Label label_BankNote = new Label();
        /// <summary>
        /// 定义序号对应的BANK编辑控件
        /// </summary>
        private List<UserControl_Bank_Order> list_bank_order = new List<UserControl_Bank_Order>();

        /// <summary>
        /// BankSet界面的初始化函数
        /// </summary>
        /// <param name="parent_in">将创建的控件放在父容器中</param>
        /// <param name="location_in">位置</param>
        /// <param name="size_in">大小</param>
        /// <param name="ls_parameter_in">LaserScanSetController参数对象</param>
        /// <param name="laserscan_in">Class_LASERSCAN对象</param>
        public void init(Panel parent_in, Point location_in, Size size_in, Class_parameter ls_parameter_in, ClassLibrary_common.Class_LASERSCAN laserscan_in)
        {
            // The object is stored first because the handlers attached at the end of this method,
            // and the next line, both depend on it.
            this.laserscan = laserscan_in;

            // One snapshot of the current settings; all initial control values below come from it,
            // while later changes go to BankItems directly.
            Class_data_interface data = laserscan.ToDataInterface();

            this.panel_BankSet.Parent = parent_in;
            this.panel_BankSet.Hide();
            this.panel_BankSet.Location = location_in;
            this.panel_BankSet.Size = size_in;


            this.label_BankNum.Parent = this.panel_BankSet;
            this.label_BankNum.Location = new Point(27, 18);
            this.label_BankNum.Size = new System.Drawing.Size(70, 12);
            this.label_BankNum.Text = "使用区域组数：";
            this.label_BankNum.AutoSize = true;

            this.combobox_BankNum.Parent = this.panel_BankSet;
            this.combobox_BankNum.Location = new Point(202, 15);
            this.combobox_BankNum.Size = new System.Drawing.Size(60, 20);
            // DropDownList allows only listed values, so the selected index, not free text,
            // carries the user's choice here and in the other two lists.
            this.combobox_BankNum.DropDownStyle = ComboBoxStyle.DropDownList;



            this.label_BankSwitchTime.Parent = this.panel_BankSet;
            this.label_BankSwitchTime.Location = new Point(27, 55);
            this.label_BankSwitchTime.Size = new System.Drawing.Size(89, 12);
            this.label_BankSwitchTime.Text = "区域组切换时间：";
            this.label_BankSwitchTime.AutoSize = true;

            this.combobox_BankSwitchTime.Parent = this.panel_BankSet;
            this.combobox_BankSwitchTime.Location = new Point(202, 55);
            this.combobox_BankSwitchTime.Size = new System.Drawing.Size(60, 20);
            this.combobox_BankSwitchTime.DropDownStyle = ComboBoxStyle.DropDownList;

            this.label_BankSwitchTimeUnit.Parent = this.panel_BankSet;
            this.label_BankSwitchTimeUnit.Location = new Point(270, 57);
            this.label_BankSwitchTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BankSwitchTimeUnit.Text = "S";

            this.panel_StopLight.Parent = this.panel_BankSet;
            this.panel_StopLight.Location = new Point(27, 80);
            this.panel_StopLight.Size = new System.Drawing.Size(253, 40);

            this.label_StopLight.Parent = this.panel_StopLight;
            this.label_StopLight.Location = new Point(3, 15);
            this.label_StopLight.Size = new System.Drawing.Size(65, 12);
            this.label_StopLight.Text = "发光停止区域组：";
            this.label_StopLight.AutoSize = true;

            this.checkbox_StopLightEnable.Parent = this.panel_StopLight;
            this.checkbox_StopLightEnable.Location = new Point(120, 14);
            this.checkbox_StopLightEnable.Size = new System.Drawing.Size(48, 16);
            this.checkbox_StopLightEnable.Text = "有效";
            this.checkbox_StopLightEnable.AutoSize = true;

            this.combobox_StopLightNum.Parent = this.panel_StopLight;
            this.combobox_StopLightNum.Location = new Point(175, 12);
            this.combobox_StopLightNum.Size = new System.Drawing.Size(60, 20);
            this.combobox_StopLightNum.DropDownStyle = ComboBoxStyle.DropDownList;



            this.groupbox_BankSwitchOrder.Parent = this.panel_BankSet;
            this.groupbox_BankSwitchOrder.Location = new Point(3, 150);
            this.groupbox_BankSwitchOrder.Size = new System.Drawing.Size(615, 508);
            this.groupbox_BankSwitchOrder.Text = "区域组顺序监视";
            this.groupbox_BankSwitchOrder.AutoSize = true;

            if (laserscan_in.BankItems.MAX_BANK_NUM == 4)
            {
                this.groupbox_BankSwitchOrder.Hide();
            }
            else
            {
                this.groupbox_BankSwitchOrder.Show();
            }
            // Whatever MAX_BANK_NUM is, the group box is left hidden when init returns, because
            // this Hide runs after the branch above.
            this.groupbox_BankSwitchOrder.Hide();

            this.label_BankNum_1.Parent = this.groupbox_BankSwitchOrder;
            this.label_BankNum_1.Location = new Point(43, 24);
            this.label_BankNum_1.Size = new System.Drawing.Size(41, 12);
            this.label_BankNum_1.Text = "区域组";
            this.label_BankNum_1.AutoSize = true;

            this.label_Enable_1.Parent = this.groupbox_BankSwitchOrder;
            this.label_Enable_1.Location = new Point(132, 24);
            this.label_Enable_1.Size = new System.Drawing.Size(29, 12);
            this.label_Enable_1.Text = "指定";
            this.label_Enable_1.AutoSize = true;

            this.label_Order_1.Parent = this.groupbox_BankSwitchOrder;
            this.label_Order_1.Location = new Point(175, 24);
            this.label_Order_1.Size = new System.Drawing.Size(35, 12);
            this.label_Order_1.Text = "顺序1";
            this.label_Order_1.AutoSize = true;

            this.label_Enable_2.Parent = this.groupbox_BankSwitchOrder;
            this.label_Enable_2.Location = new Point(230, 24);
            this.label_Enable_2.Size = new System.Drawing.Size(35, 12);
            this.label_Enable_2.Text = "指定";
            this.label_Enable_2.AutoSize = true;

            this.label_Order_2.Parent = this.groupbox_BankSwitchOrder;
            this.label_Order_2.Location = new Point(271, 24);
            this.label_Order_2.Size = new System.Drawing.Size(35, 12);
            this.label_Order_2.Text = "顺序2";
            this.label_Order_2.AutoSize = true;

            this.label_Enable_3.Parent = this.groupbox_BankSwitchOrder;
            this.label_Enable_3.Location = new Point(330, 24);
            this.label_Enable_3.Size = new System.Drawing.Size(29, 12);
            this.label_Enable_3.Text = "指定";
            this.label_Enable_3.AutoSize = true;

            this.label_Order_3.Parent = this.groupbox_BankSwitchOrder;
            this.label_Order_3.Location = new Point(375, 24);
            this.label_Order_3.Size = new System.Drawing.Size(35, 12);
            this.label_Order_3.Text = "顺序3";
            this.label_Order_3.AutoSize = true;

            this.label_BankNote.Parent = this.groupbox_BankSwitchOrder;
            this.label_BankNote.Location = new Point(434, 24);
            this.label_BankNote.Size = new System.Drawing.Size(29, 12);
            this.label_BankNote.Text = "备注";
            this.label_BankNote.AutoSize = true;

            //添加combobox_BankNum值和所有区域组显示相关值
            for (int i = 0; i < data.max_bank_num; i++)
            {
                // Item texts are "1" to max_bank_num, so item index i stands for a count of i + 1
                // groups; the group-count handler relies on this (count = SelectedIndex + 1).
                this.combobox_BankNum.Items.Add((i + 1).ToString());

                //初始化UserControl类
                this.list_bank_order.Add(new UserControl_Bank_Order());
            }

            //初始化
            for (int i = 0; i < data.max_bank_num; i++)
            {
                // Row i gets its zero-based group number, the count in use, its three
                // enable/number pairs and its note from the same index of each snapshot array.
                this.list_bank_order[i].init_control(i, data.use_bank_num, data.bank_switch_enable_1[i], data.bank_switch_num_1[i], data.bank_switch_enable_2[i], data.bank_switch_num_2[i], data.bank_switch_enable_3[i], data.bank_switch_num_3[i], data.bank_note[i]);
                this.list_bank_order[i].Parent = this.groupbox_BankSwitchOrder;
                // Rows stack under the header labels. X is 43 - 15 = 28, and row i sits at 24 +
                // header label height + i × row height, so row 0 starts right under the header.
                this.list_bank_order[i].Location = new Point(this.label_BankNum_1.Location.X - 15, this.label_BankNum_1.Location.Y + this.label_BankNum_1.Height + this.list_bank_order[i].Height * i);
            }


            //初始化切换时间编辑框，发光停止控件
            if (data.use_bank_num < 2)
            {
                // With fewer than two groups there is nothing to switch between, so the switch
                // time and the stop-light controls are disabled.
                this.combobox_BankSwitchTime.Enabled = false;
                this.checkbox_StopLightEnable.Enabled = false;
                this.combobox_StopLightNum.Enabled = false;
            }
            else
            {
                // The stop-light list is not enabled here; the stop-light flag below decides that.
                this.combobox_BankSwitchTime.Enabled = true;
                this.checkbox_StopLightEnable.Enabled = true;
            }

            //显示BANK数、区域数对应编辑框的值
            for (int i = 0; i < data.max_bank_num; i++)
            {
                // Matches by text, so a use_bank_num outside 1..max_bank_num (such as 0) leaves no
                // item selected (SelectedIndex -1).
                if (this.combobox_BankNum.Items[i].ToString() == data.use_bank_num.ToString())
                {
                    this.combobox_BankNum.SelectedIndex = i;
                    break;
                }
            }
            // Remembered as the baseline the group-count handler compares against.
            this.use_bank_num = data.use_bank_num;

            //添加combobox_BankSwitchTime值和所有BANK切换时间相关值，显示combobox_BankSwitchTime值
            for (int i = 0; i < ls_parameter_in.All_Bank_Switch_Time.Length; i++)
            {
                // Items show the times from the parameter table in its order; the model identifies
                // a time by its position in this list.
                this.combobox_BankSwitchTime.Items.Add(ls_parameter_in.All_Bank_Switch_Time[i].ToString());
            }
            // bank_switch_time is used directly as a list index; a value at or beyond the item
            // count makes the ComboBox throw ArgumentOutOfRangeException.
            this.combobox_BankSwitchTime.SelectedIndex = data.bank_switch_time;

            //初始化checkbox_StopLightEnable
            if (data.send_light_flag == 1)
            {
                // The stop-light list is enabled or disabled by the flag alone, after the
                // group-count check above.
                this.checkbox_StopLightEnable.Checked = true;
                this.combobox_StopLightNum.Enabled = true;
            }
            else
            {
                this.checkbox_StopLightEnable.Checked = false;
                this.combobox_StopLightNum.Enabled = false;
            }

            //添加combobox_StopLightNum值和所有可允许设定发光停止区域组相关值
            for (int i = 0; i < data.use_bank_num; i++)
            {
                // Stop groups are zero-based: with 3 groups in use the items are "0", "1", "2".
                // Because each item's text equals its index, SelectedIndex is the group number
                // itself.
                this.combobox_StopLightNum.Items.Add(i.ToString());
            }


            //初始化发光停止编辑框的值
            for (int i = 0; i < this.combobox_StopLightNum.Items.Count; i++)
            {
                // A stored stop group that is not in the list (for example 3 with only 3 groups in
                // use) leaves nothing selected.
                if (this.combobox_StopLightNum.Items[i].ToString() == data.stop_send_light_num.ToString())
                {
                    this.combobox_StopLightNum.SelectedIndex = i;
                    break;
                }
            }

            for (int i = 0; i < data.max_bank_num; i++)
            {
                // Each row reports its edits through this one handler, which passes them on to the
                // model.
                this.list_bank_order[i].Change_Bank_Order += this.Class_PageBankSet_Change_Bank_Order;
            }
            //定义事件响应函数
            this.combobox_BankNum.SelectedValueChanged += this.combobox_BankNum_SelectedValueChanged;
            // Attached only after all initial values are set, so building the page does not write
            // anything back into the model.
            this.combobox_BankSwitchTime.SelectedIndexChanged += this.combobox_BankSwitchTime_SelectedIndexChanged;
            this.checkbox_StopLightEnable.CheckedChanged += this.checkbox_StopLightEnable_CheckedChanged;
            this.combobox_StopLightNum.SelectedIndexChanged += this.combobox_StopLightNum_SelectedIndexChanged;
        }

        /// <summary>
        /// 当窗体大小变化时对该页的控件及控件的大小重新定位
        /// </summary>
        /// <param name="location_in">位置</param>
        /// <param name="size_in">大小</param>
        public void renew_size(Point location_in, Size size_in)
        {
            // Only the outer panel moves and resizes; the child controls keep their fixed
            // coordinates inside it.
            this.panel_BankSet.Location = location_in;
            this.panel_BankSet.Size = size_in;
        }

        /// <summary>
        /// 隐藏该对象的所有实例控件
        /// </summary>
        public void Hide()
        {
            // Hiding the panel hides all of its child controls with it.
            this.panel_BankSet.Hide();
        }

        /// <summary>
        /// 显示该对象的所有实例控件
        /// </summary>
        public void Show()
        {
            this.panel_BankSet.Show();
        }

        #region 事件响应函数
        private void combobox_StopLightNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works because item text equals index; a SelectedIndex of -1 (nothing selected) is
            // stored as it is.
            this.laserscan.BankItems.STOP_SEND_LIGHT_NUM = this.combobox_StopLightNum.SelectedIndex;
        }

        private void checkbox_StopLightEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Read before the list is cleared below, since clearing drops the selection.
            int stop_num = this.combobox_StopLightNum.SelectedIndex;

            this.combobox_StopLightNum.Enabled = this.checkbox_StopLightEnable.Checked;
            if (this.checkbox_StopLightEnable.Checked == true)
            {
                // The list is rebuilt from the current group-count selection, giving one entry per
                // group in use: a count index of 2 (3 groups) yields "0" to "2".
                this.combobox_StopLightNum.Items.Clear();
                for (int i = 0; i < this.combobox_BankNum.SelectedIndex + 1; i++)
                {
                    this.combobox_StopLightNum.Items.Add(i.ToString());
                }

                // The previous choice is kept when it is still a valid group, otherwise the first
                // group is used. For example, a previous choice of 3 with 2 groups in use, or none
                // (-1), falls back to 0.
                if (stop_num >= 0 && this.combobox_StopLightNum.Items.Count > stop_num)
                {
                    this.combobox_StopLightNum.SelectedIndex = stop_num;
                }
                else
                {
                    this.combobox_StopLightNum.SelectedIndex = 0;
                }
                this.combobox_StopLightNum.Enabled = true;
            }
            else
            {
                // With the stop light off, the list shows "0" and is locked until the box is
                // checked again.
                this.combobox_StopLightNum.Text = "0";
                this.combobox_StopLightNum.Enabled = false;
            }

            if (this.checkbox_StopLightEnable.Checked == true)
            {
                // The flag always mirrors the check box, including when the group-count handler
                // unchecks it.
                this.laserscan.BankItems.SEND_LIGHT_FLAG = true;
            }
            else
            {
                this.laserscan.BankItems.SEND_LIGHT_FLAG = false;
            }
        }


        private void combobox_BankNum_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only a smaller count needs confirmation, because the groups above the new count lose
            // their data; growing the count or keeping it the same goes straight on.
            if (this.combobox_BankNum.SelectedIndex + 1 < this.use_bank_num)
            {
                // Groups are zero-based, so going from 4 to 2 groups names BANK2 to BANK3, the two
                // groups that will be dropped.
                if (MessageBox.Show("BANK" + (this.combobox_BankNum.SelectedIndex + 1).ToString() + "到BANK" + (this.use_bank_num - 1).ToString() + "的区域数据将删除，是否执行？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ;
                }
                else
                {
                    // Restoring the old selection raises this handler again. In that call
                    // SelectedIndex + 1 equals use_bank_num, so it runs to the end without a
                    // prompt and writes the unchanged count, while this call just returns.
                    this.combobox_BankNum.SelectedIndex = this.use_bank_num - 1;
                    return;
                }
            }

            // The new count becomes the baseline before the dependent controls are updated.
            this.use_bank_num = this.combobox_BankNum.SelectedIndex + 1;

            // Capture the stop group before the reset to group 0 or the list rebuild changes the
            // selection.
            int stop_num = this.combobox_StopLightNum.SelectedIndex;

            if (this.use_bank_num < 2)
            {
                // Same rule as in init: a single group disables switching and the stop light.
                this.combobox_BankSwitchTime.Enabled = false;
                this.checkbox_StopLightEnable.Enabled = false;
                this.combobox_StopLightNum.Enabled = false;
                // The stop-light handler is attached, so this also writes group 0 into the model.
                // The list is empty when the project had no group in use; group 0 is the one now.
                if (this.combobox_StopLightNum.Items.Count == 0)
                    this.combobox_StopLightNum.Items.Add("0");
                this.combobox_StopLightNum.SelectedIndex = 0;
            }
            else
            {
                this.combobox_BankSwitchTime.Enabled = true;
                this.checkbox_StopLightEnable.Enabled = true;
            }

            // A stop group at or beyond the new count no longer exists. For example, stop group 2
            // with a new count of 2 triggers this; no selection (-1) never does.
            if (this.use_bank_num <= stop_num)
            {
                this.combobox_StopLightNum.Text = "0";
                this.combobox_StopLightNum.Enabled = false;
                // Unchecking runs the check-box handler, which locks the list and writes
                // SEND_LIGHT_FLAG = false into the model before the warning appears.
                this.checkbox_StopLightEnable.Checked = false;

                MessageBox.Show("当前使用的BANK中不包含发光停止BANK，发光停止已经无效，请重新选择！");
            }


            if (this.checkbox_StopLightEnable.Checked == true)
            {
                // Only when the stop light is still on is the list rebuilt to the new count,
                // keeping the earlier group if it still fits and otherwise using group 0.
                this.combobox_StopLightNum.Items.Clear();
                for (int i = 0; i < this.use_bank_num; i++)
                {
                    this.combobox_StopLightNum.Items.Add(i.ToString());
                }

                if (stop_num >= 0 && this.combobox_StopLightNum.Items.Count > stop_num)
                {
                    this.combobox_StopLightNum.SelectedIndex = stop_num;
                }
                else
                {
                    this.combobox_StopLightNum.SelectedIndex = 0;
                }
                this.combobox_StopLightNum.Enabled = true;
            }

            for (int i = 0; i < this.list_bank_order.Count; i++)
            {
                // Each row is told the new count, then the model receives the same count
                // (SelectedIndex + 1 equals use_bank_num here).
                this.list_bank_order[i].set_use_bank_num(this.use_bank_num);
            }

            //send to laserscan_in object
            this.laserscan.BankItems.set_use_bank_num(this.combobox_BankNum.SelectedIndex + 1);
        }

        private void combobox_BankSwitchTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As in init, the model stores the list index as a code, not the displayed time.
            this.laserscan.BankItems.BANK_SWITCH_TIME_CODE = this.combobox_BankSwitchTime.SelectedIndex;
        }
        /// <summary>
        /// Forwards one row's edit unchanged to the model; the bank number in the event data picks
        /// which group is overwritten.
        /// </summary>
        private void Class_PageBankSet_Change_Bank_Order(object sender, UserControl_Bank_Order.EventArgs_Bank_Order e)
        {
            this.laserscan.BankItems.set_n_bank_message(e.Bank_Num, e.Switch_Enable_1, e.Switch_Num_1, e.Switch_Enable_2, e.Switch_Num_2, e.Switch_Enable_3, e.Switch_Num_3, e.Bank_Note);
        }
        #endregion

        /// <summary>
        /// 释放BankSet界面的所有的控件
        /// </summary>
        public void Dispose()
        {
            // Disposing the panel also disposes its child controls, including the row editors
            // inside the group box, which have no Dispose call of their own here.
            this.panel_BankSet.Dispose();
            this.label_BankNum.Dispose();
            this.combobox_BankNum.Dispose();
            this.label_BankSwitchTime.Dispose();
            this.combobox_BankSwitchTime.Dispose();
            this.label_BankSwitchTimeUnit.Dispose();
            this.panel_StopLight.Dispose();
            this.label_StopLight.Dispose();
            this.checkbox_StopLightEnable.Dispose();
            this.combobox_StopLightNum.Dispose();
            this.groupbox_BankSwitchOrder.Dispose();
            this.label_BankNum_1.Dispose();
            this.label_Enable_1.Dispose();
            this.label_Order_1.Dispose();
            this.label_Enable_2.Dispose();
            this.label_Order_2.Dispose();
            this.label_Enable_3.Dispose();
            this.label_Order_3.Dispose();
            this.label_BankNote.Dispose();
            // Only empties the list of row references; the row controls themselves go with the
            // group box.
            this.list_bank_order.Clear();
        }

        /// <summary>
        /// Replaces the built-in label texts with the Chinese resource strings. The "S" unit label
        /// and the list values are left unchanged.
        /// </summary>
        public void set_language_chinese()
        {
            this.label_BankNum.Text = language_chinese.使用BANK数;
            this.label_BankSwitchTime.Text = language_chinese.BANK切换时间;
            this.label_StopLight.Text = language_chinese.发光停止;
            this.checkbox_StopLightEnable.Text = language_chinese.有效;
            this.groupbox_BankSwitchOrder.Text = language_chinese.BANK顺序监视;
            this.label_BankNum_1.Text = language_chinese.BANK号;
            this.label_Enable_1.Text = language_chinese.指定;
            this.label_Order_1.Text = language_chinese.顺序1;
            this.label_Enable_2.Text = language_chinese.指定;
            this.label_Order_2.Text = language_chinese.顺序2;
            this.label_Enable_3.Text = language_chinese.指定;
            this.label_Order_3.Text = language_chinese.顺序3;
            this.label_BankNote.Text = language_chinese.备注;
        }
        /// <summary>
        /// Same set of labels as the Chinese variant, taken from the English resources, so either
        /// call can switch the page language at any time after init.
        /// </summary>
        public void set_language_english()
        {
            this.label_BankNum.Text = language_english.使用BANK数;
            this.label_BankSwitchTime.Text = language_english.BANK切换时间;
            this.label_StopLight.Text = language_english.发光停止;
            this.checkbox_StopLightEnable.Text = language_english.有效;
            this.groupbox_BankSwitchOrder.Text = language_english.BANK顺序监视;
            this.label_BankNum_1.Text = language_english.BANK号;
            this.label_Enable_1.Text = language_english.指定;
            this.label_Order_1.Text = language_english.顺序1;
            this.label_Enable_2.Text = language_english.指定;
            this.label_Order_2.Text = language_english.顺序2;
            this.label_Enable_3.Text = language_english.指定;
            this.label_Order_3.Text = language_english.顺序3;
            this.label_BankNote.Text = language_english.备注;
        }
    }
}
