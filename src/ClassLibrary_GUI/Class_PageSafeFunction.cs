/*
 * Builds and drives a safety-settings page for a laser scanner: a hidden panel holding five group
 * boxes for detection resolution with its maximum protective distance, scan count, start/restart
 * mode, restart delay, and EDM. The constructor only creates the controls. init must be called
 * next: it parents and places them, fills the lists from the Class_parameter tables, shows the
 * values read through laserscan.ToDataInterface(), and only then attaches the change handlers.
 * Each handler pushes its setting back to the Class_LASERSCAN instance through a setter or
 * property, and the mode and delay handlers also enable or disable the dependent delay controls.
 */
using System;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_parameter;
using System.Drawing;
using ClassLibrary_language;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// Holds every control of the page as a private field, so callers reach them only through init,
    /// renew_size, Hide, Show, Dispose and the two language setters.
    /// </summary>
    class Class_PageSafeFunction
    {
        /// <summary>
        /// Scanner whose settings are shown and edited; it stays null until init assigns it, and
        /// every handler and every value loaded in init goes through it.
        /// </summary>
        private Class_LASERSCAN laserscan;

        /// <summary>
        /// Parameter tables created in the constructor, not taken from init; the resolution handler
        /// reads Safe_Min_Check_Distance_M from this instance, while init reads the tables from its
        /// ls_parameter_in argument.
        /// </summary>
        private Class_parameter ls_parameter;

        /// <summary>
        /// Parent of all five group boxes, so hiding, showing, moving or disposing it acts on the
        /// whole page at once.
        /// </summary>
        private Panel panel_SafeFunction;

        private GroupBox group_OSSD;
        private Label   label_ProtectRegionMinCheckSize;
        private ComboBox combobox_ProtectRegionMinCheckSize;
        private Label   label_ProtectRegionMinCheckSizeUnit;
        private Label   label_ProtectRegionMaxDistance;
        /// <summary>
        /// Written only in code, never by the user, always from Safe_Min_Check_Distance_M at the
        /// currently selected resolution index.
        /// </summary>
        private Label   label_ProtectRegionMaxDistanceContent;
        private Label   label_ProtectRegionMaxDistanceUnit;

        private GroupBox group_ResponseTime;
        private Label   label_ScanTime;
        /// <summary>
        /// Its SelectedIndex, not the displayed text, is the scan code exchanged with the scanner.
        /// </summary>
        private ComboBox combobox_ScanTime;
        private Label   label_ScanTimeUnit;

        private GroupBox group_StartRestartMode;
        /// <summary>
        /// The three buttons share group_StartRestartMode as parent, so WinForms keeps at most one
        /// checked; they stand for reset_mode 0, 1 and 2 in this order.
        /// </summary>
        private RadioButton radiobutton_AutoAuto;
        private RadioButton radiobutton_ManualAuto;
        private RadioButton radiobutton_ManualManual;

        private GroupBox group_RestartDelay;
        /// <summary>
        /// Locked and cleared while manual/manual is chosen; when ticked it enables the delay time
        /// label, range label and spinner.
        /// </summary>
        private CheckBox    checkbox_RestartDelayEnable;
        private Label       label_RestartDelayTime;
        private NumericUpDown numericupdown_RestartDelayTime;
        private Label       label_RestartDelayTimeRange;

        private GroupBox group_EDM;
        private CheckBox    checkbox_EDM;

        /// <summary>
        /// Only allocates the controls and the parameter object; parents, layout, values and
        /// handlers are all left to init.
        /// </summary>
        public Class_PageSafeFunction()
        {
            ls_parameter = new Class_parameter();

            panel_SafeFunction = new Panel();

            group_OSSD = new GroupBox();
            label_ProtectRegionMinCheckSize = new Label();
            combobox_ProtectRegionMinCheckSize = new ComboBox();
            label_ProtectRegionMinCheckSizeUnit = new Label();
            label_ProtectRegionMaxDistance = new Label();
            label_ProtectRegionMaxDistanceContent = new Label();
            label_ProtectRegionMaxDistanceUnit = new Label();

            group_ResponseTime = new GroupBox();
            label_ScanTime = new Label();
            combobox_ScanTime = new ComboBox();
            label_ScanTimeUnit = new Label();

            group_StartRestartMode = new GroupBox();
            radiobutton_AutoAuto = new RadioButton();
            radiobutton_ManualAuto = new RadioButton();
            radiobutton_ManualManual = new RadioButton();

            group_RestartDelay = new GroupBox();
            checkbox_RestartDelayEnable = new CheckBox();
            label_RestartDelayTime = new Label();
            numericupdown_RestartDelayTime = new NumericUpDown();
            label_RestartDelayTimeRange = new Label();

            group_EDM = new GroupBox();
            checkbox_EDM = new CheckBox();
        }

        /// <summary>
        /// Must run once, after construction and before the page is shown, because it assigns
        /// laserscan, which everything else uses. A second call would add the list items and
        /// subscribe every handler again, since nothing here clears them.
        /// </summary>
        public void init(Panel parent_in, Point location_in, Size size_in, Class_parameter ls_parameter_in, Class_LASERSCAN laserscan_in)
        {
            laserscan = laserscan_in;
            panel_SafeFunction.Parent   = parent_in;
            // The page stays hidden until Show is called.
            panel_SafeFunction.Hide();
            panel_SafeFunction.Location = location_in;
            panel_SafeFunction.Size     = size_in;

            group_OSSD.Parent   = panel_SafeFunction;
            group_OSSD.Location = new Point(50, 3);
            group_OSSD.Size     = new Size(286,91);
            group_OSSD.Text     = "OSSD";

            label_ProtectRegionMinCheckSize.Parent   = group_OSSD;
            label_ProtectRegionMinCheckSize.Location = new Point(10, 21);
            label_ProtectRegionMinCheckSize.Size     = new Size(89, 12);
            label_ProtectRegionMinCheckSize.Text     = "分辨率:";
            label_ProtectRegionMinCheckSize.AutoSize = true;

            combobox_ProtectRegionMinCheckSize.Parent   = group_OSSD;
            combobox_ProtectRegionMinCheckSize.Location = new Point(208, 18);
            combobox_ProtectRegionMinCheckSize.Size     = new Size(43, 20);
            combobox_ProtectRegionMinCheckSize.DropDownStyle = ComboBoxStyle.DropDownList;       //combo下拉列表是选择型防止下来输入非法参数

            label_ProtectRegionMinCheckSizeUnit.Parent   = group_OSSD;
            label_ProtectRegionMinCheckSizeUnit.Location = new Point(258, 21);
            label_ProtectRegionMinCheckSizeUnit.Size     = new Size(17, 12);
            label_ProtectRegionMinCheckSizeUnit.Text     = "mm";

            label_ProtectRegionMaxDistance.Parent   = group_OSSD;
            label_ProtectRegionMaxDistance.Location = new Point(10, 62);
            label_ProtectRegionMaxDistance.Size     = new Size(161, 12);
            label_ProtectRegionMaxDistance.Text     = "保护区域最大距离：";
            label_ProtectRegionMaxDistance.AutoSize = true;

            label_ProtectRegionMaxDistanceContent.Parent   = group_OSSD;
            label_ProtectRegionMaxDistanceContent.Location = new Point(208, 62);
            label_ProtectRegionMaxDistanceContent.Size     = new Size(41, 12);
            label_ProtectRegionMaxDistanceContent.AutoSize = true;

            label_ProtectRegionMaxDistanceUnit.Parent   = group_OSSD;
            label_ProtectRegionMaxDistanceUnit.Location = new Point(258, 62);
            label_ProtectRegionMaxDistanceUnit.Size     = new Size(11, 12);
            label_ProtectRegionMaxDistanceUnit.AutoSize = true;
            label_ProtectRegionMaxDistanceUnit.Text     = "m";


            group_ResponseTime.Parent   = panel_SafeFunction;
            group_ResponseTime.Location = new Point(50, 100);
            group_ResponseTime.Size     = new Size(286, 73);
            group_ResponseTime.Text     = "扫描圈数";

            label_ScanTime.Parent   = group_ResponseTime;
            label_ScanTime.Location = new Point(10, 37);
            label_ScanTime.Size     = new Size(65, 12);
            label_ScanTime.Text     = "扫描圈数:";
            label_ScanTime.AutoSize = true;

            combobox_ScanTime.Parent   = group_ResponseTime;
            combobox_ScanTime.Location = new Point(208, 34);
            combobox_ScanTime.Size     = new Size(43, 20);
            combobox_ScanTime.DropDownStyle = ComboBoxStyle.DropDownList;     //combo下拉列表是选择型防止下来输入非法参数

            label_ScanTimeUnit.Parent   = group_ResponseTime;
            label_ScanTimeUnit.Location = new Point(258, 41);
            label_ScanTimeUnit.Size     = new Size(17, 12);
            label_ScanTimeUnit.Text     = "ms";
            // The unit label is created and placed but hidden, so the scan combobox appears with
            // no unit.
            label_ScanTimeUnit.Hide();


            group_StartRestartMode.Parent   = panel_SafeFunction;
            group_StartRestartMode.Location = new Point(50, 179);
            group_StartRestartMode.Size     = new Size(286, 100);
            group_StartRestartMode.Text     = "启动重启动模式";
            group_StartRestartMode.AutoSize = true;

            radiobutton_AutoAuto.Parent     = group_StartRestartMode;
            radiobutton_AutoAuto.Location   = new Point(10, 20);
            radiobutton_AutoAuto.Size       = new Size(77, 16);
            radiobutton_AutoAuto.Text       = "自动/自动";
            radiobutton_AutoAuto.AutoSize   = true;
            
            radiobutton_ManualAuto.Parent   = group_StartRestartMode;
            radiobutton_ManualAuto.Location = new Point(10, 43);
            radiobutton_ManualAuto.Size     = new Size(77, 16);
            radiobutton_ManualAuto.Text     = "手动/自动";
            radiobutton_ManualAuto.AutoSize = true;
            
            radiobutton_ManualManual.Parent   = group_StartRestartMode;
            radiobutton_ManualManual.Location = new Point(10, 66);
            radiobutton_ManualManual.Size     = new Size(77, 16);
            radiobutton_ManualManual.Text     = "手动/手动";
            radiobutton_ManualManual.AutoSize = true;


            group_RestartDelay.Parent   = panel_SafeFunction;
            group_RestartDelay.Location = new Point(50, 285);
            group_RestartDelay.Size     = new Size(286, 80);
            group_RestartDelay.Text     = "重启动延时";
            group_RestartDelay.AutoSize = true;

            checkbox_RestartDelayEnable.Parent      = group_RestartDelay;
            checkbox_RestartDelayEnable.Location    = new Point(10, 21);
            checkbox_RestartDelayEnable.Size        = new Size(48, 16);
            checkbox_RestartDelayEnable.Text        = "有效";
            checkbox_RestartDelayEnable.AutoSize    = true;

            label_RestartDelayTime.Parent   = group_RestartDelay;
            label_RestartDelayTime.Location = new Point(10, 44);
            label_RestartDelayTime.Size     = new Size(59, 12);
            label_RestartDelayTime.Text     = "延时时间:";
            label_RestartDelayTime.AutoSize = true;

            numericupdown_RestartDelayTime.Parent   = group_RestartDelay;
            numericupdown_RestartDelayTime.Location = new Point(120, 42);
            numericupdown_RestartDelayTime.Size     = new Size(56, 12);
            // ReadOnly blocks typing, so values change only by the arrows, which keep Value
            // between Minimum and Maximum.
            numericupdown_RestartDelayTime.ReadOnly = true;            //参数只能通过数值增减设定

            label_RestartDelayTimeRange.Parent   = group_RestartDelay;
            label_RestartDelayTimeRange.Location = new Point(186, 44);
            label_RestartDelayTimeRange.Size     = new Size(47, 12);
            // Filled further down in init, once the limits are known.
            label_RestartDelayTimeRange.Text     = "";

            group_EDM.Parent   = panel_SafeFunction;
            group_EDM.Location = new Point(50, 371);
            group_EDM.Size     = new Size(286, 58);
            group_EDM.Text     = "EDM";

            checkbox_EDM.Parent      = group_EDM;
            checkbox_EDM.Location    = new Point(10, 20);
            checkbox_EDM.Size        = new Size(48, 16);
            checkbox_EDM.Text        = "有效";
            checkbox_EDM.AutoSize    = true;


            /*---------------------------------------------------------*/
            //OSSD
            for (int i = 0; i < ls_parameter_in.Min_Check_Object.Length; i++)
                combobox_ProtectRegionMinCheckSize.Items.Add(ls_parameter_in.Min_Check_Object[i].ToString());
            // protect_check_object indexes both the list just filled from Min_Check_Object and, on
            // the next line, Safe_Min_Check_Distance_M, so the two tables are read as parallel
            // arrays; an index outside the list makes SelectedIndex throw
            // ArgumentOutOfRangeException. Handlers are attached only at the end of init, so this
            // assignment doesn't write back to the scanner.
            combobox_ProtectRegionMinCheckSize.SelectedIndex = laserscan.ToDataInterface().protect_check_object;
            // For example, if protect_check_object is 2, the combobox shows Min_Check_Object[2]
            // and this label shows Safe_Min_Check_Distance_M[2].
            label_ProtectRegionMaxDistanceContent.Text = ls_parameter_in.Safe_Min_Check_Distance_M[laserscan.ToDataInterface().protect_check_object].ToString();

            for (int i = 0; i < ls_parameter_in.All_Scan_Time.Length; i++)
                combobox_ScanTime.Items.Add(ls_parameter_in.All_Scan_Time[i].ToString());
            // SCAN_TIME_CODE is used as the position in the list built from All_Scan_Time.
            combobox_ScanTime.SelectedIndex = laserscan.SCAN_TIME_CODE;

            //启动/重启动
            if (laserscan.ToDataInterface().reset_mode == 0)
            {
                // reset_mode 0, 1 and 2 each check one button; any other value leaves all three
                // unchecked and the delay checkbox in its default enabled state.
                radiobutton_AutoAuto.Checked = true;
                radiobutton_ManualAuto.Checked = false;
                radiobutton_ManualManual.Checked = false;
                checkbox_RestartDelayEnable.Enabled = true;
            }
            if (laserscan.ToDataInterface().reset_mode == 1)
            {
                radiobutton_AutoAuto.Checked = false;
                radiobutton_ManualAuto.Checked = true;
                radiobutton_ManualManual.Checked = false;
                checkbox_RestartDelayEnable.Enabled = true;
            }
            if (laserscan.ToDataInterface().reset_mode == 2)
            {
                radiobutton_AutoAuto.Checked = false;
                radiobutton_ManualAuto.Checked = false;
                radiobutton_ManualManual.Checked = true;
                // In manual/manual mode the delay checkbox is cleared and locked, matching what
                // radiobutton_ManualManual_CheckedChanged does later.
                checkbox_RestartDelayEnable.Enabled = false;
                checkbox_RestartDelayEnable.Checked = false;
            }

            //重启动延时有效/无效
            if (laserscan.ToDataInterface().reset_delay_flag == 1)
            {
                // The time label, range label and spinner follow this flag, the same pairing the
                // checkbox handler keeps afterwards.
                checkbox_RestartDelayEnable.Checked = true;
                label_RestartDelayTime.Enabled = true;
                label_RestartDelayTimeRange.Enabled = true;
                numericupdown_RestartDelayTime.Enabled = true;
            }
            else
            {
                checkbox_RestartDelayEnable.Checked = false;
                label_RestartDelayTime.Enabled = false;
                label_RestartDelayTimeRange.Enabled = false;
                numericupdown_RestartDelayTime.Enabled = false;
            }
            // Limits are set before Value because NumericUpDown throws ArgumentOutOfRangeException
            // when Value lies outside Minimum and Maximum.
            numericupdown_RestartDelayTime.Minimum = ls_parameter_in.Reset_Time_Min;
            numericupdown_RestartDelayTime.Maximum = ls_parameter_in.Reset_Time_Max;
            // With limits 1 and 10 this reads "1-10s".
            label_RestartDelayTimeRange.Text = ls_parameter_in.Reset_Time_Min.ToString() + "-" + ls_parameter_in.Reset_Time_Max.ToString() + "s";
            // reset_time has to lie within the limits just set, or this assignment throws.
            numericupdown_RestartDelayTime.Value = laserscan.ToDataInterface().reset_time;

            //EDM功能是否有效
            if (laserscan.ToDataInterface().edm_flag == 1)
                checkbox_EDM.Checked = true;
            else
                checkbox_EDM.Checked = false;

            //OSSD
            combobox_ProtectRegionMinCheckSize.SelectedIndexChanged += new EventHandler(combobox_ProtectRegionMinCheckSize_SelectedIndexChanged);
            //扫描周期
            combobox_ScanTime.SelectedIndexChanged += new EventHandler(combobox_ScanTime_SelectedIndexChanged);
            //启动/重启动模式
            radiobutton_AutoAuto.CheckedChanged += new EventHandler(radiobutton_AutoAuto_CheckedChanged);
            // One handler per radio button; WinForms raises CheckedChanged on the button losing
            // its check as well as on the one gaining it.
            radiobutton_ManualAuto.CheckedChanged += new EventHandler(radiobutton_ManualAuto_CheckedChanged);
            radiobutton_ManualManual.CheckedChanged += new EventHandler(radiobutton_ManualManual_CheckedChanged);
            //重启动延时有效/无效
            checkbox_RestartDelayEnable.CheckedChanged += new EventHandler(checkbox_RestartDelayEnable_CheckedChanged);
            //重启动延时值
            numericupdown_RestartDelayTime.ValueChanged += new EventHandler(numericupdown_RestartDelayTime_ValueChanged);
            //EDM功能是否有效
            checkbox_EDM.CheckedChanged += new EventHandler(checkbox_EDM_CheckedChanged);
        }
        
        /// <summary>
        /// Moves and resizes only the panel; the groups keep their fixed offsets inside it and
        /// don't scale.
        /// </summary>
        public void renew_size(Point location_in, Size size_in)
        {
            panel_SafeFunction.Location = location_in;
            panel_SafeFunction.Size     = size_in;
        }

        public void Hide()
        {
            panel_SafeFunction.Hide();
        }

        public void Show()
        {
            panel_SafeFunction.Show();
        }

        /// <summary>
        /// The panel is disposed first, and WinForms disposes a control's children with it; calling
        /// Dispose again on an already disposed component has no further effect, so the later calls
        /// do no harm. The laserscan and parameter objects are not disposed here.
        /// </summary>
        public void Dispose()
        {
            panel_SafeFunction.Dispose();

            group_OSSD.Dispose();
            label_ProtectRegionMinCheckSize.Dispose();
            combobox_ProtectRegionMinCheckSize.Dispose();
            label_ProtectRegionMinCheckSizeUnit.Dispose();
            label_ProtectRegionMaxDistance.Dispose();
            label_ProtectRegionMaxDistanceContent.Dispose();
            label_ProtectRegionMaxDistanceUnit.Dispose();

            group_ResponseTime.Dispose();
            label_ScanTime.Dispose();
            combobox_ScanTime.Dispose();
            label_ScanTimeUnit.Dispose();

            group_StartRestartMode.Dispose();
            radiobutton_AutoAuto.Dispose();
            radiobutton_ManualAuto.Dispose();
            radiobutton_ManualManual.Dispose();

            group_RestartDelay.Dispose();
            checkbox_RestartDelayEnable.Dispose();
            label_RestartDelayTime.Dispose();
            numericupdown_RestartDelayTime.Dispose();
            label_RestartDelayTimeRange.Dispose();

            group_EDM.Dispose();
            checkbox_EDM.Dispose();
        }

        private void combobox_ProtectRegionMinCheckSize_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Reads the distance table from the field created in the constructor, not from init's
            // argument. Choosing the third entry shows Safe_Min_Check_Distance_M[2] and sends
            // index 2 to the scanner.
            label_ProtectRegionMaxDistanceContent.Text = ls_parameter.Safe_Min_Check_Distance_M[combobox_ProtectRegionMinCheckSize.SelectedIndex].ToString();
            laserscan.set_safe_min_check_object(combobox_ProtectRegionMinCheckSize.SelectedIndex);
        }

        private void combobox_ScanTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the list position, the same kind of code init read from SCAN_TIME_CODE.
            laserscan.set_scan_time(combobox_ScanTime.SelectedIndex);
        }

        /// <summary>
        /// Runs on every change of this button, checked or unchecked, since Checked isn't tested.
        /// If the delay checkbox was ticked, clearing it raises its own CheckedChanged first, which
        /// disables the delay controls and sends set_reset_delay_flag(0) before the mode is sent.
        /// </summary>
        private void radiobutton_ManualManual_CheckedChanged(object sender, EventArgs e)
        {
            checkbox_RestartDelayEnable.Checked = false;
            checkbox_RestartDelayEnable.Enabled = false;
            label_RestartDelayTime.Enabled = false;
            label_RestartDelayTimeRange.Enabled = false;
            numericupdown_RestartDelayTime.Enabled = false;
            laserscan.set_reset_mode(2);
        }

        private void radiobutton_ManualAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Unlocks the delay checkbox that manual/manual mode locked but leaves it unticked, so
            // the delay has to be ticked again. Like the other two, this handler runs on both
            // checking and unchecking.
            if (!checkbox_RestartDelayEnable.Enabled)
                checkbox_RestartDelayEnable.Enabled = true;
            laserscan.set_reset_mode(1);
        }

        private void radiobutton_AutoAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkbox_RestartDelayEnable.Enabled)
                checkbox_RestartDelayEnable.Enabled = true;
            // Same unlocking as the manual/auto handler, then sends mode 0.
            laserscan.set_reset_mode(0);
        }

        private void checkbox_RestartDelayEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the time label, range label and spinner enabled exactly while the box is
            // ticked, and mirrors the state to the scanner as 1 or 0.
            if (checkbox_RestartDelayEnable.Checked)
            {
                label_RestartDelayTime.Enabled = true;
                label_RestartDelayTimeRange.Enabled = true;
                numericupdown_RestartDelayTime.Enabled = true;
                laserscan.set_reset_delay_flag(1);
            }
            else
            {
                label_RestartDelayTime.Enabled = false;
                label_RestartDelayTimeRange.Enabled = false;
                numericupdown_RestartDelayTime.Enabled = false;
                laserscan.set_reset_delay_flag(0);
            }
        }

        private void numericupdown_RestartDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // Written through the RESET_TIME property rather than a set_ method; the cast
            // truncates the decimal Value to int.
            laserscan.RESET_TIME = (int)(numericupdown_RestartDelayTime.Value);
        }

        private void checkbox_EDM_CheckedChanged(object sender, EventArgs e)
        {
            // EDM_FLAG takes a bool, while init read edm_flag as an integer and treated only 1 as
            // on.
            if (checkbox_EDM.Checked)
                laserscan.EDM_FLAG = true;
            else
                laserscan.EDM_FLAG = false;
        }
            
        public void set_language_chinese()
        {
            // Overwrites the texts set in init with the language_chinese strings; the OSSD and EDM
            // group titles and the unit labels keep their init text.
            label_ProtectRegionMinCheckSize.Text    = language_chinese.最小检测物体;
            label_ProtectRegionMaxDistance.Text     = language_chinese.保护区域最大距离;

            group_ResponseTime.Text                 = language_chinese.响应时间;
            label_ScanTime.Text                     = language_chinese.扫描周期;

            group_StartRestartMode.Text             = language_chinese.启动重启动模式;
            radiobutton_AutoAuto.Text               = language_chinese.自动自动;
            radiobutton_ManualAuto.Text             = language_chinese.手动自动;
            radiobutton_ManualManual.Text           = language_chinese.手动手动;

            group_RestartDelay.Text                 = language_chinese.重启动延时;
            checkbox_RestartDelayEnable.Text        = language_chinese.有效;
            label_RestartDelayTime.Text             = language_chinese.延时时间;

            checkbox_EDM.Text                       = language_chinese.有效;
        }

        public void set_language_english()
        {
            // Unlike the Chinese version, a colon is appended to the resolution, maximum distance
            // and scan labels, but not to the delay time label.
            label_ProtectRegionMinCheckSize.Text    = language_english.最小检测物体 + ":";
            label_ProtectRegionMaxDistance.Text     = language_english.保护区域最大距离 + ":";

            group_ResponseTime.Text                 = language_english.响应时间;
            label_ScanTime.Text                     = language_english.扫描周期 + ":";

            group_StartRestartMode.Text             = language_english.启动重启动模式;
            radiobutton_AutoAuto.Text               = language_english.自动自动;
            radiobutton_ManualAuto.Text             = language_english.手动自动;
            radiobutton_ManualManual.Text           = language_english.手动手动;

            group_RestartDelay.Text                 = language_english.重启动延时;
            checkbox_RestartDelayEnable.Text        = language_english.有效;
            label_RestartDelayTime.Text             = language_english.延时时间;

            checkbox_EDM.Text                       = language_english.有效;
        }
    }
}
