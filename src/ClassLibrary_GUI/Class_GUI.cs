/*
 * Builds the main window's menu bar, toolbar and status strip, and turns their clicks into either
 * public events for the hosting form or direct calls on a command handler and a work-area object.
 * The constructor only lays out the bars and hooks the handlers. init_main_windows_object must run
 * with a scanner object before the drawing, view and monitor commands can work, because it creates
 * the work area, the command handler and the dialogs they call. After init, updates flow the other
 * way: the command handler, the work area and the scanner's bank items raise events that this
 * class forwards to the status strip or re-raises to the host. One Class_ConfigMessage instance is
 * shared by the menu strip, the work area and the view handlers, so grid spacing, coordinate mode
 * and display flags are kept in one place.
 */
using ClassLibrary_common;
using ClassLibrary_DRAWING;
using ClassLibrary_parameter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace ClassLibrary_GUI
{
    //メニューバーの制御周り

    public class Class_GUI
    {
        #region class内変数
        /// <summary>
        /// Scanner object supplied by init_main_windows_object. Its BankItems feed the status strip
        /// and give max_bank_num. It stays null until the first init.
        /// </summary>
        private ClassLibrary_common.Class_LASERSCAN laserscan;

        /// <summary>
        /// Single settings holder. The menu strip gets it in the constructor, and WorkRegion gets
        /// the same instance on each init, so a flag stored here is the value every part reads
        /// back.
        /// </summary>
        private Class_ConfigMessage config_message;

        /// <summary>
        /// Created once in the constructor and passed to every new WorkRegion, so repeated init
        /// calls keep the same parameter object.
        /// </summary>
        private ClassLibrary_parameter.Class_parameter ls_parameter;

        /// <summary>
        /// Host window. The menu strip, toolbar, status strip and work area are all placed on it,
        /// and its client size drives their layout.
        /// </summary>
        private System.Windows.Forms.Form form_main;

        private Class_menu_strip menu_strip_items;

        private Class_ToolStrip tool_strip_items;

        /// <summary>
        /// Created in the constructor and kept across inits, so status text can be set before any
        /// scanner is bound.
        /// </summary>
        private Class_StatusStrip status_strip;

        /// <summary>
        /// Null until init_main_windows_object runs. Several handlers and close_windows test it to
        /// tell whether init has happened.
        /// </summary>
        private Class_WorkRegion WorkRegion;

        /// <summary>
        /// Receives the drawing, clipboard, view and measuring commands. It is replaced with a new
        /// instance on every init, built from the scanner passed in.
        /// </summary>
        private Class_command_detect command_detect;

        /// <summary>
        /// Modal dialog whose Change_Draw_Direction event passes an angle on to command_detect.
        /// </summary>
        Form_draw_plane_rotate form_draw_direction;

        List<string> near_open_document;

        /// <summary>
        /// Modal dialog shown for the whole length of an automatic draw. It is recreated on each
        /// init.
        /// </summary>
        private Form_auto_draw from_auto_draw;

        /// <summary>
        /// True only while the auto-draw dialog is open, from just before auto_draw_region_event is
        /// raised until just after auto_draw_region_over_event is raised. This lets outside code
        /// tell that an automatic draw is in progress.
        /// </summary>
        public bool auto_draw_start_flag;

        /// <summary>
        /// Copied from the scanner's BankItems on each init.
        /// </summary>
        private int max_bank_num;

        #endregion





        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Class_GUI(System.Windows.Forms.Form f)
        {
            // The settings holder must exist before the menu strip, which receives it in its
            // constructor.
            config_message = new Class_ConfigMessage();
            ls_parameter = new ClassLibrary_parameter.Class_parameter();

            form_main = f;
            // Wheel input is attached here, but form_main_MouseWheel drops it until init creates
            // command_detect.
            form_main.MouseWheel += new MouseEventHandler(form_main_MouseWheel);

            menu_strip_items = new Class_menu_strip(config_message);
            tool_strip_items = new Class_ToolStrip();
            // The status strip takes the bottom 22 pixels of the client area; with a client height
            // of 600 it starts at y = 578. init and form_main_SizeChanged recompute the same
            // rectangle.
            status_strip = new Class_StatusStrip(f,
                                        new Point(0, f.ClientSize.Height - 22),
                                        new Size(f.ClientSize.Width, 22));


            // The menu strip takes the top 25 pixels. The toolbar goes right below it at y = 25,
            // which is why the work area later starts at y = 50.
            menu_strip_items.menuStrip.Location = new System.Drawing.Point(0, 0);
            menu_strip_items.menuStrip.Name = "menuStrip1";
            menu_strip_items.menuStrip.Size = new System.Drawing.Size(form_main.Width, 25);
            menu_strip_items.menuStrip.TabIndex = 0;
            menu_strip_items.menuStrip.Text = "menuStrip1";
            // Setting Parent adds the strip to the form's controls so it appears on the main
            // window.
            menu_strip_items.menuStrip.Parent = this.form_main;

            //2.0化を行いました
            menu_strip_items.新建NCtrlNToolStripMenuItem.Click += new EventHandler(新建NCtrlNToolStripMenuItem_Click);
            // File items only raise public events; the host form does the actual creating,
            // opening, closing or saving.
            menu_strip_items.打开OCtrlOToolStripMenuItem.Click += new EventHandler(打开OCtrlOToolStripMenuItem_Click);
            menu_strip_items.关闭CToolStripMenuItem.Click += new EventHandler(关闭CToolStripMenuItem_Click);
            menu_strip_items.保存SCtrlSToolStripMenuItem.Click += new EventHandler(保存SCtrlSToolStripMenuItem_Click);
            menu_strip_items.另存为ToolStripMenuItem.Click += new EventHandler(另存为ToolStripMenuItem_Click);
            menu_strip_items.退出XToolStripMenuItem.Click += new EventHandler(退出XToolStripMenuItem_Click);


            // Edit items call command_detect directly, and it exists only after init. The page
            // handlers also disable the edit menu on every page except region setting.
            menu_strip_items.编辑EToolStripMenuItem.MouseEnter += new EventHandler(编辑EToolStripMenuItem_MouseEnter);
            menu_strip_items.区域复制CCtrlCToolStripMenuItem.Click += new EventHandler(区域复制CCtrlCToolStripMenuItem_Click);
            menu_strip_items.区域粘贴PCtrlVToolStripMenuItem.Click += new EventHandler(区域粘贴PCtrlVToolStripMenuItem_Click);
            menu_strip_items.左右反转并粘贴区域YToolStripMenuItem.Click += new EventHandler(左右反转并粘贴区域YToolStripMenuItem_Click);
            menu_strip_items.区域缩放SToolStripMenuItem.Click += new EventHandler(区域缩放SToolStripMenuItem_Click);
            menu_strip_items.bANK复制ToolStripMenuItem.Click += new EventHandler(bANK复制ToolStripMenuItem_Click);
            menu_strip_items.toolStripMenuItem4.Click += new EventHandler(toolStripMenuItem4_Click);
            menu_strip_items.全区域旋转ToolStripMenuItem.Click += new EventHandler(全区域旋转ToolStripMenuItem_Click);
            menu_strip_items.全区域移动DToolStripMenuItem.Click += new EventHandler(全区域移动DToolStripMenuItem_Click);
            menu_strip_items.自动绘图ToolStripMenuItem.Click += new EventHandler(自动绘图ToolStripMenuItem_Click);


            // View items: zoom and fit go to command_detect, the direction item opens a dialog,
            // and the grid, coordinate and flag items store the value in config_message before
            // pushing it to the other parts.
            menu_strip_items.显示VToolStripMenuItem.MouseEnter += new EventHandler(显示VToolStripMenuItem_MouseEnter);
            menu_strip_items.放大ToolStripMenuItem.Click += new EventHandler(放大ToolStripMenuItem_Click);
            menu_strip_items.缩小ToolStripMenuItem.Click += new EventHandler(缩小ToolStripMenuItem_Click);
            menu_strip_items.整体显示FToolStripMenuItem.Click += new EventHandler(整体显示FToolStripMenuItem_Click);
            menu_strip_items.调整绘图方向ToolStripMenuItem.Click += new EventHandler(调整绘图方向ToolStripMenuItem_Click);

            menu_strip_items.显示ToolStripMenuItem.Click += new EventHandler(显示ToolStripMenuItem_Click);
            menu_strip_items.mmToolStripMenuItem.Click += new EventHandler(mmToolStripMenuItem_Click); //格子密度切换1
            menu_strip_items.mmToolStripMenuItem1.Click += new EventHandler(mmToolStripMenuItem1_Click); //格子密度切换2
            menu_strip_items.mmToolStripMenuItem2.Click += new EventHandler(mmToolStripMenuItem2_Click);
            menu_strip_items.mmToolStripMenuItem3.Click += new EventHandler(mmToolStripMenuItem3_Click);
            menu_strip_items.直角坐标ToolStripMenuItem.Click += new EventHandler(直角坐标ToolStripMenuItem_Click);
            menu_strip_items.极坐标PToolStripMenuItem.Click += new EventHandler(极坐标PToolStripMenuItem_Click);
            // Start, pause and clear of distance measuring go to command_detect. The start and
            // stop notifications come back as command_detect events, which this class re-raises.
            menu_strip_items.开始ToolStripMenuItem.Click += new EventHandler(开始ToolStripMenuItem_Click);
            menu_strip_items.暂停ToolStripMenuItem.Click += new EventHandler(暂停ToolStripMenuItem_Click);
            menu_strip_items.清除CToolStripMenuItem.Click += new EventHandler(清除CToolStripMenuItem_Click);


            menu_strip_items.整体点ToolStripMenuItem.Click += new EventHandler(整体点ToolStripMenuItem_Click);
            menu_strip_items.bANK选择栏ToolStripMenuItem.Click += new EventHandler(bANK选择栏ToolStripMenuItem_Click); 



            // The port, upload, download, machine-init and account items have no logic of their
            // own here; each one only raises a public event for the host.
            menu_strip_items.toolStripComboBox1.Click += new EventHandler(toolStripComboBox1_Click);

            menu_strip_items.上传ToolStripMenuItem.Click += new EventHandler(上传ToolStripMenuItem_Click);
            menu_strip_items.下载ToolStripMenuItem.Click += new EventHandler(下载ToolStripMenuItem_Click);

            menu_strip_items.初始化IToolStripMenuItem.Click += new EventHandler(初始化IToolStripMenuItem_Click);

            menu_strip_items.登录ToolStripMenuItem.Click += new EventHandler(登录ToolStripMenuItem_Click);
            menu_strip_items.退出ToolStripMenuItem.Click += new EventHandler(退出ToolStripMenuItem_Click);
            menu_strip_items.设置密码ToolStripMenuItem.Click += new EventHandler(设置密码ToolStripMenuItem_Click);
            menu_strip_items.忘记密码FToolStripMenuItem.Click += new EventHandler(忘记密码FToolStripMenuItem_Click);


            menu_strip_items.设定模式CToolStripMenuItem.Click += new EventHandler(设定模式CToolStripMenuItem_Click);
            menu_strip_items.监视模式MToolStripMenuItem.Click += new EventHandler(监视模式MToolStripMenuItem_Click);

            menu_strip_items.汉语ToolStripMenuItem.Click += new EventHandler(汉语ToolStripMenuItem_Click);
            menu_strip_items.eNGLISHToolStripMenuItem.Click += new EventHandler(eNGLISHToolStripMenuItem_Click);

            menu_strip_items.用户手册ToolStripMenuItem.Click += new EventHandler(用户手册ToolStripMenuItem_Click);
            menu_strip_items.版本AToolStripMenuItem.Click += new EventHandler(版本AToolStripMenuItem_Click);


            //2.0化を行いました

            form_version = new Form_version();

            // The toolbar sits under the menu strip at y = 25, 331 pixels wide.
            this.tool_strip_items.toolStrip.Parent = this.form_main;
            this.tool_strip_items.toolStrip.Location = new System.Drawing.Point(0, 25);
            this.tool_strip_items.toolStrip.Name = "toolStrip1";
            this.tool_strip_items.toolStrip.Size = new System.Drawing.Size(331, 25);
            this.tool_strip_items.toolStrip.TabIndex = 1;
            this.tool_strip_items.toolStrip.Text = "toolStrip1";

            //2.0化を行いました
            tool_strip_items.toolStripButton_new_file.Click += new EventHandler(toolStripButton_new_file_Click);
            // Each button maps to one public event. Log-on, log-out, download and upload reuse the
            // same events that the matching menu items raise.
            tool_strip_items.toolStripButton_open_file.Click += new EventHandler(toolStripButton_open_file_Click);
            tool_strip_items.toolStripButton_save_file.Click += new EventHandler(toolStripButton_save_file_Click);
            tool_strip_items.toolStripButton_report_file.Click += new EventHandler(toolStripButton_report_file_Click);
            tool_strip_items.toolStripButton_page_setup.Click += new EventHandler(toolStripButton_page_setup_Click);
            tool_strip_items.toolStripButton_print_setup.Click += new EventHandler(toolStripButton_print_setup_Click);
            tool_strip_items.toolStripButton_log_on.Click += new EventHandler(toolStripButton_log_on_Click);
            tool_strip_items.toolStripButton_log_out.Click += new EventHandler(toolStripButton_log_out_Click);
            tool_strip_items.toolStripButton_download.Click += new EventHandler(toolStripButton_download_Click);
            tool_strip_items.toolStripButton_upload.Click += new EventHandler(toolStripButton_upload_Click);

        }


        /// <summary>
        /// Forwards the wheel delta with both the form-relative point in e.Location and the screen
        /// point from Control.MousePosition, leaving the choice of coordinates to command_detect.
        /// </summary>
        private void form_main_MouseWheel(object sender, MouseEventArgs e)
        {
            // Before init there is no command handler, so wheel input is dropped here.
            if (command_detect == null)
            {
                return;
            }
            command_detect.MouseWheel(e.Location, e.Delta, Control.MousePosition);
        }

        /// <summary>
        /// Current grid spacing held in config_message. The four grid menu items set it to 100,
        /// 200, 500 or 1000.
        /// </summary>
        public int Draw_space
        {
            get
            {
                return config_message.GRID_SPACE;
            }
        }

        #region 外観制御系
        //2.0から　外観（メインウィンドウ）
        //～関連
        public event EventHandler<EventArgs> NewBuildLs;
        /// <summary>
        /// Copying the delegate to a local before the null test means a handler removed between the
        /// test and the call cannot leave a null to invoke. Every On* raiser below follows this
        /// pattern and passes EventArgs with no data.
        /// </summary>
        void OnNewBuildLs(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.NewBuildLs;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// Raised by both the open menu item and the open toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> OpenFile;
        void OnOpenFile(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.OpenFile;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by the close menu item only.
        /// </summary>
        public event EventHandler<EventArgs> CloseProject;
        void OnCloseProject(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.CloseProject;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by both the save menu item and the save toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> SaveFile;
        void OnSaveFile(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.SaveFile;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised only by the save-as menu item; this class has no toolbar button for it.
        /// </summary>
        public event EventHandler<EventArgs> AnotherSaveFile;
        void OnAnotherSaveFile(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.AnotherSaveFile;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by the print-setup toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> Print_Set;
        void On_Print_Set(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.Print_Set;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by the page-setup toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> Page_Set;
        void On_Page_Set(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.Page_Set;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> Print_Document;
        void On_Print_Document(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.Print_Document;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        /// <summary>
        /// Raised by the report toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> Print_Report;
        void On_Print_Report(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.Print_Report;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised when toolStripComboBox1 on the menu strip is clicked.
        /// </summary>
        public event EventHandler<EventArgs> open_com_event;
        void On_open_com_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.open_com_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by both the upload menu item and the upload toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> upload_event;
        void On_upload_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.upload_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by both the download menu item and the download toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> download_event;
        void On_download_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.download_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by the machine-init menu item.
        /// </summary>
        public event EventHandler<EventArgs> machine_init_event;
        void On_machine_init_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.machine_init_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by both the login menu item and the log-on toolbar button.
        /// </summary>
        public event EventHandler<EventArgs> log_in_event;
        void On_log_in_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.log_in_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> log_out_event;
        void On_log_out_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.log_out_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> set_password_event;
        void On_set_password_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.set_password_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> miss_password_event;
        void On_miss_password_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.miss_password_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }



        /// <summary>
        /// Re-raised from WorkRegion's own monitor start event. The host subscribes here once
        /// instead of on each WorkRegion that init creates.
        /// </summary>
        public event EventHandler<EventArgs> monitor_start_event;
        void On_monitor_start(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.monitor_start_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        public event EventHandler<EventArgs> monitor_stop_event;
        void On_monitor_stop(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.monitor_stop_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// Re-raised after command_detect reports that measuring has started.
        /// </summary>
        public event EventHandler<EventArgs> measure_distance_start_event;
        void On_measure_distance_start(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.measure_distance_start_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> measure_distance_stop_event;
        void On_measure_distance_stop(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.measure_distance_stop_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// Raised just before the auto-draw dialog opens; auto_draw_start_flag is already true when
        /// the handlers run.
        /// </summary>
        public event EventHandler<EventArgs> auto_draw_region_event;
        void On_auto_draw_region(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.auto_draw_region_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised after the auto-draw dialog closes, while auto_draw_start_flag is still true; the
        /// flag is cleared only afterwards.
        /// </summary>
        public event EventHandler<EventArgs> auto_draw_region_over_event;
        void On_auto_draw_region_over(EventArgs e)
        {
            EventHandler<EventArgs> handler = this.auto_draw_region_over_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        #endregion

        /// <summary>
        /// Binds the GUI to a scanner object and builds every part that depends on it. It can be
        /// called again to rebind to another scanner.
        /// </summary>
        public void init_main_windows_object(Class_LASERSCAN laserscan_in)
        {
            // The previous scanner object no longer reports to this GUI.
            if (laserscan != null)
                laserscan.BankItems.bankgroup_status_renew_event -= new EventHandler<Class_Bank_Items.bankgroup_status_renew_EventArgs>(BankItems_bankgroup_status_renew_event);
            laserscan = laserscan_in;
            // The toolbar is enabled here, once a scanner is bound.
            tool_strip_items.toolStrip.Enabled = true;

            // On a repeat init, the previous work area, rotate and auto-draw dialogs are disposed
            // before new ones replace them. The dialogs are always created together with
            // WorkRegion, so the WorkRegion check covers them.
            if (WorkRegion != null)
            {
                this.WorkRegion.Dispose();
                this.form_draw_direction.Dispose();
                this.from_auto_draw.Dispose();
            }
            // A fresh WorkRegion and command handler on each init means the subscriptions below
            // attach to new objects, so they do not pile up across repeated calls.
            this.WorkRegion = new Class_WorkRegion();
            this.form_draw_direction = new Form_draw_plane_rotate();
            command_detect = new Class_command_detect(laserscan_in);
            this.form_draw_direction.Change_Draw_Direction += new EventHandler<Form_draw_plane_rotate.EventArgs_DEG>(form_draw_direction_Change_Draw_Direction);

            // The status strip is reused across inits and is only laid out again for the current
            // client size.
            status_strip.init(form_main,
                              new Point(0, form_main.ClientSize.Height - 22),
                              new Size(form_main.ClientSize.Width, 22));

            // The work area fills the space between the two 25-pixel bars and the 22-pixel status
            // strip; a client height of 600 gives a 528-pixel area from y = 50 to y = 578. It also
            // receives the shared settings and the new command handler.
            WorkRegion.init(form_main,
                new Point(0, 50),
                new Size(form_main.ClientSize.Width, form_main.ClientSize.Height - 25 - 25 - 22), ls_parameter, laserscan_in, config_message, command_detect);
            WorkRegion.SwitchToConfigPage += new EventHandler<EventArgs>(WorkRegion_SwitchToConfigPage);
            WorkRegion.SwitchToSafeFunctionPage += new EventHandler<EventArgs>(WorkRegion_SwitchToSafeFunctionPage);
            WorkRegion.SwitchToBankSetPage += new EventHandler<EventArgs>(WorkRegion_SwitchToBankSetPage);
            WorkRegion.SwitchToRegionSetPage += new EventHandler<EventArgs>(WorkRegion_SwitchToRegionSetPage);
            WorkRegion.SwitchToUnsafeFunctionPage += new EventHandler<EventArgs>(WorkRegion_SwitchToUnsafeFunctionPage);
            WorkRegion.Change_previous_next_status += new EventHandler<Class_WorkRegion.Change_previous_next_status_EventArgs>(WorkRegion_Change_previous_next_status);
            WorkRegion.bank_select_click += new EventHandler<Class_WorkRegion.bank_select_click_EventArgs>(WorkRegion_bank_select_click);
            WorkRegion.monitor_start_event += new EventHandler<EventArgs>(WorkRegion_monitor_start_event);
            WorkRegion.monitor_stop_event += new EventHandler<EventArgs>(WorkRegion_monitor_stop_event);


            // Removing the handler before adding it keeps exactly one SizeChanged handler however
            // many times init runs. Removing a handler that is not attached does nothing.
            form_main.SizeChanged -= new EventHandler(form_main_SizeChanged);
            form_main.SizeChanged += new EventHandler(form_main_SizeChanged);


            // The old scanner's handler was removed at the top of this method, so only the current
            // scanner's bank changes reach the status strip.
            laserscan.BankItems.bankgroup_status_renew_event += new EventHandler<Class_Bank_Items.bankgroup_status_renew_EventArgs>(BankItems_bankgroup_status_renew_event);

            // Read only after the new scanner is stored, so it always reflects the scanner bound
            // last.
            max_bank_num = laserscan.BankItems.MAX_BANK_NUM;


            // Location, draw-state and measuring events from the new command handler either update
            // the status strip or are re-raised to the host.
            command_detect.ChangeLocation += new EventHandler<Class_command_detect.ChangeLocation_EventArgs>(command_detect_ChangeLocation);
            command_detect.draw_temporary_graph_event += new EventHandler<Class_command_detect.draw_temporary_graph_EventArgs>(command_detect_draw_temporary_graph_event);
            command_detect.draw_status_event += new EventHandler<Class_command_detect.draw_status_EventArgs>(command_detect_draw_status_event);
            command_detect.place_ruler_event += new EventHandler<Class_command_detect.place_ruler_EventArgs>(command_detect_place_ruler_event);

            command_detect.measure_distance_start_event += new EventHandler<EventArgs>(command_detect_measure_distance_start_event);
            command_detect.measure_distance_stop_event += new EventHandler<EventArgs>(command_detect_measure_distance_stop_event);


            command_detect.auto_draw_region_event += new EventHandler<EventArgs>(command_detect_auto_draw_region_event);


            // Created after command_detect's auto-draw event is hooked, and the auto-draw flag
            // starts cleared for the new binding.
            from_auto_draw = new Form_auto_draw();
            auto_draw_start_flag = false;
        }

        /// <summary>
        /// Unlike the other dialogs, this one is created in the constructor, so it is usable before
        /// init; close_windows disposes it in every case.
        /// </summary>
        Form_version form_version;

        /// <summary>
        /// ShowDialog blocks until the user closes the auto-draw dialog. As a result the start
        /// event, the modal run and the over event happen strictly in that order, and the flag
        /// covers the whole span.
        /// </summary>
        void command_detect_auto_draw_region_event(object sender, EventArgs e)
        {
            auto_draw_start_flag = true;
            On_auto_draw_region(new EventArgs());
            from_auto_draw.ShowDialog();
            On_auto_draw_region_over(new EventArgs());
            auto_draw_start_flag = false;
        }

        void command_detect_measure_distance_stop_event(object sender, EventArgs e)
        {
            On_measure_distance_stop(new EventArgs());
        }

        void command_detect_measure_distance_start_event(object sender, EventArgs e)
        {
            On_measure_distance_start(new EventArgs());
        }



        void command_detect_place_ruler_event(object sender, Class_command_detect.place_ruler_EventArgs e)
        {
        }

        /// <summary>
        /// Passes the current draw method and graph to the status strip.
        /// </summary>
        void command_detect_draw_status_event(object sender, Class_command_detect.draw_status_EventArgs e)
        {
            status_strip.renew_draw_status(e.DRAW_METHOD, e.DRAW_GRAPH);
        }

        /// <summary>
        /// A temporary graph is always reported with the edit_graph method, whatever the current
        /// method is.
        /// </summary>
        void command_detect_draw_temporary_graph_event(object sender, Class_command_detect.draw_temporary_graph_EventArgs e)
        {
            status_strip.renew_draw_status(draw_method_TYPE.edit_graph, e.DRAW_GRAPH);
        }

        /// <summary>
        /// Passes X, Y, R and DEG through to the status strip unchanged.
        /// </summary>
        void command_detect_ChangeLocation(object sender, Class_command_detect.ChangeLocation_EventArgs e)
        {
            status_strip.renew_draw_location(e.X, e.Y, e.R, e.DEG);
        }

        /// <summary>
        /// Runs whenever the bound scanner's bank items report a new current bank and region
        /// number.
        /// </summary>
        void BankItems_bankgroup_status_renew_event(object sender, Class_Bank_Items.bankgroup_status_renew_EventArgs e)
        {
            status_strip.renew_current_bank_region(e.BANK_NUM, e.REGION_NUM);
        }

        /// <summary>
        /// Refreshes the menu check mark from the shared Bank_Switch_Display_Flag instead of from
        /// the event arguments.
        /// </summary>
        void WorkRegion_bank_select_click(object sender, Class_WorkRegion.bank_select_click_EventArgs e)
        {
            menu_strip_items.set_bank_switch_display(config_message.Bank_Switch_Display_Flag);
        }


        void WorkRegion_Change_previous_next_status(object sender, Class_WorkRegion.Change_previous_next_status_EventArgs e)
        {
            //使ってない
        }


        /// <summary>
        /// The angle chosen in the rotate dialog goes straight to command_detect.
        /// </summary>
        void form_draw_direction_Change_Draw_Direction(object sender, Form_draw_plane_rotate.EventArgs_DEG e)
        {
            command_detect.set_Draw_Plane_Rotate_Deg(e.DEG);
        }

        /// <summary>
        /// Of the five page handlers, only the region-setting one enables the view and edit menus;
        /// this one and the other three disable them.
        /// </summary>
        void WorkRegion_SwitchToUnsafeFunctionPage(object sender, EventArgs e)
        {
            menu_strip_items.显示VToolStripMenuItem.Enabled = false;
            menu_strip_items.编辑EToolStripMenuItem.Enabled = false;
            status_strip.switch_to_page_unsafe();
        }

        /// <summary>
        /// Region setting is the only page on which the view and edit menus are enabled.
        /// </summary>
        void WorkRegion_SwitchToRegionSetPage(object sender, EventArgs e)
        {
            menu_strip_items.显示VToolStripMenuItem.Enabled = true;
            menu_strip_items.编辑EToolStripMenuItem.Enabled = true;
            status_strip.switch_to_page_region();
        }

        void WorkRegion_SwitchToBankSetPage(object sender, EventArgs e)
        {
            menu_strip_items.显示VToolStripMenuItem.Enabled = false;
            menu_strip_items.编辑EToolStripMenuItem.Enabled = false;
            status_strip.switch_to_page_bank();
        }

        void WorkRegion_SwitchToSafeFunctionPage(object sender, EventArgs e)
        {
            menu_strip_items.显示VToolStripMenuItem.Enabled = false;
            menu_strip_items.编辑EToolStripMenuItem.Enabled = false;
            status_strip.switch_to_page_safe();
        }

        void WorkRegion_SwitchToConfigPage(object sender, EventArgs e)
        {
            menu_strip_items.显示VToolStripMenuItem.Enabled = false;
            menu_strip_items.编辑EToolStripMenuItem.Enabled = false;
            status_strip.switch_to_page_config();
        }

        /// <summary>
        /// Only the version dialog is created before init_main_windows_object, so close_windows
        /// disposes only that if init never ran.
        /// </summary>
        public void close_windows()
        {
            if (WorkRegion != null)
            {

                this.WorkRegion.Dispose();
                this.status_strip.Dispose();
                this.form_draw_direction.Dispose();
                this.from_auto_draw.Dispose();
            }
            this.form_version.Dispose();
        }

        /// <summary>
        /// Works before init, because the status strip is created in the constructor.
        /// </summary>
        public void renew_com_status(string s)
        {
            status_strip.renew_com_status(s);
        }


        /// <summary>
        /// Also works before init, for the same reason.
        /// </summary>
        public void renew_log_status(string s)
        {
            status_strip.renew_log_status(s);
        }

        /// <summary>
        /// Recomputes the same rectangles as init from the new client size: the work area starts at
        /// y = 50 with the three bars subtracted from its height, and the status strip takes the
        /// bottom 22 pixels. Only init attaches this handler, so WorkRegion is set whenever it
        /// runs.
        /// </summary>
        void form_main_SizeChanged(object sender, EventArgs e)
        {
            //メインウィンドウのサイズを変更した時の処理

            WorkRegion.renew_size(new Point(0, 50),
                new Size(form_main.ClientSize.Width,form_main.ClientSize.Height - 25 - 25 - 22));
            status_strip.renew_size(new Point(0, form_main.ClientSize.Height - 22),
                new Size(form_main.ClientSize.Width, 22));
        }

        #region メニューバーの実装
        //メニューストリップの実装
        private void 监视模式MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mode switches are ignored until init has created the work area.
            if (WorkRegion != null)
            {
                WorkRegion.switch_to_monitor();
            }
        }

        private void 设定模式CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WorkRegion != null)
            {
                WorkRegion.switch_to_set();
            }
        }


        /// <summary>
        /// Raises the same event as the new-file toolbar button.
        /// </summary>
        private void 新建NCtrlNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewBuildLs(new EventArgs());
        }

        private void 打开OCtrlOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnOpenFile(new EventArgs());
            return;
        }

        private void 关闭CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnCloseProject(new EventArgs());
            return;
        }

        private void 保存SCtrlSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSaveFile(new EventArgs());
            return;
        }

        private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnAnotherSaveFile(new EventArgs());
            return;
        }


       private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            On_Print_Document(new EventArgs());
            return;
        }

        private void 最近打开文档RToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Ends the application directly and raises none of this class's events first, so the host
        /// gets no CloseProject or SaveFile notice from this item.
        /// </summary>
        private void 退出XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void 编辑EToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
        }

        private void 返回UCtrlZToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 重做RToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copy, paste and the bank and region transforms are carried out entirely by
        /// command_detect; this class only passes the click on.
        /// </summary>
        private void 区域复制CCtrlCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.region_copy();
        }

        private void 区域粘贴PCtrlVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.region_paste();            
        }

        private void 左右反转并粘贴区域YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.region_left_swap_right_paste();
        }

        private void bANK复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.bank_copy();
        }

        /// <summary>
        /// toolStripMenuItem4 calls bank_paste, the counterpart of the bank-copy item above.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            command_detect.bank_paste();
        }

        private void 区域缩放SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.region_magnify_reduce();
        }

        private void 全区域旋转ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.all_region_rotate();
        }

        private void 全区域移动DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.all_region_move();
        }

        /// <summary>
        /// Starts the auto-draw command. If command_detect then raises auto_draw_region_event, the
        /// modal dialog opens through command_detect_auto_draw_region_event.
        /// </summary>
        private void 自动绘图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.auto_draw_region();
        }

        #endregion



        #region 视图菜单

        private void 显示VToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zoom in, zoom out and fit are left to command_detect, which keeps the view state.
        /// </summary>
        private void 放大ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.picture_magnify_input();
        }

        private void 缩小ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.picture_reduce_input();
        }

        private void 整体显示FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.picture_display_all_input();
        }


        /// <summary>
        /// Modal. The chosen angle arrives through the dialog's Change_Draw_Direction event, which
        /// init hooks up.
        /// </summary>
        private void 调整绘图方向ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            form_draw_direction.ShowDialog();
        }


        /// <summary>
        /// Each coordinate choice updates four places in the same order: the stored setting, the
        /// menu check marks, the command handler and the status strip. Skipping one would let them
        /// disagree.
        /// </summary>
        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config_message.COORDINATE = CoordinateType.not_display;
            menu_strip_items.set_coordinate_type(CoordinateType.not_display);
            command_detect.coordinate_type_input(CoordinateType.not_display);
            status_strip.set_coordinate_type(CoordinateType.not_display);
        }

        /// <summary>
        /// Each grid item sets the spacing in three places: config_message (read back by
        /// Draw_space), the menu check mark and the command handler. This item picks 100; the next
        /// three pick 200, 500 and 1000.
        /// </summary>
        private void mmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config_message.GRID_SPACE = 100;
            menu_strip_items.set_grid_space(100);
            command_detect.space_grid_input(100);
        }

        private void mmToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            config_message.GRID_SPACE = 200;
            menu_strip_items.set_grid_space(200);
            command_detect.space_grid_input(200);
        }

        private void mmToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            config_message.GRID_SPACE = 500;
            menu_strip_items.set_grid_space(500);
            command_detect.space_grid_input(500);
        }

        private void mmToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            config_message.GRID_SPACE = 1000;
            menu_strip_items.set_grid_space(1000);
            command_detect.space_grid_input(1000);
        }

        /// <summary>
        /// Same four-step update as above, for right_angle.
        /// </summary>
        private void 直角坐标ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config_message.COORDINATE = CoordinateType.right_angle;
            menu_strip_items.set_coordinate_type(CoordinateType.right_angle);
            command_detect.coordinate_type_input(CoordinateType.right_angle);
            status_strip.set_coordinate_type(CoordinateType.right_angle);
        }

        /// <summary>
        /// Same four-step update as above, for polar.
        /// </summary>
        private void 极坐标PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config_message.COORDINATE = CoordinateType.polar;
            menu_strip_items.set_coordinate_type(CoordinateType.polar);
            command_detect.coordinate_type_input(CoordinateType.polar);
            status_strip.set_coordinate_type(CoordinateType.polar);
        }

        /// <summary>
        /// The host hears about measuring only if command_detect raises its measure start or stop
        /// events, which this class re-raises.
        /// </summary>
        private void 开始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.measure_distance_start();
        }

        private void 暂停ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.measure_distance_stop();
        }

        private void 清除CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            command_detect.measure_distance_clear();
        }

        /// <summary>
        /// Flips the shared flag, true to false or false to true, then pushes the new value to the
        /// menu check mark and to command_detect.
        /// </summary>
        private void 整体点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (config_message.All_Point_Display_Flag == true)
            {
                config_message.All_Point_Display_Flag = false;
            }
            else
            {
                config_message.All_Point_Display_Flag = true;
            }
            menu_strip_items.set_ALL_EDIT_POINT(config_message.All_Point_Display_Flag);
            command_detect.all_edit_point_display_change(config_message.All_Point_Display_Flag);
        }

        /// <summary>
        /// The same toggle for the bank selector, except the new value goes to WorkRegion instead
        /// of command_detect.
        /// </summary>
        private void bANK选择栏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (config_message.Bank_Switch_Display_Flag == true)
            {
                config_message.Bank_Switch_Display_Flag = false;
            }
            else
            {
                config_message.Bank_Switch_Display_Flag = true;
            }
            menu_strip_items.set_bank_switch_display(config_message.Bank_Switch_Display_Flag);
            WorkRegion.set_bank_switch_display(config_message.Bank_Switch_Display_Flag);
        }

        #endregion

        #region 主菜单的东西 2.0版本移除外部端口设置菜单！

        /// <summary>
        /// Clicking the combo box itself, not choosing one of its items, raises open_com_event.
        /// </summary>
        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
            On_open_com_event(new EventArgs());
        }

        private void 上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_upload_event(new EventArgs());
        }

        private void 下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_download_event(new EventArgs());
        }
        #endregion

        #region 机械菜单关联

        private void 初始化IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_machine_init_event(new EventArgs());
        }


        #endregion

        #region 安全功能关联

        private void 登录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_log_in_event(new EventArgs());
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_log_out_event(new EventArgs());
        }


        private void 设置密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_set_password_event(new EventArgs());
        }

        private void 忘记密码FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_miss_password_event(new EventArgs());
        }


        #endregion


        /// <summary>
        /// Re-raises WorkRegion's monitor events from this class, so the host's subscription still
        /// works after init replaces WorkRegion.
        /// </summary>
        private void WorkRegion_monitor_stop_event(object sender, EventArgs e)
        {
            On_monitor_stop(new EventArgs());
        }

        private void WorkRegion_monitor_start_event(object sender, EventArgs e)
        {
            On_monitor_start(new EventArgs());
        }

        /// <summary>
        /// Monitor and measure data pushed in by the host go straight to the current WorkRegion, so
        /// these calls need init to have run.
        /// </summary>
        public void renew_monitor_data(Class_REGION region, int[] monit_data)
        {
            WorkRegion.renew_monitor_data(region, monit_data);
        }

        public void renew_measure_data(Class_REGION region)
        {
            WorkRegion.renew_measure_data(region);
        }


        /// <summary>
        /// The toolbar handlers below raise the same events as the matching menu items, so the host
        /// handles each action in one place.
        /// </summary>
        private void toolStripButton_new_file_Click(object sender, EventArgs e)
        {
            OnNewBuildLs(new EventArgs());
        }

        private void toolStripButton_open_file_Click(object sender, EventArgs e)
        {
            OnOpenFile(new EventArgs());
        }

        private void toolStripButton_save_file_Click(object sender, EventArgs e)
        {
            OnSaveFile(new EventArgs());
        }

        private void toolStripButton_print_file_Click(object sender, EventArgs e)
        {
            On_Print_Document(new EventArgs());
        }

        private void toolStripButton_report_file_Click(object sender, EventArgs e)
        {
            On_Print_Report(new EventArgs());
        }

        private void toolStripButton_page_setup_Click(object sender, EventArgs e)
        {
            On_Page_Set(new EventArgs());
        }

        private void toolStripButton_print_setup_Click(object sender, EventArgs e)
        {
            On_Print_Set(new EventArgs());
        }

        private void toolStripButton_log_on_Click(object sender, EventArgs e)
        {
            On_log_in_event(new EventArgs());
        }

        private void toolStripButton_log_out_Click(object sender, EventArgs e)
        {
            On_log_out_event(new EventArgs());
        }

        private void toolStripButton_download_Click(object sender, EventArgs e)
        {
            On_download_event(new EventArgs());
        }

        private void toolStripButton_upload_Click(object sender, EventArgs e)
        {
            On_upload_event(new EventArgs());
        }



        private void 版本AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version dialog is created in the constructor, so this item works before any
            // project is open.
            form_version.ShowDialog();
        }

        /// <summary>
        /// Shows a fixed message box instead of opening any manual, with the same text whether or
        /// not the first Show call throws.
        /// </summary>
        private void 用户手册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show("帮助文档缺失");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("帮助文档缺失");
            }
        }

        /// <summary>
        /// The menu text always switches. The work area follows only if init has already created
        /// it; a WorkRegion created later is not switched here.
        /// </summary>
        private void eNGLISHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menu_strip_items.set_language_english();
            if (WorkRegion != null)
            {
                WorkRegion.set_language_english();
            }

        }

        private void 汉语ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menu_strip_items.set_language_chinese();
            if (WorkRegion != null)
            {
                WorkRegion.set_language_chinese();
            }

        }

    }
}
