/*
 * Joins the main window to its helpers. The constructor makes the file, printer and device-link
 * objects once and subscribes to the link's events; start_gui then builds a Class_GUI and
 * subscribes to its menu and tool-bar events. Each GUI event goes to a handler here, which calls
 * Class_File, Class_print or Class_communication with a snapshot of the open project from
 * ToDataInterface. Results come back through the link's events and are shown through whatever gui
 * the field holds at that moment. Closing a project rebuilds the gui, while laserscan, com_status
 * and log_status carry state across the rebuild.
 */
using System;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_communication;
using ClassLibrary_data_interface;
using ClassLibrary_File;
using ClassLibrary_GUI;
using ClassLibrary_Print;

namespace Main
{
    /// <summary>
    /// 主窗口: Class_GUI builds the menu, tool bar, status bar and work area on it; this form
    /// answers Class_GUI's events with the project (Class_LASERSCAN), Class_File, Class_print and
    /// the device link (Class_communication).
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
        private Class_communication communication;
        /// <summary>
        /// The last port and log-in texts, shown again by a new Class_GUI.
        /// </summary>
        private string com_status, log_status;

        public Form_main()
        {
            // Runs before start_gui, because Class_GUI is built on this form.
            InitializeComponent();
            file = new Class_File();
            print = new Class_print();
            communication = new Class_communication();
            // Subscribed once here, not in start_gui, so rebuilding the gui adds no second set of
            // handlers. The handlers read the gui field when they run, so they always reach the
            // current gui.
            communication.COM_status_change += new EventHandler<Class_communication.COM_change_EventArgs>(communication_COM_status_change);
            communication.LOG_status_change += new EventHandler<Class_communication.LOG_change_EventArgs>(communication_LOG_status_change);
            communication.event_upload_data += new EventHandler<Class_communication.upload_data_EventArgs>(communication_event_upload_data);
            communication.event_monitor += new EventHandler<Class_communication.monitor_EventArgs>(communication_event_monitor);
            communication.event_measure_distance += new EventHandler<Class_communication.measure_distance_EventArgs>(communication_event_measure_distance);
            // Runs last, after communication exists, so the first gui starts with both statuses
            // null and shows no stored text.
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

            gui.open_com_event += new EventHandler<EventArgs>(gui_open_com_event);
            gui.log_in_event += new EventHandler<EventArgs>(gui_log_in_event);
            gui.log_out_event += new EventHandler<EventArgs>(gui_log_out_event);
            gui.set_password_event += new EventHandler<EventArgs>(gui_set_password_event);
            gui.miss_password_event += new EventHandler<EventArgs>(gui_miss_password_event);
            gui.machine_init_event += new EventHandler<EventArgs>(gui_machine_init_event);
            gui.download_event += new EventHandler<EventArgs>(gui_download_event);
            gui.upload_event += new EventHandler<EventArgs>(gui_upload_event);
            gui.monitor_start_event += new EventHandler<EventArgs>(gui_monitor_start_event);
            gui.monitor_stop_event += new EventHandler<EventArgs>(gui_monitor_stop_event);
            gui.measure_distance_start_event += new EventHandler<EventArgs>(gui_measure_distance_start_event);
            gui.measure_distance_stop_event += new EventHandler<EventArgs>(gui_measure_distance_stop_event);
            gui.auto_draw_region_event += new EventHandler<EventArgs>(gui_auto_draw_region_event);
            gui.auto_draw_region_over_event += new EventHandler<EventArgs>(gui_auto_draw_region_over_event);
            // After gui_CloseProject the new gui gets the last port and log-in texts again; on the
            // first build both are null and nothing is shown.
            if (com_status != null)
                gui.renew_com_status(com_status);
            if (log_status != null)
                gui.renew_log_status(log_status);
        }

        /// <summary>
        /// New, open and upload all come through here, so an upload replaces the open project in
        /// the same way as opening a file.
        /// </summary>
        private void open_project(Class_LASERSCAN laserscan_in)
        {
            laserscan = laserscan_in;
            gui.init_main_windows_object(laserscan);
        }

        void gui_NewBuildLs(object sender, EventArgs e)
        {
            // A negative value leaves the current project as it is; any other value is cast to
            // laserscan_type.
            int lt = file.new_ls();
            if (lt >= 0)
                open_project(new Class_LASERSCAN((laserscan_type)lt));
        }

        void gui_OpenFile(object sender, EventArgs e)
        {
            Class_data_interface data = file.open_file();
            // null leaves the current project open.
            if (data != null)
                open_project(new Class_LASERSCAN(data));
        }

