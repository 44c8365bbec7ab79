/*
 * Builds a vertical drawing toolbar on a WinForms panel and turns every button click into a public
 * event, so the owning form does the zooming, shape editing, measuring and undo work. The
 * constructor only allocates the controls. `init` must run next: it parents them to the panel,
 * gives each a fixed size and position in a two-column grid, sets its icon or text and tooltip,
 * and wires its Click handler. A click goes through a private handler to an `On_` raiser, which
 * invokes the matching event if anyone subscribed. The fold button also flips a flag in the shared
 * `Class_ConfigMessage`, and the owner pushes undo/redo availability back through
 * `set_previous_next_status`.
 */
using System;
using System.Windows.Forms;
using System.Drawing;            //包含字体 里的 颜色
using ClassLibrary_parameter;           //Class_parameter 参数工具
using ClassLibrary_data_interface;           //Class_data_interface 数据接口

namespace ClassLibrary_GUI
{
    /// <summary>
    /// Has no access modifier, so it is internal to this library. Use order: construct, call `init`
    /// once, and only then let the user click or call `set_button_fold_status`, because `init` is
    /// what stores the config reference they read. `renew_size`, the language methods and `Dispose`
    /// act on the controls created here.
    /// </summary>
    class Class_ControlDrawTool
    {
        //定义Control_Operate控件动作相关的控件的实例
        //定义界面原件
        private Panel panel_DrawTool;

        /// <summary>
        /// Top strip of the toolbar (66x20). Its height is the base offset for every icon row: each
        /// row's y value starts with `button_fold.Height`, so resizing it shifts the whole grid.
        /// </summary>
        private Button button_fold;
        /// <summary>
        /// Zoom and pan buttons. They form the first two icon rows: Enlarge and Reduce side by
        /// side, then NormalDisplay and Move.
        /// </summary>
        private Button button_Enlarge; 
        private Button button_Reduce; 
        private Button button_NormalDisplay; 
        private Button button_Move;

        /// <summary>
        /// Selection row: the arrow and the add-point button.
        /// </summary>
        private Button button_Arrow;
        private Button button_AddPoint;

        /// <summary>
        /// Each add/delete pair below occupies one row, with the add button in the left column (x =
        /// 0) and the delete button in the right column (x = 30).
        /// </summary>
        private Button button_AddLine;
        private Button button_DeleteLine; 

        private Button button_AddRectangular; 
        private Button button_DeleteRectangular;

        private Button button_AddPolygon; 
        private Button button_DeletePolygon;

        private Button button_AddCircular; 
        private Button button_DeleteCircular;

        private Button button_AddSector;
        private Button button_DeleteSector;

        private Button button_AddCurve;
        private Button button_DeleteCurve;

        /// <summary>
        /// The three measuring buttons show a text label and a background colour instead of an icon
        /// image.
        /// </summary>
        private Button button_measure_distance_start;
        private Button button_measure_distance_stop;
        private Button button_measure_distance_clear;

        /// <summary>
        /// Created and wired like the others, but hidden at the end of its setup in `init`.
        /// </summary>
        private Button button_auto_draw_region;

        /// <summary>
        /// Sits on the same row as the ruler button. It raises `delete_region`, not one of the
        /// per-shape delete events.
        /// </summary>
        private Button button_DeleteGraph;

        private Button button_AddRuler;

        //撤销和恢复
        private Button button_Return;      //撤销上一步操作
        /// <summary>
        /// Undo and redo both start disabled. Only `set_previous_next_status` turns them on.
        /// </summary>
        private Button button_Redo;       //下一步操作

        /// <summary>
        /// One ToolTip component serves every button. The language methods overwrite the same
        /// entries that `init` sets.
        /// </summary>
        private ToolTip toolTip1;

        /// <summary>
        /// Vertical gap unit between icon rows. Row offsets multiply it by a growing factor; where
        /// the factor jumps by two, a wider group gap appears.
        /// </summary>
        private int icon_space_small = 8;        //图标间距
        private int icon_space_big = 16;        //大

        /// <summary>
        /// Shared program-wide configuration holder. It is null until `init` stores it, and the
        /// fold logic both reads and writes its `Bank_Switch_Display_Flag`.
        /// </summary>
        Class_ConfigMessage my_config_message_in;          //全局【程序全局参数实例化】

