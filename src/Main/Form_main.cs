using System;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_data_interface;
using ClassLibrary_File;
using ClassLibrary_GUI;
using ClassLibrary_Print;

namespace Main
{
    /// <summary>
    /// 主窗口: Class_GUI builds the menu, tool bar, status bar and work area on it; this form
    /// answers Class_GUI's events with the project (Class_LASERSCAN), Class_File and Class_print.
    /// </summary>
    public partial class Form_main : Form
    {
        private Class_GUI gui;
        /// <summary>
        /// 当前工程; null while no project is open.
        /// </summary>
        private Class_LASERSCAN laserscan;
        private Class_File file;
        /// <summary>
        /// One printer object for the whole run, so page and print setup apply to later prints.
        /// </summary>
        private Class_print print;

        public Form_main()
        {
            InitializeComponent();
            file = new Class_File();
            print = new Class_print();
            start_gui();
        }

        /// <summary>
        /// Builds the window's start state: menu, tool bar and status bar, no project.
        /// </summary>
        private void start_gui()
        {
            gui = new Class_GUI(this);
            gui.NewBuildLs += new EventHandler<EventArgs>(gui_NewBuildLs);
            gui.OpenFile += new EventHandler<EventArgs>(gui_OpenFile);
            gui.CloseProject += new EventHandler<EventArgs>(gui_CloseProject);
            gui.SaveFile += new EventHandler<EventArgs>(gui_SaveFile);
            gui.AnotherSaveFile += new EventHandler<EventArgs>(gui_AnotherSaveFile);
            gui.Print_Report += new EventHandler<EventArgs>(gui_Print_Report);
            gui.Print_Document += new EventHandler<EventArgs>(gui_Print_Document);
            gui.Page_Set += new EventHandler<EventArgs>(gui_Page_Set);
            gui.Print_Set += new EventHandler<EventArgs>(gui_Print_Set);
        }

        private void open_project(Class_LASERSCAN laserscan_in)
        {
            laserscan = laserscan_in;
            gui.init_main_windows_object(laserscan);
        }

        void gui_NewBuildLs(object sender, EventArgs e)
        {
            int lt = file.new_ls();
            if (lt >= 0)
                open_project(new Class_LASERSCAN((laserscan_type)lt));
        }

        void gui_OpenFile(object sender, EventArgs e)
        {
            Class_data_interface data = file.open_file();
            if (data != null)
                open_project(new Class_LASERSCAN(data));
        }

        /// <summary>
        /// Class_GUI has no way back to its start state, so its windows are closed and disposed
        /// and a new one is built.
        /// </summary>
        void gui_CloseProject(object sender, EventArgs e)
        {
            gui.close_windows();
            while (Controls.Count > 0)
                Controls[0].Dispose();
            laserscan = null;
            start_gui();
        }

        void gui_SaveFile(object sender, EventArgs e)
        {
            if (laserscan != null)
                file.save_file(laserscan.ToDataInterface());
        }

        void gui_AnotherSaveFile(object sender, EventArgs e)
        {
            if (laserscan != null)
                file.another_save_file(laserscan.ToDataInterface());
        }

        void gui_Print_Report(object sender, EventArgs e)
        {
            if (laserscan != null)
                print.print_report(laserscan.ToDataInterface(), gui.Draw_space);
        }

        void gui_Print_Document(object sender, EventArgs e)
        {
            if (laserscan != null)
                print.print_document(laserscan.ToDataInterface(), gui.Draw_space);
        }

        void gui_Page_Set(object sender, EventArgs e)
        {
            print.page_set();
        }

        void gui_Print_Set(object sender, EventArgs e)
        {
            print.print_set();
        }

        private void Form_main_FormClosed(object sender, FormClosedEventArgs e)
        {
            gui.close_windows();
        }
    }
}