        /// <summary>
        /// Class_GUI has no way back to its start state, so its windows are closed and disposed
        /// and a new one is built.
        /// </summary>
        void gui_CloseProject(object sender, EventArgs e)
        {
            // The gui's own windows are closed first; then every control on the form is disposed.
            gui.close_windows();
            // Disposing a control removes it from its parent's Controls, so index 0 always holds
            // the next control and Count falls to zero; a forward index loop would skip every
            // second control.
            while (Controls.Count > 0)
                Controls[0].Dispose();
            // Cleared before the new gui is built, so the null-checked handlers do nothing until a
            // project is opened.
            laserscan = null;
            start_gui();
        }

        void gui_SaveFile(object sender, EventArgs e)
        {
            // Save, Save As, print and download all send a fresh ToDataInterface snapshot, and
            // with no project they do nothing.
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
            // Gets the gui's current Draw_space with each call, so the printout uses the drawing
            // area of the gui built last.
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
            // Both setups act on the single print object, so their settings apply to every later
            // print.
            print.page_set();
        }

        void gui_Print_Set(object sender, EventArgs e)
        {
            print.print_set();
        }

        void gui_open_com_event(object sender, EventArgs e)
        {
            communication.open_com();
        }

        void gui_log_in_event(object sender, EventArgs e)
        {
            communication.log_in();
        }

        void gui_log_out_event(object sender, EventArgs e)
        {
            communication.log_out();
        }

        void gui_set_password_event(object sender, EventArgs e)
        {
            communication.set_password();
        }

        void gui_miss_password_event(object sender, EventArgs e)
        {
            communication.reset_password();
        }

        void gui_machine_init_event(object sender, EventArgs e)
        {
            communication.init_machine();
        }

        void gui_download_event(object sender, EventArgs e)
        {
            if (laserscan != null)
                communication.download_data(laserscan.ToDataInterface());
        }

        void gui_upload_event(object sender, EventArgs e)
        {
            // No project is needed; the result comes back through event_upload_data and opens as
            // the project.
            communication.upload_data();
        }

        void gui_monitor_start_event(object sender, EventArgs e)
        {
            communication.monitor_start(laserscan.ToDataInterface());
        }

        void gui_monitor_stop_event(object sender, EventArgs e)
        {
            communication.monitor_stop();
        }

        void gui_measure_distance_start_event(object sender, EventArgs e)
        {
            communication.start_measure_distance();
        }

        void gui_measure_distance_stop_event(object sender, EventArgs e)
        {
            communication.stop_measure_distance();
        }

        /// <summary>
        /// Auto-draw asks the inward distance, then measures; while the auto-draw dialog is open
        /// each measured outline becomes the current zone.
        /// </summary>
        void gui_auto_draw_region_event(object sender, EventArgs e)
        {
            // The inward distance is set before measuring starts, so the first measured outline
            // already uses it.
            laserscan.BankItems.set_auto_draw_space();
            communication.start_measure_distance();
        }

        void gui_auto_draw_region_over_event(object sender, EventArgs e)
        {
            // Measuring stops before the zone is finished.
            communication.stop_measure_distance();
            laserscan.BankItems.current_region_auto_draw_over();
        }

        void communication_COM_status_change(object sender, Class_communication.COM_change_EventArgs e)
        {
            // Stored before it is shown, so a gui rebuilt later shows the same text.
            com_status = e.COM_STATUS;
            gui.renew_com_status(com_status);
        }

        void communication_LOG_status_change(object sender, Class_communication.LOG_change_EventArgs e)
        {
            log_status = e.LOG_STATUS;
            gui.renew_log_status(log_status);
        }

        void communication_event_upload_data(object sender, Class_communication.upload_data_EventArgs e)
        {
            // Replaces any open project with the uploaded data, just as opening a file does.
            open_project(new Class_LASERSCAN(e.DATA));
        }

        /// <summary>
        /// Monitor and measure data come on the receive thread; they are handed to the UI thread.
        /// </summary>
        void communication_event_monitor(object sender, Class_communication.monitor_EventArgs e)
        {
            // BeginInvoke does not wait, so the receive thread keeps reading while the UI thread
            // draws the frame.
            BeginInvoke((MethodInvoker)delegate { gui.renew_monitor_data(e.MONITOR_REAL_REGION, e.MONITOR_DATA); });
        }

        void communication_event_measure_distance(object sender, Class_communication.measure_distance_EventArgs e)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                // The flag is read when the delegate runs on the UI thread. While auto-draw is on,
                // each outline is written into the current zone (with walls at 6000 mm and 100 mm
                // inward, the zone gets 5900); otherwise it only goes to the measure display.
                if (gui.auto_draw_start_flag)
                    laserscan.BankItems.current_region_auto_draw(e.measure_region);
                else
                    gui.renew_measure_data(e.measure_region);
            });
        }

        /// <summary>
        /// FormClosing, not FormClosed: under Mono, File ▸ Exit (Application.Exit) raises only
        /// FormClosing, and the device link's receive thread would keep the program alive.
        /// </summary>
        private void Form_main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The gui's windows are closed first, then the link is disposed, which ends its
            // receive thread.
            gui.close_windows();
            communication.Dispose();
        }
    }
}
