/*
 * Shows one numbered bank as three zones (protect, warn1, warn2), each with a check box for
 * whether the zone is displayed and a coloured picture box for choosing it as the zone being
 * edited. Clicking a picture box makes that zone the edited one, paints its panel MediumBlue,
 * clears the other two and raises ChangeSelectRegion with the bank number and a region index of 0,
 * 1 or 2. Clicking a check box updates that zone's display flag and raises ChangeDisplay. The
 * public methods change the same flags and colours from code without raising either event, and the
 * flag properties report the current state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    public partial class UserControl_bankselect : UserControl
    {
        //多播自定义事件
        public class ChangeSelectRegion_EventArgs : EventArgs
        {
            /// <summary>
            /// Both values are fixed at construction; the click handlers pass region 0 for protect,
            /// 1 for warn1 and 2 for warn2.
            /// </summary>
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
       
        public event EventHandler<ChangeSelectRegion_EventArgs> ChangeSelectRegion;
        public void OnChangeSelectRegion(ChangeSelectRegion_EventArgs e)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave it null; with no subscribers nothing happens.
            EventHandler<ChangeSelectRegion_EventArgs> handler = ChangeSelectRegion;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        //多播自定义事件
        public class ChangeDisplay_EventArgs : EventArgs
        {
            private int bank_num;
            private int region_num;
            /// <summary>
            /// Holds the zone's new display state, taken from its check box after the click.
            /// </summary>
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
        /// The click handlers and select_region keep at most one of the three edit flags true; the
        /// display flags follow the check boxes.
        /// </summary>
        private int bank_num;
        private bool protect_edit;
        private bool warn1_edit;
        private bool warn2_edit;
        private bool protect_dis;
        private bool warn1_dis;
        private bool warn2_dis;

        /// <summary>
        /// The display flags start true to match init(), which checks every box; bank 3, for
        /// example, gets the label "区域组3".
        /// </summary>
        public UserControl_bankselect(int bank_num_in)
        {
            InitializeComponent();

            bank_num = bank_num_in;
            protect_dis = true;
            warn1_dis = true;
            warn2_dis = true;

            protect_edit = false;
            panel_protect.BackColor = System.Drawing.Color.White;
            warn1_edit = false;
            panel_warn1.BackColor = System.Drawing.Color.White;
            warn2_edit = false;
            panel_warn2.BackColor = System.Drawing.Color.White;

            label_banknum.Text = "区域组" + bank_num.ToString();

            // These RGB values replace the designer colours, so warn2 shows cyan rather than
            // DeepSkyBlue.
            pictureBox_protect.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            pictureBox_warn1.BackColor = System.Drawing.Color.FromArgb(255, 255, 0);
            pictureBox_warn2.BackColor = System.Drawing.Color.FromArgb(0, 255, 255);

            // Must run after InitializeComponent because it sets the check boxes created there.
            init();
        }

        public void hide_warn2()
        {
            // Only the panel is hidden; warn2_dis and warn2_edit keep their values, so
            // WARN2_DISPLAY_FLAG can still report true.
            panel_warn2.Hide();
        }

        private void UserControl_bankselect_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Because protect_edit has just been set true, only the MediumBlue branch runs. Clicking
        /// an already selected zone raises the event again.
        /// </summary>
        private void pictureBox_protect_Click(object sender, EventArgs e)
        {
            protect_edit = true;
            warn1_edit = false;
            panel_warn1.BackColor = System.Drawing.Color.White;
            warn2_edit = false;
            panel_warn2.BackColor = System.Drawing.Color.White;
            if (protect_edit == true)
            {
                panel_protect.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                panel_protect.BackColor = System.Drawing.Color.White;
            }

            OnChangeSelectRegion(new ChangeSelectRegion_EventArgs(bank_num, 0));
        }

        private void pictureBox_warn1_Click(object sender, EventArgs e)
        {
            warn1_edit = true;
            protect_edit = false;
            panel_protect.BackColor = System.Drawing.Color.White;
            warn2_edit = false;
            panel_warn2.BackColor = System.Drawing.Color.White;
            if (warn1_edit == true)
            {
                panel_warn1.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                panel_warn1.BackColor = System.Drawing.Color.White;
            }

            OnChangeSelectRegion(new ChangeSelectRegion_EventArgs(bank_num, 1));
        }

        private void pictureBox_warn2_Click(object sender, EventArgs e)
        {
            warn2_edit = true;
            protect_edit = false;
            panel_protect.BackColor = System.Drawing.Color.White;
            warn1_edit = false;
            panel_warn1.BackColor = System.Drawing.Color.White;
            if (warn2_edit == true)
            {
                panel_warn2.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                panel_warn2.BackColor = System.Drawing.Color.White;
            }

            OnChangeSelectRegion(new ChangeSelectRegion_EventArgs(bank_num, 2));
        }

        private void checkBox_protect_Click(object sender, EventArgs e)
        {
            // When Click is raised, Checked already holds the toggled state.
            if (checkBox_protect.Checked == true)
            {
                protect_dis = true;
                if (pictureBox_protect.Enabled == false)
                {
                    pictureBox_protect.Enabled = true;
                }
            }
            else
            {
                protect_dis = false;
                // The picture box is disabled only when this zone was the one being edited, so an
                // unchecked zone that was not selected can still be clicked and selected.
                // Re-checking re-enables it.
                if (protect_edit == true)
                {
                    protect_edit = false;  
                    panel_protect.BackColor = System.Drawing.Color.White;
                    pictureBox_protect.Enabled = false;
                }
            }

            //通知
            OnChangeDisplay(new ChangeDisplay_EventArgs(bank_num, 0, protect_dis));
        }

        /// <summary>
        /// Same steps as checkBox_protect_Click, for region 1.
        /// </summary>
        private void checkBox_warn1_Click(object sender, EventArgs e)
        {
            if (checkBox_warn1.Checked == true)
            {
                warn1_dis = true;
                if (pictureBox_warn1.Enabled == false)
                {
                    pictureBox_warn1.Enabled = true;
                }
            }
            else
            {
                warn1_dis = false;
                if (warn1_edit == true)
                {
                    warn1_edit = false;
                    panel_warn1.BackColor = System.Drawing.Color.White;
                    pictureBox_warn1.Enabled = false;
                }
            }

            //通知
            OnChangeDisplay(new ChangeDisplay_EventArgs(bank_num, 1, warn1_dis));
        }

        /// <summary>
        /// Same steps as checkBox_protect_Click, for region 2.
        /// </summary>
        private void checkBox_warn2_Click(object sender, EventArgs e)
        {
            if (checkBox_warn2.Checked == true)
            {
                warn2_dis = true;
                if (pictureBox_warn2.Enabled == false)
                {
                    pictureBox_warn2.Enabled = true;
                }
            }
            else
            {
                warn2_dis = false;
                if (warn2_edit == true)
                {
                    warn2_edit = false;
                    panel_warn2.BackColor = System.Drawing.Color.White;
                    pictureBox_warn2.Enabled = false;
                }
            }

            //通知
            OnChangeDisplay(new ChangeDisplay_EventArgs(bank_num, 2, warn2_dis));
        }

        public int NUM
        {
            get { return bank_num; }
        }

        /// <summary>
        /// The edit and display flags can be read by a parent without subscribing to the events.
        /// </summary>
        public bool PROTECT_EDIT_FLAG
        {
            get { return protect_edit; }
        }
        public bool WARN1_EDIT_FLAG
        {
            get { return warn1_edit; }
        }
        public bool WARN2_EDIT_FLAG
        {
            get { return warn2_edit; }
        }
        public bool PROTECT_DISPLAY_FLAG
        {
            get { return protect_dis; }
        }
        public bool WARN1_DISPLAY_FLAG
        {
            get { return warn1_dis; }
        }
        public bool WARN2_DISPLAY_FLAG
        {
            get { return warn2_dis; }
        }

        //公共メソッド

        //全部非編集に
        public void all_not_edit()
        {
            // Clears the selection and its highlight without raising ChangeSelectRegion; the
            // enabled state of the picture boxes is left unchanged.
            protect_edit = false;
            warn1_edit = false;
            warn2_edit = false;
            panel_protect.BackColor = System.Drawing.Color.White;
            panel_warn1.BackColor = System.Drawing.Color.White;
            panel_warn2.BackColor = System.Drawing.Color.White;
        }

        //全部非表示に
        public void all_not_display()
        {
            // A hidden zone is no longer the one being edited.
            all_not_edit();
            // Setting Checked from code does not raise Click, so no ChangeDisplay event is sent
            // and the picture boxes keep their enabled state.
            checkBox_protect.Checked = false;
            protect_dis = false;
            checkBox_warn1.Checked = false;
            warn1_dis = false;
            checkBox_warn2.Checked = false;
            warn2_dis = false;

            panel_protect.BackColor = System.Drawing.Color.White;
            panel_warn1.BackColor = System.Drawing.Color.White;
            panel_warn2.BackColor = System.Drawing.Color.White;
        }

        //すべて表示に
        public void all_display()
        {
            // Edit flags and panel colours are left as they are, so a zone that was being edited
            // stays selected.
            checkBox_protect.Checked = true;
            protect_dis = true;
            checkBox_warn1.Checked = true;
            warn1_dis = true;
            checkBox_warn2.Checked = true;
            warn2_dis = true;
        }

        //表示領域を指定
        public void set_display(bool protect_display_flag, bool warn1_display_flag, bool warn2_display_flag)
        {
            // Any selection is dropped first; set_display(true, false, true), for example, leaves
            // protect and warn2 checked, warn1 unchecked and no zone being edited.
            all_not_edit();

            checkBox_protect.Checked = protect_display_flag;
            protect_dis = protect_display_flag;
            checkBox_warn1.Checked = warn1_display_flag;
            warn1_dis = warn1_display_flag;
            checkBox_warn2.Checked = warn2_display_flag;
            warn2_dis = warn2_display_flag;
        }

        //インスタンス初回作成時メソッド
        public void init()
        {
            // Only the boxes are set here; the matching display flags are set in the constructor.
            checkBox_protect.Checked = true;
            checkBox_warn1.Checked = true;
            checkBox_warn2.Checked = true;
        }

        //領域選択が変わった時の処理
        public void select_region(int region_num_in)
        {
            // Sets the same state as a picture box click but raises no event. The display flag is
            // not checked, so a hidden zone can be selected. For a value outside 0 to 2 no case
            // matches, and the flags keep their previous values.
            switch (region_num_in)
            {
                case 0://PROTECT
                    protect_edit = true;
                    warn1_edit = false;
                    warn2_edit = false;
                    break;
                case 1://WARN1
                    protect_edit = false;
                    warn1_edit = true;
                    warn2_edit = false;
                    break;
                case 2://WARN2
                    protect_edit = false;
                    warn1_edit = false;
                    warn2_edit = true;
                    break;
            }

            // Panels are repainted from the flags rather than from the argument. For example,
            // select_region(1) turns warn1 MediumBlue and the other two white, while
            // select_region(5) only repaints the current state.
            if (protect_edit == true)
            {
                panel_protect.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                panel_protect.BackColor = System.Drawing.Color.White;
            }
            if (warn1_edit == true)
            {
                panel_warn1.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                panel_warn1.BackColor = System.Drawing.Color.White;
            }
            if (warn2_edit == true)
            {
                panel_warn2.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                panel_warn2.BackColor = System.Drawing.Color.White;
            }

        }

        private void UserControl_bankselect_Paint(object sender, PaintEventArgs e)
        {
        }

        private void label_banknum_Click(object sender, EventArgs e)
        {

        }
    }
}
