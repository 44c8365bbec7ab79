/*
 * Builds the non-safety settings page in code and keeps it in step with the scanner object. The
 * init method places the warning, AUX and backlight groups inside the caller's panel and fills
 * each control from the scanner's current values. Only after that does it attach the handlers,
 * which send each later user change to the scanner at once. The scanner reference is set only in
 * init, so init must run before Show, any handler or either language method. After that the owner
 * switches pages with Show and Hide, moves the page with renew_size, and swaps captions with the
 * two language methods.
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
    /// The non-safety page of the settings view: warning zone detection object, AUX outputs and
    /// backlight. Like the safety page, it writes every user change straight back to the scanner
    /// object.
    /// </summary>
    class Class_PageUnsafeFunction
    {
        /// <summary>
        /// Scanner object that init reads and that every handler writes; it stays null until init
        /// runs.
        /// </summary>
        private Class_LASERSCAN laserscan;

        /// <summary>
        /// Holds Warn_Min_Check_Distance_M, the table the minimum-object handler reads the
        /// displayed distance from.
        /// </summary>
        private Class_parameter ls_parameter;

        /// <summary>
        /// Container for every control on this page; the page is shown, hidden, moved and disposed
        /// only through it.
        /// </summary>
        private Panel panel_UnsafeFunction;

        private GroupBox group_WARN;
        private Label   label_WarnRegionMinCheckSize;
        private ComboBox combobox_WarnRegionMinCheckSize;
        private Label   label_WarnRegionMinCheckSizeUnit;
        private Label   label_WarnRegionMaxDistance;
        /// <summary>
        /// Shows the warning zone's maximum distance in metres for the chosen minimum object size;
        /// the value is derived from the table and is never edited directly.
        /// </summary>
        private Label   label_WarnRegionMaxDistanceContent;
        private Label   label_WarnRegionMaxDistanceUnit;

        private GroupBox group_AUX;
        /// <summary>
        /// In both arrays, index n stands for AUX output n+1.
        /// </summary>
        private Label[] label_AUX;
        private ComboBox[] combobox_AUX;

        private GroupBox group_DisplayLight;
        /// <summary>
        /// Both backlight buttons sit in one group, so checking one unchecks the other.
        /// </summary>
        private RadioButton radiobutton_LightOn;
        private RadioButton radiobutton_LightDelayOff;

        /// <summary>
        /// Only creates the controls; nothing is placed, filled or wired until init runs.
        /// </summary>
        public Class_PageUnsafeFunction()
        {
            ls_parameter = new Class_parameter();

            panel_UnsafeFunction = new Panel();

            group_WARN = new GroupBox();
            label_WarnRegionMinCheckSize = new Label();
            combobox_WarnRegionMinCheckSize = new ComboBox();
            label_WarnRegionMinCheckSizeUnit = new Label();
            label_WarnRegionMaxDistance = new Label();
            label_WarnRegionMaxDistanceContent = new Label();
            label_WarnRegionMaxDistanceUnit = new Label();

            group_AUX = new GroupBox();
            label_AUX = new Label[] { new Label(), new Label(), new Label() };
            combobox_AUX = new ComboBox[] { new ComboBox(), new ComboBox(), new ComboBox() };

            group_DisplayLight = new GroupBox();
            radiobutton_LightOn = new RadioButton();
            radiobutton_LightDelayOff = new RadioButton();
        }

        /// <summary>
        /// Call this once, before Show. It builds the layout, loads the current device values, and
        /// then attaches the change handlers.
        /// </summary>
        public void init(Panel parent_in, Point location_in, Size size_in, Class_parameter ls_parameter_in, Class_LASERSCAN laserscan_in)
        {
            // Must come first, because the AUX, minimum-object and backlight values below are all
            // read through it.
            laserscan = laserscan_in;
            panel_UnsafeFunction.Parent   = parent_in;
            // Hidden at once, so the page stays out of sight until the owner calls Show.
            panel_UnsafeFunction.Hide();
            panel_UnsafeFunction.Location = location_in;
            panel_UnsafeFunction.Size     = size_in;

            group_WARN.Parent   = panel_UnsafeFunction;
            group_WARN.Location = new Point(50, 3);
            group_WARN.Size     = new Size(286, 91);
            group_WARN.Text     = "WARN";

            label_WarnRegionMinCheckSize.Parent   = group_WARN;
            label_WarnRegionMinCheckSize.Location = new Point(10, 21);
            label_WarnRegionMinCheckSize.Text     = "最小检测物体:";
            label_WarnRegionMinCheckSize.AutoSize = true;

            combobox_WarnRegionMinCheckSize.Parent   = group_WARN;
            combobox_WarnRegionMinCheckSize.Location = new Point(208, 18);
            combobox_WarnRegionMinCheckSize.Size     = new Size(43, 20);
            combobox_WarnRegionMinCheckSize.DropDownStyle = ComboBoxStyle.DropDownList;

            label_WarnRegionMinCheckSizeUnit.Parent   = group_WARN;
            label_WarnRegionMinCheckSizeUnit.Location = new Point(258, 21);
            label_WarnRegionMinCheckSizeUnit.Size     = new Size(17, 12);
            label_WarnRegionMinCheckSizeUnit.Text     = "mm";

            label_WarnRegionMaxDistance.Parent   = group_WARN;
            label_WarnRegionMaxDistance.Location = new Point(10, 62);
            label_WarnRegionMaxDistance.Text     = "警戒区域最大距离:";
            label_WarnRegionMaxDistance.AutoSize = true;

            label_WarnRegionMaxDistanceContent.Parent   = group_WARN;
            label_WarnRegionMaxDistanceContent.Location = new Point(208, 62);
            label_WarnRegionMaxDistanceContent.Size     = new Size(41, 12);
            label_WarnRegionMaxDistanceContent.AutoSize = true;

            label_WarnRegionMaxDistanceUnit.Parent   = group_WARN;
            label_WarnRegionMaxDistanceUnit.Location = new Point(258, 62);
            label_WarnRegionMaxDistanceUnit.Size     = new Size(11, 12);
            label_WarnRegionMaxDistanceUnit.AutoSize = true;
            label_WarnRegionMaxDistanceUnit.Text     = "m";

            group_AUX.Parent   = panel_UnsafeFunction;
            group_AUX.Location = new Point(50, 100);
            group_AUX.Size     = new Size(286, 110);
            group_AUX.Text     = "辅助输出";

            // Read once here. Each value is an index into ALL_AUX_FUN, so it must lie between 0
            // and that array's length minus one, or setting SelectedIndex below throws.
            int[] aux = { laserscan.AUX1, laserscan.AUX2, laserscan.AUX3 };
            for (int n = 0; n < 3; n++)
            {
                label_AUX[n].Parent   = group_AUX;
                // Rows are 28 px apart, so the labels sit at y 24, 52 and 80 and the boxes 3 px
                // higher, at 21, 49 and 77.
                label_AUX[n].Location = new Point(10, 24 + 28 * n);
                label_AUX[n].Text     = "辅助输出" + (n + 1) + ":";
                label_AUX[n].AutoSize = true;

                combobox_AUX[n].Parent   = group_AUX;
                combobox_AUX[n].Location = new Point(118, 21 + 28 * n);
                combobox_AUX[n].Size     = new Size(158, 20);
                combobox_AUX[n].DropDownStyle = ComboBoxStyle.DropDownList;
                // All three boxes get the same list, so item i means the same function in each of
                // them.
                combobox_AUX[n].Items.AddRange(laserscan.ALL_AUX_FUN);
                combobox_AUX[n].SelectedIndex = aux[n];
            }

            group_DisplayLight.Parent   = panel_UnsafeFunction;
            group_DisplayLight.Location = new Point(50, 216);
            group_DisplayLight.Size     = new Size(286, 73);
            group_DisplayLight.Text     = "背光状态";

            radiobutton_LightOn.Parent     = group_DisplayLight;
            radiobutton_LightOn.Location   = new Point(10, 20);
            radiobutton_LightOn.Text       = "常开";
            radiobutton_LightOn.AutoSize   = true;

            radiobutton_LightDelayOff.Parent   = group_DisplayLight;
            radiobutton_LightDelayOff.Location = new Point(10, 43);
            radiobutton_LightDelayOff.Text     = "延时10s关闭";
            radiobutton_LightDelayOff.AutoSize = true;

            /*---------------------------------------------------------*/
            for (int i = 0; i < ls_parameter_in.Min_Check_Object.Length; i++)
                combobox_WarnRegionMinCheckSize.Items.Add(ls_parameter_in.Min_Check_Object[i].ToString());
            // The code must be a valid index into both Min_Check_Object, whose values fill the
            // list in order, and Warn_Min_Check_Distance_M. For example, code 2 selects the third
            // size and shows the third distance.
            combobox_WarnRegionMinCheckSize.SelectedIndex = laserscan.WARN_MIN_CHECK_OBJECT_CODE;
            label_WarnRegionMaxDistanceContent.Text = ls_parameter_in.Warn_Min_Check_Distance_M[laserscan.WARN_MIN_CHECK_OBJECT_CODE].ToString();

            // Setting both buttons leaves exactly one checked, whichever value DISPLAY_LIGHT
            // holds.
            radiobutton_LightOn.Checked = laserscan.DISPLAY_LIGHT;
            radiobutton_LightDelayOff.Checked = !laserscan.DISPLAY_LIGHT;

            // As on the safety page, the handlers are attached only after the controls hold the
            // device values, so loading them writes nothing back.
            combobox_WarnRegionMinCheckSize.SelectedIndexChanged += new EventHandler(combobox_WarnRegionMinCheckSize_SelectedIndexChanged);
            // One shared handler serves all three AUX boxes.
            for (int n = 0; n < 3; n++)
                combobox_AUX[n].SelectedIndexChanged += new EventHandler(combobox_AUX_SelectedIndexChanged);
            // Only LightOn is wired. Toggling either button changes LightOn's Checked, so this
            // single handler sees both directions.
            radiobutton_LightOn.CheckedChanged += new EventHandler(radiobutton_LightOn_CheckedChanged);
        }

        /// <summary>
        /// Moves and resizes the panel only; the groups keep their fixed positions inside it.
        /// </summary>
        public void renew_size(Point location_in, Size size_in)
        {
            panel_UnsafeFunction.Location = location_in;
            panel_UnsafeFunction.Size     = size_in;
        }

        public void Hide()
        {
            panel_UnsafeFunction.Hide();
        }

        public void Show()
        {
            panel_UnsafeFunction.Show();
        }

        /// <summary>
        /// Disposing the panel also disposes every control parented to it.
        /// </summary>
        public void Dispose()
        {
            panel_UnsafeFunction.Dispose();
        }

        private void combobox_WarnRegionMinCheckSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the shown distance from Warn_Min_Check_Distance_M at the new index, as
            // init does, then sends the index, not the millimetre value, to the scanner.
            label_WarnRegionMaxDistanceContent.Text = ls_parameter.Warn_Min_Check_Distance_M[combobox_WarnRegionMinCheckSize.SelectedIndex].ToString();
            laserscan.set_warn_min_check_object(combobox_WarnRegionMinCheckSize.SelectedIndex);
        }

        /// <summary>
        /// Whichever box changed, all three values are rewritten from the current selections. For
        /// example, picking entry 0 in the second box sets AUX2 to 0 and writes AUX1 and AUX3 back
        /// unchanged.
        /// </summary>
        private void combobox_AUX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index into ALL_AUX_FUN is what is stored.
            laserscan.AUX1 = combobox_AUX[0].SelectedIndex;
            laserscan.AUX2 = combobox_AUX[1].SelectedIndex;
            laserscan.AUX3 = combobox_AUX[2].SelectedIndex;
        }

        private void radiobutton_LightOn_CheckedChanged(object sender, EventArgs e)
        {
            // True means the always-on button is checked; false means the delay-off button is.
            laserscan.DISPLAY_LIGHT = radiobutton_LightOn.Checked;
        }

        /// <summary>
        /// The AUX function names in ALL_AUX_FUN are the Chinese texts and keys of language_english,
        /// so the English lists are looked up by name.
        /// </summary>
        public void set_language_chinese()
        {
            label_WarnRegionMinCheckSize.Text = language_chinese.最小检测物体;
            label_WarnRegionMaxDistance.Text  = language_chinese.警戒区域最大距离;
            group_AUX.Text                    = language_chinese.辅助输出;
            label_AUX[0].Text                 = language_chinese.辅助输出1;
            label_AUX[1].Text                 = language_chinese.辅助输出2;
            label_AUX[2].Text                 = language_chinese.辅助输出3;
            group_DisplayLight.Text           = language_chinese.背光状态;
            radiobutton_LightOn.Text          = language_chinese.常开;
            radiobutton_LightDelayOff.Text    = language_chinese.延时10s关闭;
            // Items are overwritten in place by index, so the item count loaded in init must equal
            // ALL_AUX_FUN's length. The selections and the stored AUX values stay as they are.
            for (int n = 0; n < 3; n++)
                for (int i = 0; i < laserscan.ALL_AUX_FUN.Length; i++)
                    combobox_AUX[n].Items[i] = laserscan.ALL_AUX_FUN[i];
        }

        public void set_language_english()
        {
            // Labels beside a control get a colon appended to the English text. Group titles and
            // radio texts are used as fetched.
            label_WarnRegionMinCheckSize.Text = language_english.最小检测物体 + ":";
            label_WarnRegionMaxDistance.Text  = language_english.警戒区域最大距离 + ":";
            group_AUX.Text                    = language_english.辅助输出;
            label_AUX[0].Text                 = language_english.辅助输出1 + ":";
            label_AUX[1].Text                 = language_english.辅助输出2 + ":";
            label_AUX[2].Text                 = language_english.辅助输出3 + ":";
            group_DisplayLight.Text           = language_english.背光状态;
            radiobutton_LightOn.Text          = language_english.常开;
            radiobutton_LightDelayOff.Text    = language_english.延时10s关闭;
            // Each Chinese function name serves as the resource key that fetches its English text.
            for (int n = 0; n < 3; n++)
                for (int i = 0; i < laserscan.ALL_AUX_FUN.Length; i++)
                    combobox_AUX[n].Items[i] = language_english.ResourceManager.GetString(laserscan.ALL_AUX_FUN[i]);
        }
    }
}
