/*
 * Builds a horizontal strip of five page-selection buttons inside a caller-supplied panel and
 * turns their clicks into public selection events; it also defines a small holder of display
 * settings. A caller constructs Class_PageSwitch, calls init with the parent panel, bounds and
 * scanner object, then subscribes to the ...Select events. Each click handler first repaints all
 * five buttons so only the clicked one is light blue, then raises its event. Class_ConfigMessage
 * only stores a coordinate type, a grid spacing and two display flags, with defaults set in its
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary_common;
using ClassLibrary_DRAWING;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// Owns its panel and five buttons: all are created in the constructor, so every control field
    /// is non-null from then on, and Dispose releases them.
    /// </summary>
    public class Class_PageSwitch
    {
       /// <summary>
       /// Container for the five buttons; its bounds come from init or renew_size, and init copies
       /// its height into each button.
       /// </summary>
       private System.Windows.Forms.Panel panel_switch;
       private System.Windows.Forms.Button button_ConfigMessage;
       private System.Windows.Forms.Button button_SafeFunction;
       private System.Windows.Forms.Button button_BankSet;
       private System.Windows.Forms.Button button_RegionSet;
       private System.Windows.Forms.Button button_UnsafeFunction;
       /// <summary>
       /// Only creates the controls; they have no parent, position, caption or click handler until
       /// init runs, so nothing is shown or raised before then.
       /// </summary>
       public Class_PageSwitch()
        {
            panel_switch = new System.Windows.Forms.Panel();
            button_ConfigMessage = new System.Windows.Forms.Button();
            button_SafeFunction = new System.Windows.Forms.Button();
            button_BankSet = new System.Windows.Forms.Button();
            button_RegionSet = new System.Windows.Forms.Button();
            button_UnsafeFunction = new System.Windows.Forms.Button();

        }

       public event EventHandler<EventArgs> ConfigMessageSelect;
       /// <summary>
       /// The null check skips raising when nobody has subscribed; subscribers receive this
       /// Class_PageSwitch as sender. The same pattern repeats for each event below.
       /// </summary>
       private void OnConfigMessageSelect(EventArgs e)
       {
           if (ConfigMessageSelect != null)
           {
               ConfigMessageSelect(this, e);
           }
       }
       public event EventHandler<EventArgs> SafeFunctionSelect;
       private void OnSafeFunctionSelect(EventArgs e)
       {
           if (SafeFunctionSelect != null)
           {
               SafeFunctionSelect(this, e);
           }
       }
       public event EventHandler<EventArgs> BankSetSelect;
       private void OnBankSetSelect(EventArgs e)
       {
           if (BankSetSelect != null)
           {
               BankSetSelect(this, e);
           }
       }
       public event EventHandler<EventArgs> RegionSetSelect;
       private void OnRegionSetSelect(EventArgs e)
       {
           if (RegionSetSelect != null)
           {
               RegionSetSelect(this, e);
           }
       }
       public event EventHandler<EventArgs> UnsafeFunctionSelect;
       private void OnUnsafeFunctionSelect(EventArgs e)
       {
           if (UnsafeFunctionSelect != null)
           {
               UnsafeFunctionSelect(this, e);
           }
       }

       public event EventHandler<EventArgs> DownloadSelect;
       private void OnDownloadSelect(EventArgs e)
       {
           if (DownloadSelect != null)
           {
               DownloadSelect(this, e);
           }
       }

       /// <summary>
       /// Attaches the panel to parent_in and lays the buttons out left to right, each 100 pixels
       /// wide and as tall as the panel, at x = 0, 100, 200, 300 and 400, so the strip needs 500
       /// pixels of width to show them all. Each call adds another Click handler to every button,
       /// so calling init twice makes one click raise its event twice.
       /// </summary>
       public void init(Panel parent_in, Point location_in, Size size_in,Class_LASERSCAN laserscan_in)
       {
           panel_switch.Parent = parent_in;
           panel_switch.Location = location_in;
           panel_switch.Size = size_in;

           button_ConfigMessage.Parent = panel_switch;
           button_ConfigMessage.Location = new Point(0, 0);
           button_ConfigMessage.Width = 100;
           // Height is copied once here; later panel resizes do not change it.
           button_ConfigMessage.Height = panel_switch.Height;
           button_ConfigMessage.Text = "配置信息";
           button_ConfigMessage.Click += new System.EventHandler(button_ConfigMessage_Click);

           button_SafeFunction.Parent = panel_switch;
           // The offset step is button_ConfigMessage.Width, already set to 100 above, so changing
           // that width shifts every later button.
           button_SafeFunction.Location = new Point(button_ConfigMessage.Width, 0);
           button_SafeFunction.Width = 100;
           button_SafeFunction.Height = panel_switch.Height;
           button_SafeFunction.Text = "安全功能";
           button_SafeFunction.Click += new System.EventHandler(button_SafeFunction_Click);

           button_BankSet.Parent = panel_switch;
           button_BankSet.Location = new Point(button_ConfigMessage.Width*2, 0);
           button_BankSet.Width = 100;
           button_BankSet.Height = panel_switch.Height;
           button_BankSet.Text = "区域组设定";
           button_BankSet.Click += new System.EventHandler(button_BankSet_Click);
           // laserscan_in must not be null here. A MAX_BANK_NUM of exactly 1 disables the bank
           // button, so it cannot be clicked or raise BankSetSelect; any other value, including 0,
           // leaves it enabled.
           if (laserscan_in.BankItems.MAX_BANK_NUM == 1)
           {
               button_BankSet.Enabled = false;
           }
           else {
               button_BankSet.Enabled = true;
           }

           button_RegionSet.Parent = panel_switch;
           button_RegionSet.Location = new Point(button_ConfigMessage.Width*3, 0);
           button_RegionSet.Width = 100;
           button_RegionSet.Height = panel_switch.Height;
           button_RegionSet.Text = "区域设定";
           button_RegionSet.Click += new System.EventHandler(button_RegionSet_Click);

           
           button_UnsafeFunction.Parent = panel_switch;
           button_UnsafeFunction.Location = new Point(button_ConfigMessage.Width*4, 0);
           button_UnsafeFunction.Width = 100;
           button_UnsafeFunction.Height = panel_switch.Height;
           button_UnsafeFunction.Text = "非安全功能";
           button_UnsafeFunction.Click += new System.EventHandler(button_UnsafeFunction_Click);

           // The initial highlight marks the config page as selected, which is the same colour
           // state button_ConfigMessage_Click sets.
           button_ConfigMessage.BackColor = Color.LightBlue;
           button_BankSet.BackColor = Color.LightGray;
           button_RegionSet.BackColor = Color.LightGray;
           button_SafeFunction.BackColor=Color.LightGray;
           button_UnsafeFunction.BackColor=Color.LightGray;
       }

       /// <summary>
       /// Moves and resizes only the panel; button widths and heights keep the values set in init,
       /// so a taller panel leaves a gap below the buttons and a shorter one clips them.
       /// </summary>
       public void renew_size(Point location_in, Size size_in)
       {
           panel_switch.Location = location_in;
           panel_switch.Size = size_in;
       }

       /// <summary>
       /// Read-only views of the panel's position and height, reflecting the latest init or
       /// renew_size.
       /// </summary>
       public Point Location {
           get { return panel_switch.Location; }
       }
       public int Height
       {
           get { return panel_switch.Height; }
       }
       public void Hide()
       {
           panel_switch.Hide();
       }
       public void Show()
       {
           panel_switch.Show();
       }
       /// <summary>
       /// Releases the panel and each button; the object should not be used after this call.
       /// </summary>
       public void Dispose()
       {
           panel_switch.Dispose();
           button_ConfigMessage.Dispose();
           button_SafeFunction.Dispose();
           button_BankSet.Dispose();
           button_RegionSet.Dispose();
           button_UnsafeFunction.Dispose();

       }
       /// <summary>
       /// Each of the five click handlers sets its own button to light blue and the other four to
       /// light gray before raising its event. The highlight therefore shows the last page chosen,
       /// and subscribers run with the new colours already applied.
       /// </summary>
       private void button_ConfigMessage_Click(object sender, EventArgs e)
       {
           button_ConfigMessage.BackColor = Color.LightBlue;
           button_BankSet.BackColor = Color.LightGray;
           button_RegionSet.BackColor = Color.LightGray;
           button_SafeFunction.BackColor = Color.LightGray;
           button_UnsafeFunction.BackColor = Color.LightGray;

           OnConfigMessageSelect(new EventArgs());
       }
       private void button_SafeFunction_Click(object sender, EventArgs e)
       {
           button_ConfigMessage.BackColor = Color.LightGray;
           button_BankSet.BackColor = Color.LightGray;
           button_RegionSet.BackColor = Color.LightGray;
           button_SafeFunction.BackColor = Color.LightBlue;
           button_UnsafeFunction.BackColor = Color.LightGray;

           OnSafeFunctionSelect(new EventArgs());
       }
       /// <summary>
       /// Reached only while the bank button is enabled, that is when MAX_BANK_NUM was not 1 at
       /// init.
       /// </summary>
       private void button_BankSet_Click(object sender, EventArgs e)
       {

           button_ConfigMessage.BackColor = Color.LightGray;
           button_BankSet.BackColor = Color.LightBlue;
           button_RegionSet.BackColor = Color.LightGray;
           button_SafeFunction.BackColor = Color.LightGray;
           button_UnsafeFunction.BackColor = Color.LightGray;

           OnBankSetSelect(new EventArgs());
       }
       private void button_RegionSet_Click(object sender, EventArgs e)
       {

           button_ConfigMessage.BackColor = Color.LightGray;
           button_BankSet.BackColor = Color.LightGray;
           button_RegionSet.BackColor = Color.LightBlue;
           button_SafeFunction.BackColor = Color.LightGray;
           button_UnsafeFunction.BackColor = Color.LightGray;

           OnRegionSetSelect(new EventArgs());
       }
       private void button_UnsafeFunction_Click(object sender, EventArgs e)
       {
           button_ConfigMessage.BackColor = Color.LightGray;
           button_BankSet.BackColor = Color.LightGray;
           button_RegionSet.BackColor = Color.LightGray;
           button_SafeFunction.BackColor = Color.LightGray;
           button_UnsafeFunction.BackColor = Color.LightBlue;

           OnUnsafeFunctionSelect(new EventArgs());
       }
       //-----------------------------------------------------------
       public void set_language_chinese()
       {
           this.button_ConfigMessage.Text = ClassLibrary_language.language_chinese.配置信息;
           this.button_SafeFunction.Text = ClassLibrary_language.language_chinese.安全功能;
           this.button_BankSet.Text = ClassLibrary_language.language_chinese.BANK设定;
           this.button_RegionSet.Text = ClassLibrary_language.language_chinese.区域设定;
           this.button_UnsafeFunction.Text = ClassLibrary_language.language_chinese.非安全功能;
       }
       /// <summary>
       /// Sets the same five buttons from the English table. Button widths stay at 100 pixels
       /// whatever the caption length.
       /// </summary>
       public void set_language_english()
       {
           this.button_ConfigMessage.Text = ClassLibrary_language.language_english.配置信息;
           this.button_SafeFunction.Text = ClassLibrary_language.language_english.安全功能;
           this.button_BankSet.Text = ClassLibrary_language.language_english.BANK设定;
           this.button_RegionSet.Text = ClassLibrary_language.language_english.区域设定;
           this.button_UnsafeFunction.Text = ClassLibrary_language.language_english.非安全功能;
       }
    }

    /// <summary>
    /// Plain settings holder: each property reads and writes its field directly with no range or
    /// validity checks.
    /// </summary>
    class Class_ConfigMessage
    {

        private ClassLibrary_DRAWING.CoordinateType coordinate;
        private int grid_space;
        private bool all_point_display_flag;
        private bool bank_switch_display_flag;
        /// <summary>
        /// Candidate grid spacings; the constructor picks index 2, so GRID_SPACE starts at 500. The
        /// GRID_SPACE setter accepts any int, not only these four values.
        /// </summary>
        private int[] space_gird_items;
        public Class_ConfigMessage()
        {
            this.space_gird_items = new int[] { 100, 200, 500, 1000 };
            this.coordinate = ClassLibrary_DRAWING.CoordinateType.right_angle;
            this.grid_space = this.space_gird_items[2];
            // Defaults are right-angle coordinates, all-point display off and bank-switch display
            // on.
            this.all_point_display_flag = false;
            this.bank_switch_display_flag = true;
        }
        public ClassLibrary_DRAWING.CoordinateType COORDINATE { get { return this.coordinate; } set { this.coordinate = value; } }
        public int GRID_SPACE { get { return this.grid_space; } set { this.grid_space = value; } }
        public bool All_Point_Display_Flag { get { return this.all_point_display_flag; } set { this.all_point_display_flag = value; } }
        public bool Bank_Switch_Display_Flag { get { return this.bank_switch_display_flag; } set { this.bank_switch_display_flag = value; } }
    }


}