        /// <summary>
        /// 显示和隐藏 事件的委托委托事件  
        /// </summary>
        public event EventHandler<bank_select_click_EventArgs> bank_select_click;
        /// <summary>
        /// Carries the fold flag's new value to `bank_select_click` subscribers. True means the
        /// button shows ▲ (the fold state labelled "折叠"). The value is fixed at construction and
        /// exposed read-only.
        /// </summary>
        public class bank_select_click_EventArgs : EventArgs
        {
            private bool display_flag;
            public bank_select_click_EventArgs(bool display_flag_in)
            {
                display_flag = display_flag_in;
            }
            public bool Display_Flag
            {
                get
                {
                    return display_flag;
                }
            }
        }
        //事件, 委托
        private void On_bank_select_click(bank_select_click_EventArgs e)
        {
            // The delegate is copied to a local before the null test. If a subscriber detaches on
            // another thread between the test and the call, the local copy still holds the old
            // invocation list and cannot become null. Every raiser below uses the same pattern.
            EventHandler<bank_select_click_EventArgs> handler = bank_select_click;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The view commands carry no data (plain EventArgs). Subscribers must track the current
        /// mode or zoom themselves.
        /// </summary>
        public event EventHandler<EventArgs> graph_enlarge; //放大按钮
        private void On_graph_enlarge(EventArgs e)
        {
            EventHandler<EventArgs> handler = graph_enlarge;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> graph_reduce;  //缩小按钮
        private void On_graph_reduce(EventArgs e)
        {
            EventHandler<EventArgs> handler = graph_reduce;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> graph_display_all;   //整体显示按钮
        private void On_graph_display_all(EventArgs e)
        {
            EventHandler<EventArgs> handler = graph_display_all;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Raised once per click. Whether pan mode stays on afterwards is up to the subscriber.
        /// </summary>
        public event EventHandler<EventArgs> graph_move;    //平移按钮
        private void On_graph_move(EventArgs e)
        {
            EventHandler<EventArgs> handler = graph_move;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> select_arrow;  //选择
        private void On_select_arrow(EventArgs e)
        {
            EventHandler<EventArgs> handler = select_arrow;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Raised by the second button in the selection row. Its tooltip calls it adding an edit
        /// point.
        /// </summary>
        public event EventHandler<EventArgs> add_point;  //增加选择点
        private void On_add_point(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_point;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> add_line;  //添加线
        private void On_add_line(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_line;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Each shape type has its own delete event. These are separate from `delete_region`, which
        /// the bottom-left button raises.
        /// </summary>
        public event EventHandler<EventArgs> del_line;  //删除线
        private void On_del_line(EventArgs e)
        {
            EventHandler<EventArgs> handler = del_line;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> add_rectangle;  //添加矩形
        private void On_add_rectangle(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_rectangle;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> del_rectangle;  //删除矩形
        private void On_del_rectangle(EventArgs e)
        {
            EventHandler<EventArgs> handler = del_rectangle;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> add_polygon;  //添加多边形
        private void On_add_polygon(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_polygon;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> del_polygon;  //删除多边形
        private void On_del_polygon(EventArgs e)
        {
            EventHandler<EventArgs> handler = del_polygon;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> add_circle;  //添加圆
        private void On_add_circle(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_circle;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> del_circle;  //删除圆
        private void On_del_circle(EventArgs e)
        {
            EventHandler<EventArgs> handler = del_circle;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> add_sector;  //添加扇形
        private void On_add_sector(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_sector;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> del_sector;  //删除扇形
        private void On_del_sector(EventArgs e)
        {
            EventHandler<EventArgs> handler = del_sector;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by the curve buttons. The tooltips call the shape a free curve.
        /// </summary>
        public event EventHandler<EventArgs> add_free;  //添加自由曲线
        private void On_add_free(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_free;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> del_free;  //删除自由曲线
        private void On_del_free(EventArgs e)
        {
            EventHandler<EventArgs> handler = del_free;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by `button_DeleteGraph`, whose tooltip reads 删除区域.
        /// </summary>
        public event EventHandler<EventArgs> delete_region;    //删除区域按钮
        private void On_delete_region(EventArgs e)
        {
            EventHandler<EventArgs> handler = delete_region;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<EventArgs> add_ruler;  //标尺
        private void On_add_ruler(EventArgs e)
        {
            EventHandler<EventArgs> handler = add_ruler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised by the undo button, which stays disabled, and so silent, until
        /// `set_previous_next_status` enables it.
        /// </summary>
        public event EventHandler<EventArgs> operate_return;  //撤销按钮
        private void On_operate_return(EventArgs e)
        {
            EventHandler<EventArgs> handler = operate_return;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Raised by the redo button. Its enabled state is also controlled only through
        /// `set_previous_next_status`.
        /// </summary>
        public event EventHandler<EventArgs> operate_next;  //重做（下一步）按钮
        private void On_operate_next(EventArgs e)
        {
            EventHandler<EventArgs> handler = operate_next;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The three measuring events fire independently. Nothing here stops a stop or clear from
        /// firing without an earlier start.
        /// </summary>
        public event EventHandler<EventArgs> measure_distance_start_event;  //实时测距开始
        private void On_measure_distance_start(EventArgs e)
        {
            EventHandler<EventArgs> handler = measure_distance_start_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> measure_distance_stop_event;  //实时测距停止
        private void On_measure_distance_stop(EventArgs e)
        {
            EventHandler<EventArgs> handler = measure_distance_stop_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<EventArgs> measure_distance_clear_event;  //实时测距清除
        private void On_measure_distance_clear(EventArgs e)
        {
            EventHandler<EventArgs> handler = measure_distance_clear_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Only reachable through `button_auto_draw_region`, which `init` hides.
        /// </summary>
        public event EventHandler<EventArgs> auto_draw_region_event;  //自动绘制区域
        private void On_auto_draw_region(EventArgs e)
        {
            EventHandler<EventArgs> handler = auto_draw_region_event;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 主控制器的构造方法, 获取界面原件(包括其子孙原件)的实例
        /// </summary>
        public Class_ControlDrawTool()
        {
            //获取界面原件的实例
            panel_DrawTool = new Panel();
            // Only allocates. None of these controls has a parent, size, image or handler until
            // `init` runs, so nothing is visible or clickable before then.
            button_fold = new Button();
            button_Enlarge = new Button(); button_Reduce = new Button(); button_NormalDisplay = new Button(); button_Move = new Button();
            button_Arrow = new Button(); button_AddPoint = new Button();
            button_AddLine = new Button(); button_DeleteLine = new Button();
            button_AddRectangular = new Button(); button_DeleteRectangular = new Button();
            button_AddPolygon = new Button(); button_DeletePolygon = new Button();
            button_AddCircular = new Button(); button_DeleteCircular = new Button();
            button_AddSector = new Button(); button_DeleteSector = new Button();
            button_AddCurve = new Button(); button_DeleteCurve = new Button();
            button_measure_distance_start = new Button();
            button_measure_distance_stop = new Button();
            button_measure_distance_clear = new Button();
            button_auto_draw_region = new Button();
            button_DeleteGraph = new Button();
            button_AddRuler = new Button();
            //撤销重做
            button_Return = new Button(); button_Redo = new Button();

            // A ToolTip created without a container. It is released explicitly in `Dispose`.
            toolTip1 = new ToolTip();
        }
        /// <summary>
        /// 初始化界面元素, 添加控件
        /// </summary>
        public void init(Panel parent_in, Point location_in, Size size_in, Class_parameter ls_parameter_in, Class_data_interface ls_data_in, Class_ConfigMessage config_message_in)
        {
            //获取全局参数实例化的句柄
            my_config_message_in = config_message_in;

            //初始化按钮, 并将初始化结果添加到新创建的控件上
            panel_DrawTool.Parent = parent_in;
            // Size and location come from the caller, but the buttons inside use fixed pixel
            // positions. The lowest row ends at y = 530 (500 + 30), so a shorter panel hides the
            // bottom buttons.
            panel_DrawTool.Size = size_in;
            panel_DrawTool.Location = location_in;
            panel_DrawTool.BorderStyle = BorderStyle.FixedSingle;
            // Opaque light grey (alpha 255, each channel 235).
            panel_DrawTool.BackColor = Color.FromArgb(255, 235, 235, 235);
            // The paint handler draws the two separator lines on every repaint of the panel.
            panel_DrawTool.Paint += new PaintEventHandler(panel_DrawTool_Paint);

            // Placed first at (0,0). Its height (20) is read by every row below.
            button_fold.Parent = panel_DrawTool;
            button_fold.Size = new Size(66, 20);
            button_fold.Location = new Point(0, 0);
            // The glyph reflects the current shared flag at startup: ▲ when true, ▼ when false.
            // Later clicks toggle both together.
            if (my_config_message_in.Bank_Switch_Display_Flag == true)
            {
                button_fold.Text = "▲";     //折叠
            }
            else
            {
                button_fold.Text = "▼";     //展开
            }
            button_fold.Click += new EventHandler(button_fold_Click);
            // The tooltip stays "折叠" whichever glyph is showing.
            toolTip1.SetToolTip(button_fold, "折叠");

            button_Enlarge.Parent = panel_DrawTool;
            button_Enlarge.Size = new Size(30, 30);
            // First icon row: y = 20 + 8 = 28, left column.
            button_Enlarge.Location = new Point(0, button_fold.Height + icon_space_small);
            button_Enlarge.BackgroundImage = Resource_icon.放大;
            button_Enlarge.BackgroundImageLayout = ImageLayout.Center;
            button_Enlarge.Click += new EventHandler(button_Enlarge_Click);
            toolTip1.SetToolTip(button_Enlarge, "放大");


            button_Reduce.Parent = panel_DrawTool;
            button_Reduce.Size = new Size(30, 30);
            // Size is assigned before Location, so `Width` is already 30 here. The second column
            // therefore starts at x = 30, and every right-column button reuses this value.
            button_Reduce.Location = new Point(button_Reduce.Width, button_fold.Height + icon_space_small);
            button_Reduce.BackgroundImage = Resource_icon.缩小;
            button_Reduce.BackgroundImageLayout = ImageLayout.Center;
            button_Reduce.Click += new EventHandler(button_Reduce_Click);
            toolTip1.SetToolTip(button_Reduce, "缩小");

            button_NormalDisplay.Parent = panel_DrawTool;
            button_NormalDisplay.Size = new Size(30, 30);
            // Second row: y = 30 + 20 + 8*2 = 66, the first button height plus one more gap.
            button_NormalDisplay.Location = new Point(0, button_Enlarge.Height + button_fold.Height + icon_space_small * 2);
            button_NormalDisplay.BackgroundImage = Resource_icon.整体显示;
            button_NormalDisplay.BackgroundImageLayout = ImageLayout.Center;
            button_NormalDisplay.Click += new EventHandler(button_NormalDisplay_Click);
            toolTip1.SetToolTip(button_NormalDisplay, "整体显示");


            button_Move.Parent = panel_DrawTool;
            button_Move.Size = new Size(30, 30);
            button_Move.Location = new Point(button_Reduce.Width, button_Enlarge.Height + button_fold.Height + icon_space_small * 2);
            button_Move.BackgroundImage = Resource_icon.平移;
            button_Move.BackgroundImageLayout = ImageLayout.Center;
            button_Move.Click += new EventHandler(button_Move_Click);
            toolTip1.SetToolTip(button_Move, "移动");


            button_Arrow.Parent = panel_DrawTool;
            button_Arrow.Size = new Size(30, 30);
            // Third row: y = 30*2 + 20 + 8*4 = 112. The gap factor jumps from 2 to 4, leaving a
            // 16-pixel gap below the zoom group. The separator line drawn at y = 104 falls in it.
            button_Arrow.Location = new Point(0, button_Enlarge.Height * 2 + button_fold.Height + icon_space_small * 4);
            button_Arrow.BackgroundImage = Resource_icon.箭头;
            button_Arrow.BackgroundImageLayout = ImageLayout.Center;
            button_Arrow.Click += new EventHandler(button_Arrow_Click);
            toolTip1.SetToolTip(button_Arrow, "选中编辑点");


            button_AddPoint.Parent = panel_DrawTool;
            button_AddPoint.Size = new Size(30, 30);
            button_AddPoint.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 2 + button_fold.Height + icon_space_small * 4);
            button_AddPoint.BackgroundImage = Resource_icon.添加点;
            button_AddPoint.BackgroundImageLayout = ImageLayout.Center;
            button_AddPoint.Click += new EventHandler(button_AddPoint_Click);
            toolTip1.SetToolTip(button_AddPoint, "添加编辑点");


            button_AddLine.Parent = panel_DrawTool;
            button_AddLine.Size = new Size(30, 30);
            // Shape rows: each adds one button height and one gap, so lines sit at y = 30*3 + 20 +
            // 8*5 = 150, rectangles at 188, polygons at 226, circles at 264, sectors at 302 and
            // curves at 340.
            button_AddLine.Location = new Point(0, button_Enlarge.Height * 3 + button_fold.Height + icon_space_small * 5);
            button_AddLine.BackgroundImage = Resource_icon.添加直线;
            button_AddLine.BackgroundImageLayout = ImageLayout.Center;
            button_AddLine.Click += new EventHandler(button_AddLine_Click);
            toolTip1.SetToolTip(button_AddLine, "添加直线");
            button_DeleteLine.Parent = panel_DrawTool;
            button_DeleteLine.Size = new Size(30, 30);
            button_DeleteLine.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 3 + button_fold.Height + icon_space_small * 5);
            button_DeleteLine.BackgroundImage = Resource_icon.删除直线;
            button_DeleteLine.BackgroundImageLayout = ImageLayout.Center;
            button_DeleteLine.Click += new EventHandler(button_DeleteLine_Click);
            toolTip1.SetToolTip(button_DeleteLine, "删除直线");


            button_AddRectangular.Parent = panel_DrawTool;
            button_AddRectangular.Size = new Size(30, 30);
            button_AddRectangular.Location = new Point(0, button_Enlarge.Height * 4 + button_fold.Height + icon_space_small * 6);
            button_AddRectangular.BackgroundImage = Resource_icon.添加矩形;
            button_AddRectangular.BackgroundImageLayout = ImageLayout.Center;
            button_AddRectangular.Click += new EventHandler(button_AddRectangular_Click);
            toolTip1.SetToolTip(button_AddRectangular, "添加矩形");
            button_DeleteRectangular.Parent = panel_DrawTool;
            button_DeleteRectangular.Size = new Size(30, 30);
            button_DeleteRectangular.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 4 + button_fold.Height + icon_space_small * 6);
            button_DeleteRectangular.BackgroundImage = Resource_icon.删除矩形;
            button_DeleteRectangular.BackgroundImageLayout = ImageLayout.Center;
            button_DeleteRectangular.Click += new EventHandler(button_DeleteRectangular_Click);
            toolTip1.SetToolTip(button_DeleteRectangular, "删除矩形");

            button_AddPolygon.Parent = panel_DrawTool;
            button_AddPolygon.Size = new Size(30, 30);
            button_AddPolygon.Location = new Point(0, button_Enlarge.Height * 5 + button_fold.Height + icon_space_small * 7);
            button_AddPolygon.BackgroundImage = Resource_icon.添加多边形;
            button_AddPolygon.BackgroundImageLayout = ImageLayout.Center;
            button_AddPolygon.Click += new EventHandler(button_AddPolygon_Click);
            toolTip1.SetToolTip(button_AddPolygon, "添加多边形");
            button_DeletePolygon.Parent = panel_DrawTool;
            button_DeletePolygon.Size = new Size(30, 30);
            button_DeletePolygon.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 5 + button_fold.Height + icon_space_small * 7);
            button_DeletePolygon.BackgroundImage = Resource_icon.删除多边形;
            button_DeletePolygon.BackgroundImageLayout = ImageLayout.Center;
            button_DeletePolygon.Click += new EventHandler(button_DeletePolygon_Click);
            toolTip1.SetToolTip(button_DeletePolygon, "删除多边形");

            button_AddCircular.Parent = panel_DrawTool;
            button_AddCircular.Size = new Size(30, 30);
            button_AddCircular.Location = new Point(0, button_Enlarge.Height * 6 + button_fold.Height + icon_space_small * 8);
            button_AddCircular.BackgroundImage = Resource_icon.添加圆;
            button_AddCircular.BackgroundImageLayout = ImageLayout.Center;
            button_AddCircular.Click += new EventHandler(button_AddCircular_Click);
            toolTip1.SetToolTip(button_AddCircular, "添加圆");
            button_DeleteCircular.Parent = panel_DrawTool;
            button_DeleteCircular.Size = new Size(30, 30);
            button_DeleteCircular.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 6 + button_fold.Height + icon_space_small * 8);
            button_DeleteCircular.BackgroundImage = Resource_icon.删除圆;
            button_DeleteCircular.BackgroundImageLayout = ImageLayout.Center;
            button_DeleteCircular.Click += new EventHandler(button_DeleteCircular_Click);
            toolTip1.SetToolTip(button_DeleteCircular, "删除圆");

            button_AddSector.Parent = panel_DrawTool;
            button_AddSector.Size = new Size(30, 30);
            button_AddSector.Location = new Point(0, button_Enlarge.Height * 7 + button_fold.Height + icon_space_small * 9);
            button_AddSector.BackgroundImage = Resource_icon.添加扇形;
            button_AddSector.BackgroundImageLayout = ImageLayout.Center;
            button_AddSector.Click += new EventHandler(button_AddSector_Click);
            toolTip1.SetToolTip(button_AddSector, "添加扇形");
            button_DeleteSector.Parent = panel_DrawTool;
            button_DeleteSector.Size = new Size(30, 30);
            button_DeleteSector.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 7 + button_fold.Height + icon_space_small * 9);
            button_DeleteSector.BackgroundImage = Resource_icon.删除扇形;
            button_DeleteSector.BackgroundImageLayout = ImageLayout.Center;
            button_DeleteSector.Click += new EventHandler(button_DeleteSector_Click);
            toolTip1.SetToolTip(button_DeleteSector, "删除扇形");

            button_AddCurve.Parent = panel_DrawTool;
            button_AddCurve.Size = new Size(30, 30);
            button_AddCurve.Location = new Point(0, button_Enlarge.Height * 8 + button_fold.Height + icon_space_small * 10);
            button_AddCurve.BackgroundImage = Resource_icon.添加自由曲线;
            button_AddCurve.BackgroundImageLayout = ImageLayout.Center;
            button_AddCurve.Click += new EventHandler(button_AddCurve_Click);
            toolTip1.SetToolTip(button_AddCurve, "添加自由曲线");
            button_DeleteCurve.Parent = panel_DrawTool;
            button_DeleteCurve.Size = new Size(30, 30);
            button_DeleteCurve.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 8 + button_fold.Height + icon_space_small * 10);
            button_DeleteCurve.BackgroundImage = Resource_icon.删除自由曲线;
            button_DeleteCurve.BackgroundImageLayout = ImageLayout.Center;
            button_DeleteCurve.Click += new EventHandler(button_DeleteCurve_Click);
            toolTip1.SetToolTip(button_DeleteCurve, "删除自由曲线");

            button_measure_distance_start.Parent = panel_DrawTool;
            button_measure_distance_start.Size = new Size(30, 30);
            // Measuring row: y = 30*9 + 20 + 8*12 = 386. The factor skips from 10 to 12, opening a
            // 16-pixel gap after the curve row (ends at 370). The separator drawn at y = 378 lies
            // in that gap.
            button_measure_distance_start.Location = new Point(0, button_Enlarge.Height * 9 + button_fold.Height + icon_space_small * 12);
            button_measure_distance_start.Text = "M";
            button_measure_distance_start.Click += new EventHandler(button_measure_distance_start_Click);
            toolTip1.SetToolTip(button_measure_distance_start, "实时测距开始");
            // Text "M" appears on all three measuring buttons, so the background colour is what
            // tells start (blue), stop (red) and clear (grey) apart.
            button_measure_distance_start.BackColor = Color.Blue;
            button_measure_distance_stop.Parent = panel_DrawTool;
            button_measure_distance_stop.Size = new Size(30, 30);
            button_measure_distance_stop.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 9 + button_fold.Height + icon_space_small * 12);
            button_measure_distance_stop.Text = "M";
            button_measure_distance_stop.Click += new EventHandler(button_measure_distance_stop_Click);
            toolTip1.SetToolTip(button_measure_distance_stop, "实时测距停止");
            button_measure_distance_stop.BackColor = Color.Red;
            button_measure_distance_clear.Parent = panel_DrawTool;
            button_measure_distance_clear.Size = new Size(30, 30);
            // The clear button starts a new row: y = 30*10 + 20 + 8*13 = 424, left column.
            button_measure_distance_clear.Location = new Point(0, button_Enlarge.Height * 10 + button_fold.Height + icon_space_small * 13);
            button_measure_distance_clear.Text = "M";
            button_measure_distance_clear.Click += new EventHandler(button_measure_distance_clear_Click);
            toolTip1.SetToolTip(button_measure_distance_clear, "实时测距清除");
            button_measure_distance_clear.BackColor = Color.Gray;
            button_auto_draw_region.Parent = panel_DrawTool;
            button_auto_draw_region.Size = new Size(30, 30);
            // Shares row 10 with the clear button in the right column, then is hidden right away.
            // Its slot stays empty unless something makes the control visible.
            button_auto_draw_region.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 10 + button_fold.Height + icon_space_small * 13);
            button_auto_draw_region.Text = "A";
            button_auto_draw_region.Click += new EventHandler(button_auto_draw_region_Click);
            toolTip1.SetToolTip(button_auto_draw_region, "自动绘制区域");
            button_auto_draw_region.Hide();

            button_DeleteGraph.Parent = panel_DrawTool;
            button_DeleteGraph.Size = new Size(30, 30);
            // Row 11: y = 30*11 + 20 + 8*14 = 462. Shared with the ruler button on the right.
            button_DeleteGraph.Location = new Point(0, button_Enlarge.Height * 11 + button_fold.Height + icon_space_small * 14);
            button_DeleteGraph.BackgroundImage = Resource_icon.删除;
            button_DeleteGraph.BackgroundImageLayout = ImageLayout.Center;
            button_DeleteGraph.Click += new EventHandler(button_DeleteGraph_Click);
            toolTip1.SetToolTip(button_DeleteGraph, "删除区域");


            button_AddRuler.Parent = panel_DrawTool;
            button_AddRuler.Size = new Size(30, 30);
            button_AddRuler.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 11 + button_fold.Height + icon_space_small * 14);
            button_AddRuler.BackgroundImage = Resource_icon.标尺;
            button_AddRuler.BackgroundImageLayout = ImageLayout.Center;
            button_AddRuler.Click += new EventHandler(button_AddRuler_Click);
            toolTip1.SetToolTip(button_AddRuler, "标尺");


            //撤销和恢复
            //1.button_Return 撤销
            button_Return.Parent = panel_DrawTool;
            button_Return.Size = new Size(30, 30);
            // Last row: y = 30*12 + 20 + 8*15 = 500, so this row's bottom edge at 530 sets the
            // minimum useful panel height.
            button_Return.Location = new Point(0, button_Enlarge.Height * 12 + button_fold.Height + icon_space_small * 15);
            button_Return.BackgroundImage = Resource_icon.返回;
            button_Return.BackgroundImageLayout = ImageLayout.Center;
            button_Return.Click += new EventHandler(button_Return_Click);
            toolTip1.SetToolTip(button_Return, "撤销");
            // Starts disabled. `set_previous_next_status` turns it on only when the count passed
            // in exceeds 1.
            button_Return.Enabled = false;

            //1.button_Redo 恢复（重做）
            button_Redo.Parent = panel_DrawTool;
            button_Redo.Size = new Size(30, 30);
            button_Redo.Location = new Point(button_Reduce.Width, button_Enlarge.Height * 12 + button_fold.Height + icon_space_small * 15);
            button_Redo.BackgroundImage = Resource_icon.重做;
            button_Redo.BackgroundImageLayout = ImageLayout.Center;
            button_Redo.Click += new EventHandler(button_Redo_Click);
            toolTip1.SetToolTip(button_Redo, "重做");
            // Starts disabled until a redo count above zero is reported.
            button_Redo.Enabled = false;
        }

        /// <summary>
        /// Draws two full-width black separators. Their y values are hard-coded and match the gaps
        /// computed in `init`; changing button sizes, the fold height or `icon_space_small`
        /// requires recomputing them by hand.
        /// </summary>
        private void panel_DrawTool_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // y = 104 sits midway between the bottom of row 2 (66 + 30 = 96) and the top of row 3
            // (112), splitting the view buttons from the editing buttons.
            g.DrawLine(Pens.Black, new Point(0, 104), new Point(panel_DrawTool.Width, 104));
            // y = 378 sits midway between the end of the curve row (340 + 30 = 370) and the
            // measuring row at 386.
            g.DrawLine(Pens.Black, new Point(0, 378), new Point(panel_DrawTool.Width, 378));


        }

        //形状显示折叠按钮按下
        private void button_fold_Click(object sender, EventArgs e)
        {
            // Flips the shared flag. Any other code reading `Bank_Switch_Display_Flag` sees the
            // new value before the event below fires.
            if (my_config_message_in.Bank_Switch_Display_Flag == true)
            {
                my_config_message_in.Bank_Switch_Display_Flag = false;
            }
            else
            {
                my_config_message_in.Bank_Switch_Display_Flag = true;
            }
            // Updates the glyph from the flag just written: true gives ▲, false gives ▼.
            if (my_config_message_in.Bank_Switch_Display_Flag == true)
            {
                button_fold.Text = "▲";     //折叠
            }
            else
            {
                button_fold.Text = "▼";     //展开
            }
            // Subscribers receive the flag's value after the toggle. For example, a flag that was
            // true arrives as false.
            On_bank_select_click(new bank_select_click_EventArgs(my_config_message_in.Bank_Switch_Display_Flag));
        }
        /// <summary>
        /// Re-syncs the glyph when other code has changed `Bank_Switch_Display_Flag`. Unlike the
        /// click handler, it raises no event. `init` must have run first, or the config reference
        /// is still null.
        /// </summary>
        public void set_button_fold_status()
        {
            if (my_config_message_in.Bank_Switch_Display_Flag == true)
            {
                button_fold.Text = "▲";     //折叠
            }
            else
            {
                button_fold.Text = "▼";     //展开
            }
        }

        /// <summary>
        /// The owner calls this with its own undo and redo counts. Values are compared as given;
        /// negative counts simply disable the buttons.
        /// </summary>
        public void set_previous_next_status(int previous_operate_count_in, int next_operate_count_in)
        {
            // Undo needs more than one stored step: a count of 1 leaves it disabled, while 2
            // enables it.
            if (previous_operate_count_in > 1)
            {
                this.button_Return.Enabled = true;
            }
            else
            {
                this.button_Return.Enabled = false;
            }
            // Redo needs at least one step: 0 or less disables it, 1 enables it.
            if (next_operate_count_in > 0)
            {
                this.button_Redo.Enabled = true;
            }
            else
            {
                this.button_Redo.Enabled = false;
            }
        }


        /// <summary>
        /// Each click handler below discards sender and arguments and raises its matching event
        /// with a fresh, empty EventArgs. The toolbar keeps no mode or selection state of its own.
        /// </summary>
        private void button_auto_draw_region_Click(object sender, EventArgs e)
        {
            On_auto_draw_region(new EventArgs());
        }
        private void button_measure_distance_start_Click(object sender, EventArgs e)
        {
            On_measure_distance_start(new EventArgs());
        }
        private void button_measure_distance_stop_Click(object sender, EventArgs e)
        {
            On_measure_distance_stop(new EventArgs());
        }
        private void button_measure_distance_clear_Click(object sender, EventArgs e)
        {
            On_measure_distance_clear(new EventArgs());
        }

        //恢复按钮按下
        private void button_Redo_Click(object sender, EventArgs e)
        {
            On_operate_next(new EventArgs());
        }

        //撤销按钮事件
        private void button_Return_Click(object sender, EventArgs e)
        {
            On_operate_return(new EventArgs());
        }

        /// <summary>
        /// 标尺按钮按下
        /// </summary>
        private void button_AddRuler_Click(object sender, EventArgs e)
        {
            On_add_ruler(new EventArgs());
        }

        /// <summary>
        /// Raises the generic `delete_region` event rather than one of the per-shape delete events.
        /// </summary>
        private void button_DeleteGraph_Click(object sender, EventArgs e)
        {
            On_delete_region(new EventArgs());
        }

        private void button_DeleteCurve_Click(object sender, EventArgs e)
        {
            On_del_free(new EventArgs());
        }

        private void button_AddCurve_Click(object sender, EventArgs e)
        {
            On_add_free(new EventArgs());
        }

        private void button_DeleteSector_Click(object sender, EventArgs e)
        {
            On_del_sector(new EventArgs());
        }

        private void button_AddSector_Click(object sender, EventArgs e)
        {
            On_add_sector(new EventArgs());
        }

        private void button_DeleteCircular_Click(object sender, EventArgs e)
        {
            On_del_circle(new EventArgs());
        }

        private void button_AddCircular_Click(object sender, EventArgs e)
        {
            On_add_circle(new EventArgs());
        }

        private void button_DeletePolygon_Click(object sender, EventArgs e)
        {
            On_del_polygon(new EventArgs());
        }

        private void button_AddPolygon_Click(object sender, EventArgs e)
        {
            On_add_polygon(new EventArgs());
        }

        private void button_DeleteRectangular_Click(object sender, EventArgs e)
        {
            On_del_rectangle(new EventArgs());
        }

        private void button_AddRectangular_Click(object sender, EventArgs e)
        {
            On_add_rectangle(new EventArgs());
        }

        private void button_DeleteLine_Click(object sender, EventArgs e)
        {
            On_del_line(new EventArgs());
        }

        private void button_AddLine_Click(object sender, EventArgs e)
        {
            On_add_line(new EventArgs());
        }

        private void button_AddPoint_Click(object sender, EventArgs e)
        {
            On_add_point(new EventArgs());
        }

        private void button_Arrow_Click(object sender, EventArgs e)
        {
            On_select_arrow(new EventArgs());
        }

        /// <summary>
        /// 移动按钮按下
        /// </summary>
        private void button_Move_Click(object sender, EventArgs e)
        {
            On_graph_move(new EventArgs());
        }

        /// <summary>
        /// 整体显示按钮按下
        /// </summary>
        private void button_NormalDisplay_Click(object sender, EventArgs e)
        {
            On_graph_display_all(new EventArgs());
        }

        /// <summary>
        /// 缩小按钮按下
        /// </summary>
        private void button_Reduce_Click(object sender, EventArgs e)
        {
            On_graph_reduce(new EventArgs());
        }

        /// <summary>
        /// 放大按钮按下
        /// </summary>
        private void button_Enlarge_Click(object sender, EventArgs e)
        {
            On_graph_enlarge(new EventArgs());
        }


        /// <summary>
        /// 重设界面大小
        /// </summary>
        /// <param name="size_in"></param>
        public void renew_size(Point location_in, Size size_in)
        {
            panel_DrawTool.Size = size_in;
            panel_DrawTool.Location = location_in;
        }

        /// <summary>
        /// 释放界面元素
        /// </summary>
        public void Dispose()
        {
            panel_DrawTool.Dispose();
            button_fold.Dispose();
            button_Enlarge.Dispose(); button_Reduce.Dispose();
            button_NormalDisplay.Dispose();            //整体显示
            button_Move.Dispose();
            button_Arrow.Dispose();
            button_AddPoint.Dispose();
            //画线
            button_AddLine.Dispose();
            button_DeleteLine.Dispose();
            //矩形
            button_AddRectangular.Dispose();
            button_DeleteRectangular.Dispose();
            //多边形
            button_AddPolygon.Dispose();
            button_DeletePolygon.Dispose();
            //圆
            button_AddCircular.Dispose();
            button_DeleteCircular.Dispose();
            //扇形
            button_AddSector.Dispose();
            button_DeleteSector.Dispose();
            //自由曲线
            button_AddCurve.Dispose();
            button_DeleteCurve.Dispose();
            //删除区域
            button_DeleteGraph.Dispose();
            //标尺
            button_AddRuler.Dispose();
            //撤销
            button_Return.Dispose();
            //重做
            button_Redo.Dispose();
            // The ToolTip is not a child control, so this call is what releases it.
            toolTip1.Dispose();
        }


        //语言切换
        /// <summary>
        /// 切换为中文语言
        /// </summary>
        public void set_language_chinese()
        {
            toolTip1.SetToolTip(button_fold, ClassLibrary_language.language_chinese.折叠);
            toolTip1.SetToolTip(button_Enlarge, ClassLibrary_language.language_chinese.放大);
            toolTip1.SetToolTip(button_Reduce, ClassLibrary_language.language_chinese.缩小);
            toolTip1.SetToolTip(button_NormalDisplay, ClassLibrary_language.language_chinese.整体显示);
            toolTip1.SetToolTip(button_Move, ClassLibrary_language.language_chinese.移动);
            toolTip1.SetToolTip(button_Arrow, ClassLibrary_language.language_chinese.选中编辑点);
            toolTip1.SetToolTip(button_AddPoint, ClassLibrary_language.language_chinese.添加编辑点);
            toolTip1.SetToolTip(button_AddLine, ClassLibrary_language.language_chinese.添加直线);
            toolTip1.SetToolTip(button_DeleteLine, ClassLibrary_language.language_chinese.删除直线);
            toolTip1.SetToolTip(button_AddRectangular, ClassLibrary_language.language_chinese.添加矩形);
            toolTip1.SetToolTip(button_DeleteRectangular, ClassLibrary_language.language_chinese.删除矩形);
            toolTip1.SetToolTip(button_AddPolygon, ClassLibrary_language.language_chinese.添加多边形);
            toolTip1.SetToolTip(button_DeletePolygon, ClassLibrary_language.language_chinese.删除多边形);
            toolTip1.SetToolTip(button_AddCircular, ClassLibrary_language.language_chinese.添加圆);
            toolTip1.SetToolTip(button_DeleteCircular, ClassLibrary_language.language_chinese.删除圆);
            toolTip1.SetToolTip(button_AddSector, ClassLibrary_language.language_chinese.添加扇形);
            toolTip1.SetToolTip(button_DeleteSector, ClassLibrary_language.language_chinese.删除扇形);
            toolTip1.SetToolTip(button_AddCurve, ClassLibrary_language.language_chinese.添加自由曲线);
            toolTip1.SetToolTip(button_DeleteCurve, ClassLibrary_language.language_chinese.删除自由曲线);
            toolTip1.SetToolTip(button_DeleteGraph, ClassLibrary_language.language_chinese.删除区域);
            toolTip1.SetToolTip(button_AddRuler, ClassLibrary_language.language_chinese.标尺);
            toolTip1.SetToolTip(button_Return, ClassLibrary_language.language_chinese.撤销);
            toolTip1.SetToolTip(button_Redo, ClassLibrary_language.language_chinese.重做);
        }
        /// <summary>
        /// 切换为英文语言
        /// </summary>
        public void set_language_english()
        {
            toolTip1.SetToolTip(button_fold, ClassLibrary_language.language_english.折叠);
            toolTip1.SetToolTip(button_Enlarge, ClassLibrary_language.language_english.放大);
            toolTip1.SetToolTip(button_Reduce, ClassLibrary_language.language_english.缩小);
            toolTip1.SetToolTip(button_NormalDisplay, ClassLibrary_language.language_english.整体显示);
            toolTip1.SetToolTip(button_Move, ClassLibrary_language.language_english.移动);
            toolTip1.SetToolTip(button_Arrow, ClassLibrary_language.language_english.选中编辑点);
            toolTip1.SetToolTip(button_AddPoint, ClassLibrary_language.language_english.添加编辑点);
            toolTip1.SetToolTip(button_AddLine, ClassLibrary_language.language_english.添加直线);
            toolTip1.SetToolTip(button_DeleteLine, ClassLibrary_language.language_english.删除直线);
            toolTip1.SetToolTip(button_AddRectangular, ClassLibrary_language.language_english.添加矩形);
            toolTip1.SetToolTip(button_DeleteRectangular, ClassLibrary_language.language_english.删除矩形);
            toolTip1.SetToolTip(button_AddPolygon, ClassLibrary_language.language_english.添加多边形);
            toolTip1.SetToolTip(button_DeletePolygon, ClassLibrary_language.language_english.删除多边形);
            toolTip1.SetToolTip(button_AddCircular, ClassLibrary_language.language_english.添加圆);
            toolTip1.SetToolTip(button_DeleteCircular, ClassLibrary_language.language_english.删除圆);
            toolTip1.SetToolTip(button_AddSector, ClassLibrary_language.language_english.添加扇形);
            toolTip1.SetToolTip(button_DeleteSector, ClassLibrary_language.language_english.删除扇形);
            toolTip1.SetToolTip(button_AddCurve, ClassLibrary_language.language_english.添加自由曲线);
            toolTip1.SetToolTip(button_DeleteCurve, ClassLibrary_language.language_english.删除自由曲线);
            toolTip1.SetToolTip(button_DeleteGraph, ClassLibrary_language.language_english.删除区域);
            toolTip1.SetToolTip(button_AddRuler, ClassLibrary_language.language_english.标尺);
            toolTip1.SetToolTip(button_Return, ClassLibrary_language.language_english.撤销);
            toolTip1.SetToolTip(button_Redo, ClassLibrary_language.language_english.重做);
        }
    }
}
