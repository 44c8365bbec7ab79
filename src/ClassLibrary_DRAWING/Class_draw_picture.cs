/*
 * Wraps a PictureBox and two scroll bars on a caller's panel into a zoomable, scrollable drawing
 * canvas whose picture is built from stacked coverage layers. The constructor creates the context
 * menu, the box, the Class_draw_plane that holds scale, origin shift and rotation, the scroll bars
 * and every layer, then syncs the bars with adjust_scrollbar. Public setters push new data or
 * settings into a layer or the plane and then call renew_picture, which only invalidates the box.
 * The Paint handler then draws all layers in a fixed order into one buffer. Mouse input, menu
 * clicks, plane location changes and edit point drags are not acted on here but re-raised as this
 * class's own events for the owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ClassLibrary_DRAWING
{
    /// <summary>
    /// The mode stored in draw_method decides which cursor shows, which optional layers paint and
    /// which context menu items are enabled.
    /// </summary>
    public class Class_draw_picture
    {
        /// <summary>
        /// Read-only carrier for the X, Y, R and DEG values the plane reports; the constructor
        /// stores them and the properties only return them, so one handler cannot change what
        /// another handler sees.
        /// </summary>
        public class ChangeLocation_EventArgs : EventArgs
        {
            int x,y,r;
            double deg;
            public ChangeLocation_EventArgs(int x_in, int y_in, int r_in, double deg_in)
            {
                this.x = x_in;
                this.y = y_in;
                this.r = r_in;
                this.deg = deg_in;
            }
            public int X
            {
                get { return x; }
            }
            public int Y
            {
                get { return y; }
            }
            public int R
            {
                get { return r; }
            }
            public double DEG
            {
                get { return deg; }
            }
        }
        
        public event EventHandler<MouseEventArgs> mouse_down_event;
        /// <summary>
        /// Each On_ method copies the delegate to a local before the null test, so a handler
        /// removed between the test and the call cannot leave a null to invoke; with no subscribers
        /// the event is simply dropped.
        /// </summary>
        void On_mouse_down_event(MouseEventArgs e)
        {
            EventHandler<MouseEventArgs> handler = mouse_down_event;
            if (handler!=null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<MouseEventArgs> mouse_up_event;
        void On_mouse_up_event(MouseEventArgs e)
        {
            EventHandler<MouseEventArgs> handler = mouse_up_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<MouseEventArgs> mouse_move_event;
        void On_mouse_move_event(MouseEventArgs e)
        {
            EventHandler<MouseEventArgs> handler = mouse_move_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Re-raised from draw_plane.ChangeLocation with the same four values in this class's own
        /// args type, so subscribers need not reference Class_draw_plane.
        /// </summary>
        public event EventHandler<ChangeLocation_EventArgs> ChangeLocation;
        void OnChangeLocation(ChangeLocation_EventArgs e)
        {
            EventHandler<ChangeLocation_EventArgs> handler = ChangeLocation;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        /// <summary>
        /// The four draw_graph events and the three region events carry no data; each one is raised
        /// by exactly one context menu item click handler.
        /// </summary>
        public event EventHandler<EventArgs> draw_graph_input_data_event;
        void On_draw_graph_input_data_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = draw_graph_input_data_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> draw_graph_return_event;
        void On_draw_graph_return_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = draw_graph_return_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> draw_graph_cancel_event;
        void On_draw_graph_cancel_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = draw_graph_cancel_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        public event EventHandler<EventArgs> draw_graph_complete_event;
        void On_draw_graph_complete_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = draw_graph_complete_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        public event EventHandler<EventArgs> region_copy_event;
        void On_region_copy_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = region_copy_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        public event EventHandler<EventArgs> region_paste_event;
        void On_region_paste_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = region_paste_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        public event EventHandler<EventArgs> region_left_swap_right_paste_event;
        void On_region_left_swap_right_paste_event(EventArgs e)
        {
            EventHandler<EventArgs> handler = region_left_swap_right_paste_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        /// <summary>
        /// Carries the code returned by coverage_edit_region.add_edit_point; add_edit_point only
        /// builds it when that code is zero or more.
        /// </summary>
        public class add_edit_point_EventArgs : EventArgs
        {
            int edit_point_code;
            public add_edit_point_EventArgs(int edit_point_code_in)
            {
                this.edit_point_code = edit_point_code_in;
            }
            public int EDIT_POINT_CODE
            {
                get { return edit_point_code; }
            }
        }
        public event EventHandler<add_edit_point_EventArgs> add_edit_point_event;
        void On_add_edit_point_event(add_edit_point_EventArgs e)
        {
            EventHandler<add_edit_point_EventArgs> handler = add_edit_point_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        /// <summary>
        /// Carries the point at which an edit point drag began; the constructor builds a fresh
        /// Point from the X and Y of the one given.
        /// </summary>
        public class drag_edit_point_start_EventArgs : EventArgs
        {
            private Point drag_start_point;
            public drag_edit_point_start_EventArgs(Point drag_start_point_in)
            {
                drag_start_point = new Point(drag_start_point_in.X,drag_start_point_in.Y);
            }
            public Point DRAG_START_POINT
            {
                get
                {
                    return drag_start_point;
                }
            }
        }
        /// <summary>
        /// Raised only by relaying the edit region layer's own drag_edit_point_start_event, which
        /// the constructor subscribes to.
        /// </summary>
        public event EventHandler<drag_edit_point_start_EventArgs> drag_edit_point_start_event;
        void On_drag_edit_point_start_event(drag_edit_point_start_EventArgs e)
        {
            EventHandler<drag_edit_point_start_EventArgs> handler = drag_edit_point_start_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        
        /// <summary>
        /// Radius handed to the plane and the prohibit-draw layer and, multiplied by the current
        /// scale, used to bound how far the origin may be shifted; see adjust_scrollbar.
        /// </summary>
        private const int draw_range_radius = 17000;

        /// <summary>
        /// Last mouse position forwarded by picturebox_draw_MouseMove; both start at 0, so a first
        /// move landing exactly on 0,0 is not forwarded.
        /// </summary>
        private int move_event_x;
        private int move_event_y;
        private PictureBox picturebox_draw;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 数值输入ToolStripMenuItem;
        private ToolStripMenuItem 上一步ToolStripMenuItem;
        private ToolStripMenuItem 取消ToolStripMenuItem;
        private ToolStripMenuItem 完成ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem 区域复制ToolStripMenuItem;
        private ToolStripMenuItem 区域粘贴ToolStripMenuItem;
        private ToolStripMenuItem 左右翻转粘贴ToolStripMenuItem;
        /// <summary>
        /// Holds scale SF, origin shift and rotation, plus the Graphics g the layers draw into; the
        /// bottom and edit region layers receive it at construction and every layer gets it in
        /// draw_picture.
        /// </summary>
        private Class_draw_plane draw_plane;
        private HScrollBar hscrollbar;
        private VScrollBar vscrollbar;
        private Class_coverage_bottom coverage_bottom;
        private Class_coverage_coordinate coverage_coordinate;
        private Class_coverage_prohibit_draw coverage_prohibit_draw;
        private Class_coverage_region coverage_region;
        private Class_coverage_measure_distance coverage_measure_distance;
        private Class_coverage_edit_region coverage_edit_region;
        private Class_coverage_temporary coverage_temporary;
        private Class_coverage_monit coverage_monit;
        private Class_coverage_ruler coverage_ruler;
        private Class_coverage_laserscan coverage_laserscan;
        /// <summary>
        /// Cached size of the picture box, refreshed each time adjust_scrollbar runs.
        /// </summary>
        private int display_windows_width;
        private int display_windows_height;
        private int origin_x;
        private int origin_y;
        private int shift_x;
        private int shift_y;
        /// <summary>
        /// Bounds on the plane's origin shift: X is kept between shift_right_max and
        /// shift_left_max, Y between shift_down_max and shift_up_max, all recomputed from the
        /// current scale in adjust_scrollbar.
        /// </summary>
        private int shift_left_max;
        private int shift_right_max;
        private int shift_up_max;
        private int shift_down_max;
        /// <summary>
        /// Current interaction mode; assigned only in set_draw_status and read by draw_picture and
        /// contextMenuStrip1_Opening.
        /// </summary>
        private draw_method_TYPE draw_method;
        /// <summary>
        /// Graph state the context menu inspects; it is filled by renew_coverage_temporara_data,
        /// not by set_draw_status.
        /// </summary>
        private ClassLibrary_common.Class_graph draw_graph;
        /// <summary>
        /// Mode cursors loaded in the constructor; any that did not load stay null.
        /// </summary>
        private Cursor cursor_move;
        private Cursor cursor_edit_point_select;
        private Cursor cursor_edit_point_add;
        private Cursor cursor_add_line;
        private Cursor cursor_del_line;
        private Cursor cursor_add_rectangular;
        private Cursor cursor_del_rectangular;
        private Cursor cursor_add_polygon;
        private Cursor cursor_del_polygon;
        private Cursor cursor_add_circular;
        private Cursor cursor_del_circular;
        private Cursor cursor_add_sector;
        private Cursor cursor_del_sector;
        private Cursor cursor_add_curve;
        private Cursor cursor_del_curve;
        private Cursor cursor_edit_ruler;
        
        public Class_draw_picture(Panel parent_in, Point location_in, Size size_in, ClassLibrary_common.Class_LASERSCAN laser_scan_in)
        {
            #region 初始化context
            // Creates the eight context menu entries; the click handler wired to each only raises
            // the matching parameterless event.
            this.数值输入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上一步ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.完成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.区域复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区域粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左右翻转粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // 数值输入ToolStripMenuItem
            this.数值输入ToolStripMenuItem.Name = "数值输入ToolStripMenuItem";
            this.数值输入ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.数值输入ToolStripMenuItem.Text = "数值输入";
            this.数值输入ToolStripMenuItem.Click += new System.EventHandler(this.数值输入ToolStripMenuItem_Click);
            // 上一步ToolStripMenuItem
            this.上一步ToolStripMenuItem.Name = "上一步ToolStripMenuItem";
            this.上一步ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.上一步ToolStripMenuItem.Text = "上一步";
            this.上一步ToolStripMenuItem.Click += new System.EventHandler(this.上一步ToolStripMenuItem_Click);
            // 取消ToolStripMenuItem
            this.取消ToolStripMenuItem.Name = "取消ToolStripMenuItem";
            this.取消ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.取消ToolStripMenuItem.Text = "绘图取消";
            this.取消ToolStripMenuItem.Click += new System.EventHandler(this.取消ToolStripMenuItem_Click);
            // 完成ToolStripMenuItem
            this.完成ToolStripMenuItem.Name = "完成ToolStripMenuItem";
            this.完成ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.完成ToolStripMenuItem.Text = "绘图完成";
            this.完成ToolStripMenuItem.Click += new System.EventHandler(this.完成ToolStripMenuItem_Click);
            // toolStripSeparator14
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(145, 6);
            // 区域复制ToolStripMenuItem
            this.区域复制ToolStripMenuItem.Name = "区域复制ToolStripMenuItem";
            this.区域复制ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.区域复制ToolStripMenuItem.Text = "区域复制";
            this.区域复制ToolStripMenuItem.Click += new System.EventHandler(this.区域复制ToolStripMenuItem_Click);
            // 区域粘贴ToolStripMenuItem
            this.区域粘贴ToolStripMenuItem.Name = "区域粘贴ToolStripMenuItem";
            this.区域粘贴ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.区域粘贴ToolStripMenuItem.Text = "区域粘贴";
            this.区域粘贴ToolStripMenuItem.Click += new System.EventHandler(this.区域粘贴ToolStripMenuItem_Click);
            // 左右翻转粘贴ToolStripMenuItem
            this.左右翻转粘贴ToolStripMenuItem.Name = "左右翻转粘贴ToolStripMenuItem";
            this.左右翻转粘贴ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.左右翻转粘贴ToolStripMenuItem.Text = "左右翻转粘贴";
            this.左右翻转粘贴ToolStripMenuItem.Click += new System.EventHandler(this.左右翻转粘贴ToolStripMenuItem_Click);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数值输入ToolStripMenuItem,
            this.上一步ToolStripMenuItem,
            this.取消ToolStripMenuItem,
            this.完成ToolStripMenuItem,
            this.toolStripSeparator14,
            this.区域复制ToolStripMenuItem,
            this.区域粘贴ToolStripMenuItem,
            this.左右翻转粘贴ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 164);
            // Opening re-evaluates which drawing items are enabled each time the menu is about to
            // show.
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            #endregion
            //***************************************************************************            
            this.picturebox_draw = new PictureBox();
            this.picturebox_draw.Parent = parent_in;
            this.picturebox_draw.Location = location_in;
            // The box is 17 pixels narrower and shorter than size_in to leave room for the bars;
            // with size_in 800 by 600 the box is 783 by 583.
            this.picturebox_draw.Size = new Size(size_in.Width-17,size_in.Height-17);
            this.picturebox_draw.ContextMenuStrip = this.contextMenuStrip1;
            this.picturebox_draw.Paint += new PaintEventHandler(picturebox_draw_Paint);
            this.picturebox_draw.MouseMove += new MouseEventHandler(picturebox_draw_MouseMove);
            this.picturebox_draw.MouseDown += new MouseEventHandler(picturebox_draw_MouseDown);
            this.picturebox_draw.MouseUp += new MouseEventHandler(picturebox_draw_MouseUp);
            
            // The plane is given the radius, 9, half the box width and height, and 0; for a 783 by
            // 583 box the halves come to 391 and 291 by integer division.
            this.draw_plane = new Class_draw_plane(draw_range_radius, 9, this.picturebox_draw.Width / 2, this.picturebox_draw.Height / 2, 0);
            this.draw_plane.ChangeLocation += new EventHandler<Class_draw_plane.ChangeLocation_EventArgs>(draw_plane_ChangeLocation);
            //***************************************************************************
            this.display_windows_width = this.picturebox_draw.Width;
            this.display_windows_height = this.picturebox_draw.Height;
            this.origin_x = this.display_windows_width / 2;
            this.origin_y = this.display_windows_height / 2;
            this.shift_x = 0;
            this.shift_y = 0;
            // Same limits adjust_scrollbar computes, taken here from the plane's starting scale;
            // the adjust_scrollbar call further down recomputes and applies them.
            this.shift_left_max = (int)(draw_range_radius * this.draw_plane.SF.value) + 100;
            this.shift_right_max = display_windows_width - (int)(draw_range_radius * this.draw_plane.SF.value) - 100;
            this.shift_up_max = (int)(draw_range_radius * this.draw_plane.SF.value) + 100;
            this.shift_down_max = display_windows_height - (int)(draw_range_radius * this.draw_plane.SF.value) - 100;
            //***************************************************************************
            this.hscrollbar = new HScrollBar();
            this.hscrollbar.Parent = parent_in;
            this.hscrollbar.Height = 17;
            this.hscrollbar.Width = size_in.Width - 17;
            // Both bars are 17 pixels thick and as long as the matching box side; at location 0,0
            // with size 800 by 600 the horizontal bar sits at y 583 and the vertical bar at x 783.
            this.hscrollbar.Location = new Point(location_in.X,location_in.Y+size_in.Height-17);
            this.hscrollbar.Scroll += new ScrollEventHandler(hscrollbar_Scroll);
            //***************************************************************************
            this.vscrollbar = new VScrollBar();
            this.vscrollbar.Parent = parent_in;
            this.vscrollbar.Height = size_in.Height-17;
            this.vscrollbar.Width = 17;
            this.vscrollbar.Location = new Point(location_in.X + size_in.Width - 17, location_in.Y);
            this.vscrollbar.Scroll += new ScrollEventHandler(vscrollbar_Scroll);
            //***************************************************************************
            this.coverage_bottom = new Class_coverage_bottom(this.draw_plane);
            // Layers are built here; the region, edit region and temporary layers receive
            // laser_scan_in.BankItems, and the prohibit-draw layer receives the scanner and the
            // radius.
            this.coverage_coordinate = new Class_coverage_coordinate(500, CoordinateType.right_angle);
            this.coverage_prohibit_draw = new Class_coverage_prohibit_draw(laser_scan_in, draw_range_radius);
            this.coverage_region = new Class_coverage_region(laser_scan_in.BankItems);
            this.coverage_measure_distance = new Class_coverage_measure_distance();
            this.coverage_edit_region = new Class_coverage_edit_region(laser_scan_in.BankItems, false, this.draw_plane);
            // Edit point drags reported by the edit region layer are relayed outward through
            // drag_edit_point_start_event.
            this.coverage_edit_region.drag_edit_point_start_event += new EventHandler<Class_coverage_edit_region.drag_edit_point_start_EventArgs>(coverage_edit_region_drag_edit_point_start_event);
            this.coverage_monit = new Class_coverage_monit();
            this.coverage_temporary = new Class_coverage_temporary(laser_scan_in.BankItems);
            this.coverage_ruler = new Class_coverage_ruler();
            this.coverage_laserscan = new Class_coverage_laserscan();
            //***************************************************************************
            this.adjust_scrollbar();
            //***************************************************************************
            this.draw_method = draw_method_TYPE.no;
            //***************************************************************************
            #region 初始化光标
            try
            {
                // All cursor files load in one try block with an empty catch: the first file that
                // throws stops loading, leaving that cursor and every later one null while earlier
                // ones keep their values, and construction carries on.
                this.cursor_move = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_移动.cur");
                this.cursor_edit_point_select = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_编辑点选取.cur");
                this.cursor_edit_point_add = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_编辑点添加.cur");
                this.cursor_add_line = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_添加直线.cur");
                this.cursor_del_line = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_删除直线.cur");
                this.cursor_add_rectangular = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_添加矩形.cur");
                this.cursor_del_rectangular = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_删除矩形.cur");
                this.cursor_add_polygon = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_添加多边形.cur");
                this.cursor_del_polygon = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_删除多边形.cur");
                this.cursor_add_circular = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_添加圆.cur");
                this.cursor_del_circular = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_删除圆.cur");
                this.cursor_add_sector = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_添加扇形.cur");
                this.cursor_del_sector = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_删除扇形.cur");
                this.cursor_add_curve = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_添加自由曲线.cur");
                this.cursor_del_curve = new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_删除自由曲线.cur");
                this.cursor_edit_ruler  =new Cursor("C:\\\\Program Files (x86)\\\\DORVERA LS Config\\\\资源文件\\\\光标文件\\\\Cursor_标尺.cur");
            }
            catch { }
            #endregion
            //***************************************************************************
            this.draw_graph = new ClassLibrary_common.Class_graph();
            //***************************************************************************
            this.move_event_x = 0;
            this.move_event_y = 0;
        }
        
        private void coverage_edit_region_drag_edit_point_start_event(object sender, Class_coverage_edit_region.drag_edit_point_start_EventArgs e)
        {
            // Rewraps the layer's start point in this class's own args type before re-raising.
            On_drag_edit_point_start_event(new drag_edit_point_start_EventArgs(e.DRAG_START_POINT));
        }

        #region draw_plane_ChangeLocation
        private void draw_plane_ChangeLocation(object sender, Class_draw_plane.ChangeLocation_EventArgs e)
        {
            // Forwards the plane's location change with its X, Y, R and DEG unchanged.
            OnChangeLocation(new ChangeLocation_EventArgs(e.X, e.Y, e.R, e.DEG));
        }

        #endregion
        //=====================================================================
        #region picturebox_draw_MouseUp
        private void picturebox_draw_MouseUp(object sender, MouseEventArgs e)
        {
            // Mouse down and up are forwarded unchanged; what a click does is left to subscribers.
            On_mouse_up_event(e);
        }
        #endregion
        #region picturebox_draw_MouseDown
        private void picturebox_draw_MouseDown(object sender, MouseEventArgs e)
        {
            On_mouse_down_event(e);
        }
        #endregion
        #region picturebox_draw_MouseMove
        private void picturebox_draw_MouseMove(object sender, MouseEventArgs e)
        {
            // Drops MouseMove events whose position equals the last one forwarded, so subscribers
            // see only real movement.
            if ((e.X != move_event_x)||(e.Y != move_event_y))
            {
                move_event_x = e.X;
                move_event_y = e.Y;
                On_mouse_move_event(e);
            }
        }
        #endregion
        //=====================================================================
        #region set_Grid_Space
        public void set_Grid_Space(int space_grid_in)
        {
            // Grid spacing and coordinate type live in the coordinate layer; each setter repaints
            // so the change shows at once.
            this.coverage_coordinate.set_Grid_Space(space_grid_in);
            this.renew_picture();
        }
        #endregion
        #region set_coordinate_type
        public void set_coordinate_type(CoordinateType coordinate_type_in)
        {
            this.coverage_coordinate.set_coordinate_type(coordinate_type_in);
            this.renew_picture();
        }
        #endregion
        #region magnify
        public void magnify()//放大
        {
            // magnify and reduce only step the scale; unlike MouseWheel they neither move the
            // origin shift nor call adjust_scrollbar, so the bars and shift limits keep their old
            // values until the next call that runs it.
            this.draw_plane.SF.ADD();
            this.renew_picture();

        }
        #endregion
        #region reduce
        public void reduce()//缩小
        {
            this.draw_plane.SF.REDUCE();
            this.renew_picture();
        }
        #endregion
        #region display_all
        public void display_all()//全幅显示
        {
            // Resets to a fixed view: origin shift at the box centre with 50 added to Y, SFXS set
            // to 5, then clamped and synced to the bars; for a 783 by 583 box the shift is 391,
            // 341 before clamping.
            this.draw_plane.ORIGIN_SHIFT_X = this.picturebox_draw.Width / 2;
            this.draw_plane.ORIGIN_SHIFT_Y = this.picturebox_draw.Height / 2+50;
            this.draw_plane.SF.SFXS = 5;
            this.adjust_scrollbar();
            this.renew_picture();
        }
        #endregion
        #region set_Draw_Plane_Rotate_Deg
        public void set_Draw_Plane_Rotate_Deg(int deg)//设置绘图平面的旋转角度
        {
            // Rotation is only stored on the plane; MouseWheel corrects the origin to keep the
            // cursor point fixed only while this is 0.
            this.draw_plane.ROTATE_DEG = deg;
            this.renew_picture();
        }
        #endregion
        #region renew_size
        public void renew_size(Point location_in, Size size_in)
        {
            // Lays out the bars and box for the new area exactly as the constructor does, then
            // adjust_scrollbar re-reads the new box size to rebuild the cached size and shift
            // limits.
            this.hscrollbar.Height = 17;
            this.hscrollbar.Width = size_in.Width - 17;
            this.hscrollbar.Location = new Point(location_in.X, location_in.Y + size_in.Height - 17);
            this.vscrollbar.Height = size_in.Height - 17;
            this.vscrollbar.Width = 17;
            this.vscrollbar.Location = new Point(location_in.X + size_in.Width - 17, location_in.Y);

            this.picturebox_draw.Location = location_in;
            this.picturebox_draw.Size = new Size(size_in.Width - 17, size_in.Height - 17);

            this.adjust_scrollbar();
            this.renew_picture();
        }
        #endregion
        #region MouseWheel
        /// <summary>
        /// Zooms one scale step in when flag_large_reduce is positive, otherwise out, keeping the
        /// drawing point under the cursor in place. position is in screen coordinates and is
        /// converted with PointToClient; location is used only for the first cal_draw_xy call. x0
        /// and y0 are read before that call, so they hold the REAL_X and REAL_Y left by the
        /// previous cal_draw_xy, normally from mouse_move.
        /// </summary>
        public void MouseWheel(Point location, int flag_large_reduce, Point position)
        {
            int x0 = this.draw_plane.REAL_X;
            int y0 = this.draw_plane.REAL_Y;

            // These locals shadow the shift_x and shift_y fields and hold the origin shift from
            // before the zoom.
            int shift_x = this.draw_plane.ORIGIN_SHIFT_X;
            int shift_y = this.draw_plane.ORIGIN_SHIFT_Y;
            float old_sf = this.draw_plane.SF.value;

            // Returns without zooming when the box is hidden.
            if (picturebox_draw.Visible == false) { return; }

            this.draw_plane.cal_draw_xy(location.X, location.Y);

            if (flag_large_reduce > 0)
            {
                this.draw_plane.SF.ADD();
            }
            else
            {
                this.draw_plane.SF.REDUCE();
            }
            // Only an unrotated plane gets the origin correction. ORIGIN_SHIFT_X still equals
            // shift_x here, so apart from rounding the new shift is cursor x minus x0 times the
            // new scale. Example: shift 400, cursor x 500, x0 1000, new scale 0.2: (500-400)/0.2
            // is 500, minus 1000 is -500, times 0.2 is -100, new shift 300, and (500-300)/0.2
            // gives 1000 again.
            if (this.draw_plane.ROTATE_DEG == 0)
            {
                this.draw_plane.ORIGIN_SHIFT_X = shift_x + ClassLibrary_common.Class_CAL.cal_int(((int)((this.picturebox_draw.PointToClient(position).X - this.draw_plane.ORIGIN_SHIFT_X) / this.draw_plane.SF.value) - x0) * this.draw_plane.SF.value);
                // Y runs the other way: shift minus cursor Y, over the scale, is the upward
                // drawing coordinate, so the correction is subtracted and the new shift comes to
                // cursor Y plus y0 times the scale.
                this.draw_plane.ORIGIN_SHIFT_Y = shift_y - ClassLibrary_common.Class_CAL.cal_int(((int)((this.draw_plane.ORIGIN_SHIFT_Y - this.picturebox_draw.PointToClient(position).Y) / this.draw_plane.SF.value) - y0) * this.draw_plane.SF.value);
            }
            // Clamping may pull the shift back inside its limits, in which case the cursor point
            // moves; the plane coordinates are then recomputed for the cursor's client position.
            this.adjust_scrollbar();
            this.draw_plane.cal_draw_xy(this.picturebox_draw.PointToClient(position).X, this.picturebox_draw.PointToClient(position).Y);
            this.renew_picture();
        }
        #endregion
        #region mouse_move
        public void mouse_move(int x_in, int y_in)
        {
            // Only refreshes the plane's coordinates for this box position; it does not repaint.
            this.draw_plane.cal_draw_xy(x_in, y_in);
        }
        #endregion
        //=====================================================================
        #region set_draw_status
        public void set_draw_status(draw_method_TYPE draw_method_in, ClassLibrary_common.Class_graph graph_in)
        {
            // The mode is stored before the switch and also governs painting and the context menu.
            // graph_in is read only in edit_graph mode to choose a cursor from its TYPE and
            // OPERATE; other modes ignore it, and modes without a case, such as no, keep the
            // current cursor.
            draw_method = draw_method_in;
            switch (draw_method)
            {
                case draw_method_TYPE.add_edit_point:
                    this.picturebox_draw.Cursor = this.cursor_edit_point_add;
                    break;
                case draw_method_TYPE.arrow:
                    this.picturebox_draw.Cursor = this.cursor_edit_point_select;
                    break;
                case draw_method_TYPE.ruler:
                    this.picturebox_draw.Cursor = this.cursor_edit_ruler;
                    break;
                case draw_method_TYPE.shift:
                    this.picturebox_draw.Cursor = this.cursor_move;
                    break;
                case draw_method_TYPE.edit_graph:
                    // Any OPERATE other than add picks the delete cursor; a TYPE with no case
                    // leaves the cursor as it was.
                    switch (graph_in.TYPE)
                    { 
                        case ClassLibrary_common.graph_type.line:
                            if (graph_in.OPERATE == ClassLibrary_common.graph_operate.add)
                            {this.picturebox_draw.Cursor = this.cursor_add_line;}
                            else
                            { this.picturebox_draw.Cursor =this.cursor_del_line;}
                            break;
                        case ClassLibrary_common.graph_type.rectangle:
                            if (graph_in.OPERATE == ClassLibrary_common.graph_operate.add)
                            { this.picturebox_draw.Cursor = this.cursor_add_rectangular; }
                            else
                            { this.picturebox_draw.Cursor = this.cursor_del_rectangular; }
                            break;
                        case ClassLibrary_common.graph_type.polygon:
                            if (graph_in.OPERATE == ClassLibrary_common.graph_operate.add)
                            { this.picturebox_draw.Cursor = this.cursor_add_polygon; }
                            else
                            { this.picturebox_draw.Cursor = this.cursor_del_polygon; }
                            break;
                        case ClassLibrary_common.graph_type.circular:
                            if (graph_in.OPERATE == ClassLibrary_common.graph_operate.add)
                            { this.picturebox_draw.Cursor = this.cursor_add_circular; }
                            else
                            { this.picturebox_draw.Cursor = this.cursor_del_circular; }
                            break;
                        case ClassLibrary_common.graph_type.sector:
                            if (graph_in.OPERATE == ClassLibrary_common.graph_operate.add)
                            { this.picturebox_draw.Cursor = this.cursor_add_sector; }
                            else
                            { this.picturebox_draw.Cursor = this.cursor_del_sector; }
                            break;
                        case ClassLibrary_common.graph_type.free_line:
                            if (graph_in.OPERATE == ClassLibrary_common.graph_operate.add)
                            { this.picturebox_draw.Cursor = this.cursor_add_curve; }
                            else
                            { this.picturebox_draw.Cursor = this.cursor_del_curve; }
                            break;
                    }
                    break;
            }
        }
        #endregion
        #region shift_move_start
        public void shift_move_start()
        {
            // Forwards to the plane without repainting; shift_move applies each offset afterwards
            // and repaints.
            this.draw_plane.shift_move_start();
        }
        #endregion
        #region shift_move
        public void shift_move(int x_move_value, int y_move_value)
        {
            // Moves the origin through the plane but does not call adjust_scrollbar, so neither
            // the shift limits nor the scroll bar positions follow until something else runs it.
            this.draw_plane.shift_move(x_move_value, y_move_value);
            this.renew_picture();
        }
        #endregion
        //=====================================================================
        #region set_protect_notdraw
        public void set_protect_notdraw(int protect_region_code)
        {
            // A protect region code goes both to the edit region layer, which renews its protect
            // maximum, and to the prohibit-draw layer; set_warn_notdraw does the same for warn
            // codes.
            this.coverage_edit_region.renew_protect_max(protect_region_code);
            this.coverage_prohibit_draw.set_protect_notdraw(protect_region_code);
            this.renew_picture();
        }
        #endregion
        #region set_warn_notdraw
        public void set_warn_notdraw(int warn_region_code)
        {
            this.coverage_edit_region.renew_warn_max(warn_region_code);
            this.coverage_prohibit_draw.set_warn_notdraw(warn_region_code);
            this.renew_picture();
        }
        #endregion
        #region renew_current_edit_region
        public void renew_current_edit_region(bool draw_flag_in, ClassLibrary_common.region_type region_type_in)
        {
            // Only the prohibit-draw layer is told which region type is being edited and the draw
            // flag.
            this.coverage_prohibit_draw.renew_current_edit_region(draw_flag_in, region_type_in);
            this.renew_picture();
        }
        #endregion
        #region renew_coverage_temporara_data
        public void renew_coverage_temporara_data(ClassLibrary_common.Class_graph graph)
        {
            // draw_graph is updated through its copy method so the context menu sees this graph's
            // TYPE and point_group; the temporary layer receives the caller's object and paints
            // only in edit_graph mode.
            this.draw_graph.copy(graph);
            this.coverage_temporary.renew_coverage_temporara_data(graph);
            this.renew_picture();
        }
        #endregion
        #region renew_coverage_region_draw_data
        public void renew_coverage_region_draw_data(List<ClassLibrary_common.Class_REGION> draw_region_list_in,ClassLibrary_common.Class_REGION current_edit_region_in,ClassLibrary_common.Class_REGION temporary_region_in,ClassLibrary_common.graph_operate draw_operate_in)
        {
            // The region list goes to the region layer and the edit region layer gets the region
            // being edited, the temporary region and the operate value; one repaint then covers
            // both.
            this.coverage_region.renew_draw_data(draw_region_list_in);
            this.coverage_edit_region.renew_draw_data(current_edit_region_in, temporary_region_in, draw_operate_in);
            this.renew_picture();
        }
        #endregion
        #region renew_coverage_monit_region_draw_data
        public void renew_coverage_monit_region_draw_data(ClassLibrary_common.Class_REGION monit_region_in)
        {
            this.coverage_monit.renew_draw_data(monit_region_in);
            this.renew_picture();
        }
        #endregion
        #region renew_coverage_measure_distance_draw_data
        public void renew_coverage_measure_distance_draw_data(ClassLibrary_common.Class_REGION measure_region_in)
        {
            // Measure data set or cleared here is painted on every repaint after the monit layer.
            this.coverage_measure_distance.renew_draw_data(measure_region_in);
            this.renew_picture();
        
        }
        #endregion
        #region clear_measure_distance_draw_data
        public void clear_measure_distance_draw_data()
        {
            this.coverage_measure_distance.clear_draw_data();
            this.renew_picture();
        }
        #endregion
        #region open_monit_coverage
        public void open_monit_coverage()
        {
            // Only sets the layer's use flag with no repaint, so the change shows on the next
            // paint from any cause; close_monit_coverage behaves the same.
            this.coverage_monit.set_use_flag(true);
        }
        #endregion
        #region close_monit_coverage
        public void close_monit_coverage()
        {
            this.coverage_monit.set_use_flag(false);
        }
        #endregion
        #region add_edit_point
        public void add_edit_point(Point point)
        {
            // The layer returns a code for the point; only a code of zero or more is reported
            // through add_edit_point_event, and this method never repaints.
            int edit_point_code = this.coverage_edit_region.add_edit_point(point);
            if (edit_point_code >= 0)
            {
                On_add_edit_point_event(new add_edit_point_EventArgs(edit_point_code));
            }
        }
        #endregion
        #region drag_edit_point_start
        public void drag_edit_point_start(Point point)
        {
            // Starts a drag in the layer; any drag start event the layer raises is relayed by
            // coverage_edit_region_drag_edit_point_start_event.
            this.coverage_edit_region.drag_edit_point_start(point);
        }
        #endregion
        #region set_ALL_EDIT_POINT
        public void set_ALL_EDIT_POINT(bool flag)
        {
            this.coverage_edit_region.set_ALL_EDIT_POINT(flag);
            this.renew_picture();
        }
        #endregion
        //=====================================================================
        private void 数值输入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu click handler raises one parameterless event; the owner decides what the
            // drawing step does.
            On_draw_graph_input_data_event(new EventArgs());
        }

        private void 上一步ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_draw_graph_return_event(new EventArgs());
        }

        private void 取消ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_draw_graph_cancel_event(new EventArgs());
        }

        private void 完成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_draw_graph_complete_event(new EventArgs());
        }

        private void 区域复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_region_copy_event(new EventArgs());
        }

        private void 区域粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_region_paste_event(new EventArgs());
        }

        private void 左右翻转粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            On_region_left_swap_right_paste_event(new EventArgs());
        }

        #region edit_ruler
        public void coverage_ruler_place_ruler(Class_ruler ruler_in)
        {
            // The ruler layer keeps the placed ruler, but it paints only while the mode is ruler.
            this.coverage_ruler.place_ruler(ruler_in);
            this.renew_picture();
        }
        public void coverage_ruler_clear_ruler()
        {
            this.coverage_ruler.clear_ruler();
            this.renew_picture();
        }
        #endregion

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Outside edit_graph all four drawing items are disabled. The three region items are
            // never changed here, so they keep the state the constructor left them in.
            if (this.draw_method == draw_method_TYPE.edit_graph)
            {
                // Sets a baseline the checks below refine: complete starts disabled, the other
                // three enabled.
                this.数值输入ToolStripMenuItem.Enabled = true; this.上一步ToolStripMenuItem.Enabled = true; this.取消ToolStripMenuItem.Enabled = true; this.完成ToolStripMenuItem.Enabled = false;
                // Numeric input is offered for every graph type except sector and free_line.
                if ((this.draw_graph.TYPE == ClassLibrary_common.graph_type.sector) || (this.draw_graph.TYPE == ClassLibrary_common.graph_type.free_line)) { this.数值输入ToolStripMenuItem.Enabled = false; } else { this.数值输入ToolStripMenuItem.Enabled = true; }
                // Undo and cancel need at least one point in draw_graph.
                if (this.draw_graph.point_group.Count == 0) { this.上一步ToolStripMenuItem.Enabled = false; this.取消ToolStripMenuItem.Enabled = false; } else { this.上一步ToolStripMenuItem.Enabled = true; this.取消ToolStripMenuItem.Enabled = true; }
                // Complete is enabled only for polygon or free_line with two or more points; a
                // polygon with one point shows undo and cancel but not complete, and other types
                // never get complete.
                if ((this.draw_graph.TYPE == ClassLibrary_common.graph_type.polygon) || (this.draw_graph.TYPE == ClassLibrary_common.graph_type.free_line))
                {
                    if (this.draw_graph.point_group.Count >= 2)
                    {
                        this.完成ToolStripMenuItem.Enabled = true;
                    }
                }
                else
                {
                    this.完成ToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                this.数值输入ToolStripMenuItem.Enabled = false;
                this.上一步ToolStripMenuItem.Enabled = false;
                this.取消ToolStripMenuItem.Enabled = false;
                this.完成ToolStripMenuItem.Enabled = false;
            }
        }
        //=====================================================================
        #region adjust_scrollbar
        private void adjust_scrollbar()
        {
            // Recomputes the limits from the box size and current scale, clamps the plane's origin
            // shift into them, then shows the shift on the bars as its negation.
            this.display_windows_width = this.picturebox_draw.Width;
            this.display_windows_height = this.picturebox_draw.Height;
            // With scale 0.02 and a 783 pixel wide box: 17000 times 0.02 is 340, left max 440,
            // right max 783-340-100 = 343, so the X shift must lie between 343 and 440.
            this.shift_left_max = (int)(draw_range_radius * this.draw_plane.SF.value) + 100;
            this.shift_right_max =this.display_windows_width-(int)(draw_range_radius * this.draw_plane.SF.value) - 100;
            this.shift_up_max = (int)(draw_range_radius * this.draw_plane.SF.value) + 100;
            this.shift_down_max = this.display_windows_height - (int)(draw_range_radius * this.draw_plane.SF.value) - 100;

            // The upper test runs first, so when right max exceeds left max the shift ends at
            // right max: at scale 0.01 left max is 270 and right max 513, and a shift of 391 is
            // set to 270 and then to 513. Y works the same with up and down max.
            if (this.draw_plane.ORIGIN_SHIFT_X > this.shift_left_max) { this.draw_plane.ORIGIN_SHIFT_X = this.shift_left_max; }
            if (this.draw_plane.ORIGIN_SHIFT_X < this.shift_right_max) { this.draw_plane.ORIGIN_SHIFT_X = this.shift_right_max; }
            if (this.draw_plane.ORIGIN_SHIFT_Y > this.shift_up_max) { this.draw_plane.ORIGIN_SHIFT_Y = this.shift_up_max; }
            if (this.draw_plane.ORIGIN_SHIFT_Y < this.shift_down_max) { this.draw_plane.ORIGIN_SHIFT_Y = this.shift_down_max; }

            // The bar starts at -left max; Maximum adds LargeChange - 1 because a WinForms bar can
            // only be moved up to Maximum - LargeChange + 1, which puts the reachable top at
            // -right max. With 440, 343 and LargeChange 10 the range is -440 to -334 and a shift
            // of 400 shows as -400.
            this.hscrollbar.Minimum = -this.shift_left_max;
            this.hscrollbar.Maximum = -this.shift_right_max + this.hscrollbar.LargeChange - 1;
            // Value is assigned only inside Minimum..Maximum because WinForms throws
            // ArgumentOutOfRangeException otherwise; a value outside is pinned to the nearer end.
            if ((-this.draw_plane.ORIGIN_SHIFT_X >= this.hscrollbar.Minimum) && (-this.draw_plane.ORIGIN_SHIFT_X <= this.hscrollbar.Maximum))
            {
                this.hscrollbar.Value = -this.draw_plane.ORIGIN_SHIFT_X;
            }
            else
            {
                if (-this.draw_plane.ORIGIN_SHIFT_X < this.hscrollbar.Minimum) { this.hscrollbar.Value = this.hscrollbar.Minimum; }
                if (-this.draw_plane.ORIGIN_SHIFT_X > this.hscrollbar.Maximum) { this.hscrollbar.Value = this.hscrollbar.Maximum; }
            }

            // The vertical bar mirrors the horizontal one using the up and down limits.
            this.vscrollbar.Minimum = -this.shift_up_max;
            this.vscrollbar.Maximum = -this.shift_down_max + this.vscrollbar.LargeChange - 1;
            if ((-this.draw_plane.ORIGIN_SHIFT_Y >= this.vscrollbar.Minimum) && (-this.draw_plane.ORIGIN_SHIFT_Y <= this.vscrollbar.Maximum))
            {
                this.vscrollbar.Value = -this.draw_plane.ORIGIN_SHIFT_Y;
            }
            else
            {
                if (-this.draw_plane.ORIGIN_SHIFT_Y < this.vscrollbar.Minimum) { this.vscrollbar.Value = this.vscrollbar.Minimum; }
                if (-this.draw_plane.ORIGIN_SHIFT_Y > this.vscrollbar.Maximum) { this.vscrollbar.Value = this.vscrollbar.Maximum; }
            }
        }
        #endregion
        //=====================================================================
        #region renew_picture
        public void renew_picture()
        {
            // Only invalidates; drawing happens later in picturebox_draw_Paint, and WinForms
            // merges invalidations made before that paint into one.
            this.picturebox_draw.Invalidate();
        }
        #endregion 
        //=====================================================================
        #region picturebox_draw_Paint
        private void picturebox_draw_Paint(object sender, PaintEventArgs e)
        {
            draw_picture(this.picturebox_draw, e.Graphics);
        }
        #endregion
        #region draw_picture
        private void draw_picture(PictureBox pb, Graphics g_in)
        {
            // Each paint allocates a buffer over the box's display rectangle from the shared
            // context and points the plane's g at it, so every layer draws off screen.
            BufferedGraphicsContext currentContext;
            BufferedGraphics myBuffer;
            currentContext = BufferedGraphicsManager.Current;
            myBuffer = currentContext.Allocate(g_in, pb.DisplayRectangle);

            this.draw_plane.g = myBuffer.Graphics;
            // Call order is paint order: later layers cover earlier ones, so the bottom layer goes
            // first and the prohibit-draw layer last over everything.
            this.coverage_bottom.draw(this.draw_plane);//覆盖层:底图
            this.coverage_coordinate.draw(this.draw_plane);//覆盖层:背景坐标
            this.coverage_region.draw(this.draw_plane);//覆盖层:区域
            this.coverage_edit_region.draw(this.draw_plane);//覆盖层:编辑区域
            // The temporary layer paints only while a graph is being edited.
            if (this.draw_method == draw_method_TYPE.edit_graph)
            {
                this.coverage_temporary.draw(this.draw_plane);
            }
            this.coverage_monit.draw(this.draw_plane);//覆盖层:多点测试范围
            this.coverage_measure_distance.draw(this.draw_plane);//覆盖层:梯形测试距离
            // The ruler layer paints only in ruler mode.
            if (this.draw_method == draw_method_TYPE.ruler)
            {
                this.coverage_ruler.draw(this.draw_plane);//覆盖层:标尺
            }
            this.coverage_laserscan.draw(this.draw_plane);//覆盖层：激光扫描仪
            this.coverage_prohibit_draw.draw(this.draw_plane);//覆盖层:禁止绘图覆盖层

            // Render copies the finished buffer onto the paint event's Graphics in one step; the
            // buffer is then disposed, so a new one is allocated on the next paint.
            myBuffer.Render();
            myBuffer.Dispose();
        }
        #endregion
        #region scrollbar_Scroll
        /// <summary>
        /// The bar value is the negated shift, reversing adjust_scrollbar's mapping; the handler
        /// repaints without calling adjust_scrollbar, since the bar range already encodes the
        /// limits.
        /// </summary>
        private void vscrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            this.draw_plane.ORIGIN_SHIFT_Y = -vscrollbar.Value;
            this.picturebox_draw.Invalidate();
        }

        /// <summary>
        /// Same mapping for the horizontal axis: a bar value of -400 sets ORIGIN_SHIFT_X to 400.
        /// </summary>
        private void hscrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            this.draw_plane.ORIGIN_SHIFT_X = -hscrollbar.Value;
            this.picturebox_draw.Invalidate();
        }
        #endregion 
    }
}
