/*
 * Builds a WinForms page that shows the project name, responsible person and note held by a
 * laser-scan object, and lets the user edit them; it also has hidden rows for software version and
 * machine type. The constructor only creates the controls. init must run next: it places the
 * controls, applies the length limits from the parameter object, loads the current values and
 * hooks TextChanged handlers that write each edit straight back to the laser-scan object.
 * renew_size, Hide and Show act on the panel, and Dispose releases it with its controls. The two
 * language methods rewrite label texts using the limits stored by init, so they belong after init.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    class Class_PageConfigMessage
    {
        /// <summary>
        /// Stays null until init assigns it; init and all three TextChanged handlers dereference
        /// it, so none of them may run before init gets a non-null object.
        /// </summary>
        ClassLibrary_common.Class_LASERSCAN laserscan = null;

        Panel panel_ConfigMessage;
        Label label_ProjectName;
        TextBox textbox_ProjectName;
        Label label_ProjectNameLength;
        Label label_ResponsePerson;
        TextBox textbox_ResponsePerson;
        Label label_ResponsePersonLength;
        Label label_Note;
        TextBox textbox_Note;
        Label label_NoteLength;
        Label label_MachineSoftVersion;
        Label label_MachineSoftVersionContent;
        Label label_MachineType;
        Label label_MachineTypeContent;

        /// <summary>
        /// Copied from the parameter object in init and reused by both language methods. They stay
        /// 0 until init runs, so a language call before init would show a limit of 0.
        /// </summary>
        int length_project_name;
        int length_user_name;
        int length_note;

        public Class_PageConfigMessage()
        {
            panel_ConfigMessage = new Panel();

            panel_ConfigMessage = new Panel();
            label_ProjectName = new Label();
            textbox_ProjectName = new TextBox();
            label_ProjectNameLength = new Label();
            label_ResponsePerson = new Label();
            textbox_ResponsePerson = new TextBox();
            label_ResponsePersonLength = new Label();
            label_Note = new Label();
            textbox_Note = new TextBox();
            label_NoteLength = new Label();
            label_MachineSoftVersion = new Label();
            label_MachineSoftVersionContent = new Label();
            label_MachineType = new Label();
            label_MachineTypeContent = new Label();
        }

        /// <summary>
        /// Both ls_parameter_in and laserscan_in are dereferenced without checks, so neither may be
        /// null. parent_in becomes the panel's parent, so the page appears inside it.
        /// </summary>
        public void init(
            Panel parent_in
            , Point location_in
            , Size size_in
            , ClassLibrary_parameter.Class_parameter ls_parameter_in
            , ClassLibrary_common.Class_LASERSCAN laserscan_in
            )
        {
            laserscan = laserscan_in;

            panel_ConfigMessage.Parent = parent_in;
            panel_ConfigMessage.Location = location_in;
            panel_ConfigMessage.Size = size_in;

            // The layout puts captions at x=60 and text boxes at x=180. Rows start at y=24, 94,
            // 164, 270 and 304, and each limit label sits 14 pixels under its caption.
            label_ProjectName.Parent = panel_ConfigMessage;
            label_ProjectName.Text = "项目名称：";
            label_ProjectName.Location = new Point(60, 24);
            label_ProjectName.Height = 12;
            label_ProjectName.Width = 65;
            // With AutoSize on, the label sizes itself to its text, so its final size follows the
            // caption rather than the Width and Height set above.
            label_ProjectName.AutoSize = true;

            label_ProjectNameLength.Parent = panel_ConfigMessage;
            // This placeholder is replaced in init once the real limit is known.
            label_ProjectNameLength.Text = "最多n个文字";
            label_ProjectNameLength.Location = new Point(60, 38);
            label_ProjectNameLength.Height = 12;
            label_ProjectNameLength.AutoSize = true;

            textbox_ProjectName.Parent = panel_ConfigMessage;
            textbox_ProjectName.Location = new Point(180, 24);
            textbox_ProjectName.Width = 179;
            // A single-line TextBox keeps a font-based height, so this Height may not hold; the
            // other two boxes are multiline so that their heights apply.
            textbox_ProjectName.Height = 21;



            label_ResponsePerson.Parent = panel_ConfigMessage;
            label_ResponsePerson.Text = "负责人：";
            label_ResponsePerson.Location = new Point(60, 94);
            label_ResponsePerson.Height = 12;
            label_ResponsePerson.Width = 53;
            label_ResponsePerson.AutoSize = true;

            label_ResponsePersonLength.Parent = panel_ConfigMessage;
            label_ResponsePersonLength.Text = "最多n个文字";
            label_ResponsePersonLength.Location = new Point(60, 108);
            label_ResponsePersonLength.Height = 12;
            label_ResponsePersonLength.AutoSize = true;

            textbox_ResponsePerson.Parent = panel_ConfigMessage;
            textbox_ResponsePerson.Location = new Point(180, 94);
            textbox_ResponsePerson.Width = 181;
            textbox_ResponsePerson.Height = 37;
            textbox_ResponsePerson.Multiline = true;


            label_Note.Parent = panel_ConfigMessage;
            label_Note.Text = "备注：";
            label_Note.Location = new Point(60, 164);
            label_Note.Height = 12;
            label_Note.Width = 41;
            label_Note.AutoSize = true;

            label_NoteLength.Parent = panel_ConfigMessage;
            label_NoteLength.Text = "最多n个文字";
            label_NoteLength.Location = new Point(60, 178);
            label_NoteLength.Height = 12;
            label_NoteLength.AutoSize = true;

            textbox_Note.Parent = panel_ConfigMessage;
            textbox_Note.Location = new Point(180, 164);
            textbox_Note.Width = 181;
            textbox_Note.Height = 58;
            textbox_Note.Multiline = true;


            label_MachineSoftVersion.Parent = panel_ConfigMessage;
            label_MachineSoftVersion.Text = "软件版本：";
            label_MachineSoftVersion.Location = new Point(60, 270);
            label_MachineSoftVersion.Height = 12;
            label_MachineSoftVersion.Width = 65;
            label_MachineSoftVersion.AutoSize = true;
            // The version and machine-type rows are filled in later in init but stay hidden;
            // nothing in this class shows them.
            label_MachineSoftVersion.Hide();

            label_MachineSoftVersionContent.Parent = panel_ConfigMessage;
            label_MachineSoftVersionContent.Text = "";
            label_MachineSoftVersionContent.Location = new Point(180, 270);
            label_MachineSoftVersionContent.Height = 12;
            label_MachineSoftVersionContent.AutoSize = true;
            label_MachineSoftVersionContent.Hide();
            

            label_MachineType.Parent = panel_ConfigMessage;
            label_MachineType.Text = "机器型号：";
            label_MachineType.Location = new Point(60, 304);
            label_MachineType.Height = 12;
            label_MachineType.Width = 65;
            label_MachineType.AutoSize = true;
            label_MachineType.Hide();

            label_MachineTypeContent.Parent = panel_ConfigMessage;
            label_MachineTypeContent.Text = "";
            label_MachineTypeContent.Location = new Point(180, 304);
            label_MachineTypeContent.Height = 12;
            label_MachineTypeContent.AutoSize = true;
            label_MachineTypeContent.Hide();




            // MaxLength caps only what the user types or pastes. The value loaded into Text just
            // below is not cut to this length. With a limit of 20, the label reads "(最多20个文字)".
            textbox_ProjectName.MaxLength = ls_parameter_in.Length_Project_Name;
            length_project_name = ls_parameter_in.Length_Project_Name;
            label_ProjectNameLength.Text = "(最多" + length_project_name.ToString() + "个文字)";
            // Text is loaded before the TextChanged handlers are attached, so filling the box does
            // not call set_project_name with the value it just read.
            textbox_ProjectName.Text = laserscan.get_project_name();

            textbox_ResponsePerson.MaxLength = ls_parameter_in.Length_User_Name;
            length_user_name = ls_parameter_in.Length_User_Name;
            label_ResponsePersonLength.Text = "(最多" + length_user_name.ToString() + "个文字)";
            textbox_ResponsePerson.Text = laserscan.get_USERNAME();

            textbox_Note.MaxLength = ls_parameter_in.Length_Note;
            length_note = ls_parameter_in.Length_Note;
            label_NoteLength.Text = "(最多" + length_note.ToString() + "个文字)";
            textbox_Note.Text = laserscan.get_NOTE();

            label_MachineSoftVersionContent.Text = laserscan.VERSION_YEAR.ToString() + "." + laserscan.VERSION_MAIN.ToString() + "." + laserscan.VERSION_MINOR.ToString() + "." + laserscan.VERSION_EDIT.ToString();

            // Prefixes the type number with "LSB", so a type of 3 shows as "LSB3".
            label_MachineTypeContent.Text = "LSB" + laserscan.LASERSCAN_TYPE.ToString();

            // Handlers are attached only after every box is filled, so from here on only later
            // changes to the text reach the laser-scan object.
            textbox_ProjectName.TextChanged += textbox_ProjectName_TextChanged;

            textbox_ResponsePerson.TextChanged += textbox_ResponsePerson_TextChanged;

            textbox_Note.TextChanged += textbox_Note_TextChanged;
        }

        /// <summary>
        /// Only the panel moves and resizes. The child controls keep their fixed offsets inside it
        /// and do not reflow.
        /// </summary>
        public void renew_size(
            Point location_in
            , Size size_in
            )
        {
            panel_ConfigMessage.Location = location_in;
            panel_ConfigMessage.Size = size_in;
        }

        public void Hide()
        {
            panel_ConfigMessage.Hide();
        }

        public void Show()
        {
            panel_ConfigMessage.Show();
        }

        /// <summary>
        /// Releases the panel and each control it holds. After this call the page must not be
        /// shown, resized or relabelled, since every method touches these controls.
        /// </summary>
        public void Dispose()
        {
            panel_ConfigMessage.Dispose();
            label_ProjectName.Dispose();
            textbox_ProjectName.Dispose();
            label_ProjectNameLength.Dispose();
            label_ResponsePerson.Dispose();
            textbox_ResponsePerson.Dispose();
            label_ResponsePersonLength.Dispose();
            label_Note.Dispose();
            textbox_Note.Dispose();
            label_NoteLength.Dispose();
            label_MachineSoftVersion.Dispose();
            label_MachineSoftVersionContent.Dispose();
            label_MachineType.Dispose();
            label_MachineTypeContent.Dispose();
        }

        /// <summary>
        /// Runs on every change, so each keystroke sends the whole current text to the laser-scan
        /// object. Nothing here trims or validates it; only MaxLength bounds what the user can
        /// type.
        /// </summary>
        private void textbox_ProjectName_TextChanged(object sender, EventArgs e)
        {
            laserscan.set_project_name(textbox_ProjectName.Text);
        }

        /// <summary>
        /// Works the same way for the responsible person: each change passes the full box text to
        /// set_USERNAME.
        /// </summary>
        private void textbox_ResponsePerson_TextChanged(object sender, EventArgs e)
        {
            laserscan.set_USERNAME(textbox_ResponsePerson.Text);
        }

        /// <summary>
        /// Works the same way for the note: each change passes the full, possibly multiline, text
        /// to set_NOTE.
        /// </summary>
        private void textbox_Note_TextChanged(object sender, EventArgs e)
        {
            laserscan.set_NOTE(textbox_Note.Text);
        }

        /// <summary>
        /// Captions use the Chinese strings as they are, adding no colon. The limit text joins the
        /// pieces without spaces, so a limit of 20 becomes "(" + 最多 + "20" + 个文字 + ")".
        /// </summary>
        public void set_language_chinese()
        {
            label_ProjectName.Text = ClassLibrary_language.language_chinese.项目名称;
            label_ProjectNameLength.Text = "(" + ClassLibrary_language.language_chinese.最多 + length_project_name.ToString() + ClassLibrary_language.language_chinese.个文字 + ")";

            label_ResponsePerson.Text = ClassLibrary_language.language_chinese.负责人;
            label_ResponsePersonLength.Text = "(" + ClassLibrary_language.language_chinese.最多 + length_user_name.ToString() + ClassLibrary_language.language_chinese.个文字 + ")";

            label_Note.Text = ClassLibrary_language.language_chinese.备注;
            label_NoteLength.Text = "(" + ClassLibrary_language.language_chinese.最多 + length_note.ToString() + ClassLibrary_language.language_chinese.个文字 + ")";

            label_MachineSoftVersion.Text = ClassLibrary_language.language_chinese.软件版本;
            label_MachineType.Text = ClassLibrary_language.language_chinese.机器型号;
        }

        /// <summary>
        /// Unlike the Chinese variant, this adds ":" after each caption and spaces around the
        /// number. A limit of 20 becomes "(" + 最多 + " 20 " + 个文字 + ")". The hidden version and type
        /// captions are relabelled too.
        /// </summary>
        public void set_language_english()
        {
            label_ProjectName.Text = ClassLibrary_language.language_english.项目名称 + ":";
            label_ProjectNameLength.Text = "(" + ClassLibrary_language.language_english.最多 + " " + length_project_name.ToString() + " " + ClassLibrary_language.language_english.个文字 + ")";

            label_ResponsePerson.Text = ClassLibrary_language.language_english.负责人 + ":";
            label_ResponsePersonLength.Text = "(" + ClassLibrary_language.language_english.最多 + " " +length_user_name.ToString() + " " + ClassLibrary_language.language_english.个文字 + ")";

            label_Note.Text = ClassLibrary_language.language_english.备注 + ":";
            label_NoteLength.Text = "(" + ClassLibrary_language.language_english.最多 + " " + length_note.ToString() + " " + ClassLibrary_language.language_english.个文字 + ")";

            label_MachineSoftVersion.Text = ClassLibrary_language.language_english.软件版本 + ":";
            label_MachineType.Text = ClassLibrary_language.language_english.机器型号 + ":";
        }
    }
}
