/*
 * Turns mouse actions on the picture box and toolbar commands into typed events, according to an
 * editing mode chosen through set_draw_status (arrow, add_edit_point, shift, ruler or edit_graph).
 * The host first pushes the cursor's picture-space position through picture_real_position_renew.
 * The MouseDown, MouseMove and MouseUp handlers then use that stored position, or the raw client
 * position when panning, to drive multi-step gestures: a two-click ruler, a press-drag-release
 * pan, a point drag, or a shape built point by point. Shape points collect in draw_graph, previews
 * go out through draw_temporary_graph_event, and each finished shape goes to
 * laserscan_draw_graph_event before the points are cleared for the next shape. Most other public
 * methods wrap their argument in an EventArgs class and raise the matching event, which does
 * nothing when no handler is attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary_common;
using ClassLibrary_DRAWING;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// Keeps the mode and the state of each gesture between calls, so the mouse handlers must be
    /// fed in the order the control raises them. The MouseMove calls that arrive between a
    /// MouseDown and a MouseUp are what turn a press into a pan, a point drag, a ruler stretch or a
    /// freehand line.
    /// </summary>
    class Class_command_detect
    {
        /// <summary>
        /// Measure-distance events carry no data. They are raised only by the measure_distance_*
        /// methods near the end of the class, with no mode check and no state kept here.
        /// </summary>
        public event EventHandler<EventArgs> measure_distance_start_event;
        public event EventHandler<EventArgs> measure_distance_stop_event;
        public event EventHandler<EventArgs> measure_distance_clear_event;

        /// <summary>
        /// Raised by auto_draw_region with empty arguments; nothing in this class builds the
        /// region.
        /// </summary>
        public event EventHandler<EventArgs> auto_draw_region_event;

        /// <summary>
        /// View zoom events, raised by the *_input methods. No factor is passed, so the handler
        /// chooses the zoom step.
        /// </summary>
        public event EventHandler<EventArgs> picture_magnify_event;
        public event EventHandler<EventArgs> picture_reduce_event;
        public event EventHandler<EventArgs> picture_display_all_event;
        public event EventHandler<picture_move_EventArgs> picture_move_event;
        /// <summary>
        /// space_grid and coordinate_type events only forward the values given to space_grid_input
        /// and coordinate_type_input; this class stores neither value.
        /// </summary>
        public event EventHandler<space_grid_EventArgs> space_grid_event;
        public event EventHandler<coordinate_type_EventArgs> coordinate_type_event;
        /// <summary>
        /// Raised from renew_size_input with the picture box location and size, which the class
        /// passes on without keeping them.
        /// </summary>
        public event EventHandler<renew_size_EventArgs> renew_size_event;
        /// <summary>
        /// Raised from MouseWheel. flag_large_reduce is passed through unchanged, so its meaning is
        /// settled between the caller and the handler.
        /// </summary>
        public event EventHandler<mouse_wheel_EventArgs> mouse_wheel_event;
        /// <summary>
        /// Raised on every MouseMove in any mode. It carries client pixel coordinates taken
        /// directly from MouseEventArgs, not the picture-space position.
        /// </summary>
        public event EventHandler<picture_mouse_move_EventArgs> picture_mouse_move;
        /// <summary>
        /// Raised each time picture_real_position_renew stores a position, echoing x, y, radius and
        /// angle back out.
        /// </summary>
        public event EventHandler<ChangeLocation_EventArgs> ChangeLocation;
        /// <summary>
        /// Raised after set_draw_status accepts a mode change. It is not raised when the change is
        /// refused because no edit region exists.
        /// </summary>
        public event EventHandler<draw_status_EventArgs> draw_status_event;
        /// <summary>
        /// Preview channel for a shape under construction. A graph with a type and operation but no
        /// points wipes the preview; one is sent after every commit, cancel and mode change.
        /// </summary>
        public event EventHandler<draw_temporary_graph_EventArgs> draw_temporary_graph_event;
        public event EventHandler<EventArgs> shift_move_start_event;
        /// <summary>
        /// Pan offsets sent while the left button is held in shift mode. shift_move_start_event is
        /// raised first, on the press, so the handler can record where the view stood before the
        /// drag.
        /// </summary>
        public event EventHandler<shift_move_EventArgs> shift_move_event;
        
        /// <summary>
        /// Commit channel. It carries the finished shape with all of its points, raised right after
        /// a clearing preview and right before draw_graph is emptied.
        /// </summary>
        public event EventHandler<laserscan_draw_graph_EventArgs> laserscan_draw_graph_event;

        /// <summary>
        /// Point-editing events for add_edit_point and arrow modes. All of them are positioned with
        /// the stored picture-space coordinates, not the mouse event's pixels.
        /// </summary>
        public event EventHandler<add_edit_point_EventArgs> add_edit_point_event;
        /// <summary>
        /// Raised on a left press in arrow mode when an edit region exists. Drag events only follow
        /// once drag_edit_point_start has been called and has set drag_start_flag.
        /// </summary>
        public event EventHandler<drag_edit_point_start_EventArgs> drag_edit_point_start_event;
        public event EventHandler<drag_edit_point_EventArgs> drag_edit_point_event;
        /// <summary>
        /// Raised on MouseUp only if a drag was actually running. A press that was never followed
        /// by drag_edit_point_start produces no over event.
        /// </summary>
        public event EventHandler<EventArgs> drag_edit_point_over_event;
        /// <summary>
        /// Raised from all_edit_point_display_change with the flag passed on unchanged.
        /// </summary>
        public event EventHandler<all_edit_point_display_change_EventArgs> all_edit_point_display_change_event;
        /// <summary>
        /// Whole-region transforms carry no amount, so how far to scale, rotate or move is decided
        /// by the handler.
        /// </summary>
        public event EventHandler<EventArgs> region_magnify_reduce_event;
        public event EventHandler<EventArgs> all_region_rotate_event;
        public event EventHandler<EventArgs> all_region_move_event;
        /// <summary>
        /// Carries the whole-degree integer angle given to set_Draw_Plane_Rotate_Deg.
        /// </summary>
        public event EventHandler<Draw_Plane_Rotate_EventArgs> Draw_Plane_Rotate_event;
        

        /// <summary>
        /// Region and bank clipboard events with empty arguments. What is copied or pasted, and
        /// where it is held, is left entirely to the handlers.
        /// </summary>
        public event EventHandler<EventArgs> delete_region_event;
        public event EventHandler<EventArgs> region_copy_event;
        public event EventHandler<EventArgs> region_paste_event;
        public event EventHandler<EventArgs> region_left_swap_right_paste_event;
        public event EventHandler<EventArgs> bank_copy_event;
        public event EventHandler<EventArgs> bank_paste_event;

        /// <summary>
        /// Raised both while the ruler end follows the mouse and when the second click fixes it.
        /// FINAL_POINT_STATUS tells the two apart: false while following, true once placed.
        /// </summary>
        public event EventHandler<place_ruler_EventArgs> place_ruler_event;

        /// <summary>
        /// Decides which branch each mouse handler runs. Only set_draw_status changes it after the
        /// constructor sets it to arrow.
        /// </summary>
        private draw_method_TYPE draw_method;   //用来记录选中的绘图模式
        /// <summary>
        /// Shape being built in edit_graph mode. set_draw_status copies the shape kind and
        /// operation into it. Clicks, free-line moves, data entry and draw_graph_return change its
        /// point list, and every finishing path clears that list afterwards.
        /// </summary>
        private Class_graph draw_graph;         //当前选中用户图形
        /// <summary>
        /// True while a shape is in progress. A MouseDown sets it and clears old points if it was
        /// unset, and set_draw_status sets it on entering edit_graph. Finishing and cancelling
        /// reset it, while draw_graph_return leaves it true even after removing the last point.
        /// </summary>
        private bool draw_region_start;         //绘图启动

        /// <summary>
        /// Used only to fetch the current edit region, both when a point drag starts and when
        /// set_draw_status checks whether an editing mode may be entered.
        /// </summary>
        private Class_LASERSCAN laserscan;      //传入的laserscan指针

        //与拖动有关
        private bool shift_flag;                //移动参数
        /// <summary>
        /// Pan anchor in client pixels, recorded on the press. Every move reports its offset from
        /// this point, not from the previous move.
        /// </summary>
        private int shift_start_x;              //移动开始点x
        private int shift_start_y;              //移动开始点y
        /// <summary>
        /// Latest pan position, overwritten on every move while shift_flag is set.
        /// </summary>
        private int shift_stop_x;               //移动结束点x
        private int shift_stop_y;               //移动结束点y

        //图像上鼠标位置（图像坐标系下括算）
        private double picture_real_deg;        //实际对应的角度
        private int picture_real_r;   //实际对应的半径
        /// <summary>
        /// picture_real_x and picture_real_y hold the picture-space cursor stored by
        /// picture_real_position_renew. Every placed point reads them instead of MouseEventArgs:
        /// edit points, ruler ends, shape vertices and the data-entry default. If the host has not
        /// refreshed them for the current cursor, the previous values are used.
        /// </summary>
        private int picture_real_x;   //实际对应的x
        private int picture_real_y;   //实际对应的y

        //与拖动点有关
        private int drag_draw_start_n;
        /// <summary>
        /// Snapshot of the edit region's points, refilled on each arrow-mode press. Each drag event
        /// gets its own copy of it, so handlers always see the region as it was when the drag
        /// began.
        /// </summary>
        private Class_REGION drag_start_region;
        /// <summary>
        /// Set only by drag_edit_point_start, and reset by the next arrow-mode press and by
        /// MouseUp. One drag therefore runs from that call to the next release.
        /// </summary>
        private bool drag_start_flag;           //启动拖动参数

        //与标尺有关
        private bool draw_ruler_start;          //标尺绘制启动
        //标尺
        private Class_ruler my_ruler;

        /// <summary>
        /// A single dialog instance reused for every data entry. Its X and Y are overwritten with
        /// the current cursor before each showing.
        /// </summary>
        private Form_draw_data_input form_draw_data_input;


        /// <summary>
        /// Starts in arrow mode with every gesture idle and raises no events.
        /// </summary>
        public Class_command_detect(Class_LASERSCAN laserscan_in)
        {
            this.laserscan = laserscan_in;

            //初始状态设置
            this.draw_method = draw_method_TYPE.arrow;
            // The pan is not armed until a left press in shift mode.
            this.shift_flag = false;

            // Kind and operation stay at Class_graph defaults until set_draw_status copies a real
            // selection in.
            this.draw_graph = new Class_graph();

            this.drag_draw_start_n = 0;
            // Created once and later refilled through copy with the current edit region's points
            // on each arrow-mode press.
            this.drag_start_region = new Class_REGION(0, region_type.protect);
            this.drag_start_flag = false;

            // The ruler object persists across placements. Each new first click overwrites its
            // start point and both statuses, but its end point stays until the mouse moves.
            this.my_ruler = new Class_ruler();
            this.draw_ruler_start = false;

            this.draw_region_start = false;

            // The dialog is built here once rather than on each data entry, so values typed last
            // time survive only until draw_graph_data_in presets X and Y again.
            this.form_draw_data_input = new Form_draw_data_input();
        }

        /// <summary>
        /// Each raise helper checks for subscribers first, because invoking an event with no
        /// handlers attached would throw a NullReferenceException. With no subscriber the call does
        /// nothing.
        /// </summary>
        private void On_measure_distance_start(EventArgs e)
        {
            if (measure_distance_start_event != null)
            {
                measure_distance_start_event(this, e);
            }
        }

        private void On_measure_distance_stop(EventArgs e)
        {
            if (measure_distance_stop_event != null)
            {
                measure_distance_stop_event(this, e);
            }
        }

        private void On_measure_distance_clear(EventArgs e)
        {
            if (measure_distance_clear_event != null)
            {
                measure_distance_clear_event(this, e);
            }
        }


        private void On_auto_draw_region(EventArgs e)
        {
            if (auto_draw_region_event != null)
            {
                auto_draw_region_event(this, e);
            }
        }

        private void On_picture_magnify_event(EventArgs e)
        {
            if (picture_magnify_event != null)
            {
                picture_magnify_event(this, e);
            }
        }

        private void On_picture_reduce_event(EventArgs e)
        {
            if (picture_reduce_event != null)
            {
                picture_reduce_event(this, e);
            }
        }

        private void On_picture_display_all_event(EventArgs e)
        {
            if (picture_display_all_event != null)
            {
                picture_display_all_event(this, e);
            }
        }

        private void On_picture_move_event(picture_move_EventArgs e)
        {
            if (picture_move_event != null)
            {
                picture_move_event(this, e);
            }
        }

        private void On_space_grid_event(space_grid_EventArgs e)
        {
            if (space_grid_event != null)
            {
                space_grid_event(this, e);
            }
        }

        private void On_coordinate_type_event(coordinate_type_EventArgs e)
        {
            if (coordinate_type_event != null)
            {
                coordinate_type_event(this, e);
            }
        }

        private void On_renew_size_event(renew_size_EventArgs e)
        {
            if (renew_size_event != null)
            {
                renew_size_event(this, e);
            }
        }

        private void On_mouse_wheel_event(mouse_wheel_EventArgs e)
        {
            if (mouse_wheel_event != null)
            {
                mouse_wheel_event(this, e);
            }
        }

        private void On_picture_mouse_move(picture_mouse_move_EventArgs e)
        {
            if (picture_mouse_move != null)
            {
                picture_mouse_move(this, e);
            }
        }

        /// <summary>
        /// Same pattern as the other raise helpers. It is fired on every position update, so
        /// handlers run at mouse-move rate.
        /// </summary>
        private void OnChangeLocation(ChangeLocation_EventArgs e)
        {
            if (ChangeLocation != null)
            {
                this.ChangeLocation(this, e);
            }
        }

        private void On_draw_status_event(draw_status_EventArgs e)
        {
            if (draw_status_event != null)
            {
                draw_status_event(this, e);
            }
        }

        /// <summary>
        /// Preview helper. Callers pass either a graph rebuilt for preview or draw_graph itself,
        /// and the args rebuild it again.
        /// </summary>
        private void On_draw_temporary_graph_event(draw_temporary_graph_EventArgs e)
        {
            if (draw_temporary_graph_event != null)
            {
                draw_temporary_graph_event(this, e);
            }
        }

        private void On_shift_move_start_event(EventArgs e)
        {
            if (shift_move_start_event != null)
            {
                shift_move_start_event(this, e);
            }
        }

        private void On_shift_move_event(shift_move_EventArgs e)
        {
            if (shift_move_event != null)
            {
                shift_move_event(this, e);
            }
        }

        /// <summary>
        /// Commit helper. Callers clear draw_graph right after this returns, which relies on the
        /// args already holding their own rebuilt graph.
        /// </summary>
        private void On_laserscan_draw_graph_event(laserscan_draw_graph_EventArgs e)
        {
            if (laserscan_draw_graph_event != null)
            {
                laserscan_draw_graph_event(this, e);
            }
        }

        private void On_add_edit_point_event(add_edit_point_EventArgs e)
        {
            if (add_edit_point_event != null)
            {
                add_edit_point_event(this, e);
            }
        }

        private void On_drag_edit_point_start_event(drag_edit_point_start_EventArgs e)
        {
            if (drag_edit_point_start_event != null)
            {
                drag_edit_point_start_event(this, e);
            }
        }

        private void On_drag_edit_point_event(drag_edit_point_EventArgs e)
        {
            if (drag_edit_point_event != null)
            {
                drag_edit_point_event(this, e);
            }
        }

        private void On_drag_edit_point_over_event(EventArgs e)
        {
            if (drag_edit_point_over_event != null)
            {
                drag_edit_point_over_event(this, e);
            }
        }

        private void On_all_edit_point_display_change_event(all_edit_point_display_change_EventArgs e)
        {
            if (all_edit_point_display_change_event != null)
            {
                all_edit_point_display_change_event(this, e);
            }
        }

        private void On_region_magnify_reduce_event(EventArgs e)
        {
            if (region_magnify_reduce_event != null)
            {
                region_magnify_reduce_event(this, e);
            }
        }

        private void On_all_region_rotate_event(EventArgs e)
        {
            if (all_region_rotate_event != null)
            {
                all_region_rotate_event(this, e);
            }
        }

        private void On_all_region_move_event(EventArgs e)
        {
            if (all_region_move_event != null)
            {
                all_region_move_event(this, e);
            }
        }

        private void On_Draw_Plane_Rotate_event(Draw_Plane_Rotate_EventArgs e)
        {
            if (Draw_Plane_Rotate_event != null)
            {
                Draw_Plane_Rotate_event(this, e);
            }
        }
        

        private void On_delete_region_event(EventArgs e)
        {
            if (delete_region_event != null)
            {
                delete_region_event(this, e);
            }
        }

        private void On_region_copy_event(EventArgs e)
        {
            if (region_copy_event != null)
            {
                region_copy_event(this, e);
            }
        }

        private void On_region_paste_event(EventArgs e)
        {
            if (region_paste_event != null)
            {
                region_paste_event(this, e);
            }
        }

        private void On_region_left_swap_right_paste_event(EventArgs e)
        {
            if (region_left_swap_right_paste_event != null)
            {
                region_left_swap_right_paste_event(this, e);
            }
        }

        private void On_bank_copy_event(EventArgs e)
        {
            if (bank_copy_event != null)
            {
                bank_copy_event(this, e);
            }
        }

        private void On_bank_paste_event(EventArgs e)
        {
            if (bank_paste_event != null)
            {
                bank_paste_event(this, e);
            }
        }

        private void On_place_ruler_event(place_ruler_EventArgs e)
        {
            if (place_ruler_event != null)
            {
                place_ruler_event(this, e);
            }
        }



        /// <summary>
        /// Read-only bundle of pan start, stop and previous offsets, each fixed in the constructor.
        /// </summary>
        public class picture_move_EventArgs : EventArgs
        {
            private int shift_start_x;
            private int shift_start_y;
            private int shift_stop_x;
            private int shift_stop_y;
            private int old_shift_x;
            private int old_shift_y;

            public picture_move_EventArgs(int shift_start_x_in, int shift_start_y_in, int shift_stop_x_in, int shift_stop_y_in, int old_shift_x_in, int old_shift_y_in)
            {
                this.shift_start_x = shift_start_x_in;
                this.shift_start_y = shift_start_y_in;
                this.shift_stop_x = shift_stop_x_in;
                this.shift_stop_y = shift_stop_y_in;

                this.old_shift_x = old_shift_x_in;
                this.old_shift_y = old_shift_y_in;
            }

            public int SHIFT_START_X
            {
                get
                {
                    return this.shift_start_x;
                }
            }

            public int SHIFT_START_Y
            {
                get
                {
                    return this.shift_start_y;
                }
            }

            public int SHIFT_STOP_X
            {
                get
                {
                    return this.shift_stop_x;
                }
            }

            public int SHIFT_STOP_Y
            {
                get
                {
                    return this.shift_stop_y;
                }
            }

            public int OLD_SHIFT_X
            {
                get
                {
                    return this.old_shift_x;
                }
            }

            public int OLD_SHIFT_Y
            {
                get
                {
                    return this.old_shift_y;
                }
            }
        }

        public class space_grid_EventArgs : EventArgs
        {
            private int space_grid;                 //弧度跨度

            public space_grid_EventArgs(int space_grid_in)
            {
                this.space_grid = space_grid_in;
            }

            public int SPACE_GRID
            {
                get
                {
                    return this.space_grid;
                }
            }
        }

        public class coordinate_type_EventArgs : EventArgs
        {
            private CoordinateType coordinate_type;

            public coordinate_type_EventArgs(CoordinateType coordinate_type_in)
            {
                this.coordinate_type = coordinate_type_in;
            }

            public CoordinateType COORDINATE_TYPE
            {
                get
                {
                    return this.coordinate_type;
                }
            }
        }


        public class renew_size_EventArgs : EventArgs
        {
            private Point location; //picturebox的location
            private Size size;   //picturebox的size

            public renew_size_EventArgs(Point location_in, Size size_in)
            {
                this.location = location_in;
                this.size = size_in;
            }

            public Point LOCATION
            {
                get
                {
                    return this.location;
                }
            }

            public Size SIZE
            {
                get
                {
                    return this.size;
                }
            }
        }

        public class mouse_wheel_EventArgs : EventArgs
        {
            private Point location; //picturebox的location
            private int flag_large_reduce;
            private Point position; //鼠标的位置

            public mouse_wheel_EventArgs(Point location_in, int flag_large_reduce_in, Point position_in)
            {
                this.location = location_in;
                this.flag_large_reduce = flag_large_reduce_in;
                this.position = position_in;
            }

            public Point LOCATION
            {
                get
                {
                    return this.location;
                }
            }

            public int FLAG_LARGE_REDUCE
            {
                get
                {
                    return this.flag_large_reduce;
                }
            }

            public Point POSITION
            {
                get
                {
                    return this.position;
                }
            }
        }

        /// <summary>
        /// Client pixel coordinates passed straight from MouseEventArgs, with no conversion to
        /// picture space.
        /// </summary>
        public class picture_mouse_move_EventArgs : EventArgs
        {
            private int x;
            private int y;

            public picture_mouse_move_EventArgs(int x_in, int y_in)
            {
                this.x = x_in;
                this.y = y_in;
            }

            public int X
            {
                get
                {
                    return this.x;
                }
            }

            public int Y
            {
                get
                {
                    return this.y;
                }
            }
        }

        /// <summary>
        /// Mirrors the four values stored by picture_real_position_renew, so handlers get both the
        /// picture x and y and the radius and angle form of the same position.
        /// </summary>
        public class ChangeLocation_EventArgs : EventArgs
        {
            private int x;          //鼠标的横向位置
            private int y;          //鼠标的纵向位置
            private int r;      //鼠标的雷达数据位置，r方向
            private double deg; //鼠标的雷达数据位置，角度方向

            public ChangeLocation_EventArgs(int x_in, int y_in, int r_in, double deg_in)
            {
                this.x = x_in;
                this.y = y_in;
                this.r = r_in;
                this.deg = deg_in;
            }

            public int X
            {
                get
                {
                    return this.x;
                }
            }

            public int Y
            {
                get
                {
                    return this.y;
                }
            }

            public int R
            {
                get
                {
                    return this.r;
                }
            }

            public double DEG
            {
                get
                {
                    return this.deg;
                }
            }
        }

        
        /// <summary>
        /// Rebuilds the graph instead of keeping the sender's object. It creates a new Class_graph,
        /// copies the kind and operation, and adds each point in order, so later changes the sender
        /// makes to its own graph object are not shared through these args.
        /// </summary>
        public class draw_status_EventArgs : EventArgs
        {
            private draw_method_TYPE draw_method;
            private Class_graph draw_graph;

            public draw_status_EventArgs(draw_method_TYPE draw_method_in, Class_graph draw_graph_in)
            {
                this.draw_method = draw_method_in;
                this.draw_graph = new Class_graph();
                this.draw_graph.TYPE = draw_graph_in.TYPE;
                this.draw_graph.OPERATE = draw_graph_in.OPERATE;
                // Example: a sender graph with points (3,4),(7,9) gives an args graph with
                // (3,4),(7,9). An empty sender graph gives an empty one, which is how clearing
                // previews travel.
                for (int n = 0; n < draw_graph_in.point_group.Count; n++)
                {
                    this.draw_graph.point_group.Add(new Point(draw_graph_in.point_group[n].X, draw_graph_in.point_group[n].Y));
                }
            }

            public draw_method_TYPE DRAW_METHOD
            {
                get
                {
                    return this.draw_method;
                }
            }

            public Class_graph DRAW_GRAPH
            {
                get
                {
                    return this.draw_graph;
                }
            }
        }

        /// <summary>
        /// Same rebuild as draw_status_EventArgs. Previews of a graph still being edited therefore
        /// arrive as a separate object each time.
        /// </summary>
        public class draw_temporary_graph_EventArgs : EventArgs
        {
            private Class_graph draw_graph;

            public draw_temporary_graph_EventArgs(Class_graph draw_graph_in)
            {
                this.draw_graph = new Class_graph();
                this.draw_graph.TYPE = draw_graph_in.TYPE;
                this.draw_graph.OPERATE = draw_graph_in.OPERATE;
                for (int n = 0; n < draw_graph_in.point_group.Count; n++)
                {
                    this.draw_graph.point_group.Add(new Point(draw_graph_in.point_group[n].X, draw_graph_in.point_group[n].Y));
                }
            }

            public Class_graph DRAW_GRAPH
            {
                get
                {
                    return this.draw_graph;
                }
            }
        }   

        public class shift_move_EventArgs : EventArgs
        {
            private int x_move_value;
            private int y_move_value;

            public shift_move_EventArgs(int x_move_value_in, int y_move_value_in)
            {
                this.x_move_value = x_move_value_in;
                this.y_move_value = y_move_value_in;
            }

            public int X_MOVE_VALUE
            {
                get
                {
                    return this.x_move_value;
                }
            }

            public int Y_MOVE_VALUE
            {
                get
                {
                    return this.y_move_value;
                }
            }
        }

        /// <summary>
        /// Same rebuild for the committed shape. The sender can empty draw_graph right after
        /// raising without touching the object the handler received.
        /// </summary>
        public class laserscan_draw_graph_EventArgs : EventArgs
        {
            private Class_graph draw_graph;

            public laserscan_draw_graph_EventArgs(Class_graph draw_graph_in)
            {
                this.draw_graph = new Class_graph();
                this.draw_graph.TYPE = draw_graph_in.TYPE;
                this.draw_graph.OPERATE = draw_graph_in.OPERATE;
                for (int n = 0; n < draw_graph_in.point_group.Count; n++)
                {
                    this.draw_graph.point_group.Add(new Point(draw_graph_in.point_group[n].X, draw_graph_in.point_group[n].Y));
                }
            }

            public Class_graph DRAW_GRAPH
            {
                get
                {
                    return this.draw_graph;
                }
            }
        }

        /// <summary>
        /// Wraps the picture-space position into a Point for an edit point to be added.
        /// </summary>
        public class add_edit_point_EventArgs : EventArgs
        {
            //传入的数据
            private Point point;

            public add_edit_point_EventArgs(int x, int y)
            {
                this.point = new Point(x, y);
            }

            public Point POINT
            {
                get
                {
                    return this.point;
                }
            }
        }

        /// <summary>
        /// Picture-space position of the press that may begin a point drag.
        /// </summary>
        public class drag_edit_point_start_EventArgs : EventArgs
        {
            //传入的数据
            private Point point;

            public drag_edit_point_start_EventArgs(int x, int y)
            {
                this.point = new Point(x, y);
            }

            public Point POINT
            {
                get
                {
                    return this.point;
                }
            }
        }

        /// <summary>
        /// Bundles the current cursor, the point number computed by drag_edit_point_start, and a
        /// private copy of the region snapshot taken at the press.
        /// </summary>
        public class drag_edit_point_EventArgs : EventArgs
        {
            //传入的数据
            private Point point;
            private int start_n;
            private Class_REGION start_region;

            public drag_edit_point_EventArgs(int x, int y, Class_REGION start_region_in, int start_in)
            {
                this.point = new Point(x, y);
                this.start_n = start_in;
                // Each event gets a new Class_REGION filled by copy from the snapshot's points,
                // not the shared drag_start_region object itself.
                this.start_region = new Class_REGION(0, region_type.protect);
                this.start_region.copy(start_region_in.REGION_POINT_GROUP);
            }

            public Point POINT
            {
                get
                {
                    return this.point;
                }
            }

            public int START_N
            {
                get
                {
                    return this.start_n;
                }
            }

            public Class_REGION START_REGION
            {
                get
                {
                    return this.start_region;
                }
            }
        }

        /// <summary>
        /// Show-or-hide flag for all edit points, passed unchanged from
        /// all_edit_point_display_change.
        /// </summary>
        public class all_edit_point_display_change_EventArgs : EventArgs
        {
            private bool flag;

            public all_edit_point_display_change_EventArgs(bool flag_in)
            {
                this.flag = flag_in;
            }

            public bool FLAG
            {
                get
                {
                    return this.flag;
                }
            }
        }

        /// <summary>
        /// Whole-degree angle for rotating the drawing plane.
        /// </summary>
        public class Draw_Plane_Rotate_EventArgs : EventArgs
        {
            private int deg;

            public Draw_Plane_Rotate_EventArgs(int deg_in)
            {
                this.deg = deg_in;
            }

            public int DEG
            {
                get
                {
                    return this.deg;
                }
            }
        }

        /// <summary>
        /// Copies the two statuses and two points into a new Class_ruler. Later clicks and moves
        /// that update my_ruler do not alter the object a handler already holds.
        /// </summary>
        public class place_ruler_EventArgs : EventArgs
        {
            private Class_ruler ruler;

            public place_ruler_EventArgs(Class_ruler ruler_in)
            {
                this.ruler = new Class_ruler();
                this.ruler.START_POINT_STATUS = ruler_in.START_POINT_STATUS;
                this.ruler.FINAL_POINT_STATUS = ruler_in.FINAL_POINT_STATUS;
                this.ruler.START_POINT = ruler_in.START_POINT;
                this.ruler.FINAL_POINT = ruler_in.FINAL_POINT;
            }

            public Class_ruler RULER
            {
                get
                {
                    return this.ruler;
                }
            }
        }


        //上层处理

        //区域放大
        public void picture_magnify_input()
        {
            // View commands keep no state here; each just raises its event with empty arguments.
            On_picture_magnify_event(new EventArgs());
        }
        //区域缩小
        public void picture_reduce_input()
        {
            On_picture_reduce_event(new EventArgs());
        }
        //区域显示全部
        public void picture_display_all_input()
        {
            On_picture_display_all_event(new EventArgs());
        }
        //间隔格改变
        public void space_grid_input(int space_grid_in)
        {
            // Grid spacing is forwarded as given, with no range check.
            On_space_grid_event(new space_grid_EventArgs(space_grid_in));
        }
        //坐标方式改变
        public void coordinate_type_input(CoordinateType coordinate_type_in)
        {
            // Coordinate mode is forwarded as given; the mouse handlers do not depend on it.
            On_coordinate_type_event(new coordinate_type_EventArgs(coordinate_type_in));
        }
        //窗口大小改变
        public void renew_size_input(Point location_in, Size size_in)
        {
            // Window size changes are forwarded with the picture box's location and size.
            On_renew_size_event(new renew_size_EventArgs(location_in, size_in));
        }
        //鼠标滚动
        public void MouseWheel(Point location_in, int flag_large_reduce_in, Point position_in)
        {
            // Passes the wheel values through without interpreting the zoom flag or positions.
            On_mouse_wheel_event(new mouse_wheel_EventArgs(location_in, flag_large_reduce_in, position_in));
        }

        //界面消息
        public void picturebox_MouseDown(MouseEventArgs e)
        {
            // Only the left button is handled on press; other buttons do nothing here. MouseMove
            // and MouseUp, by contrast, act whatever button is involved.
            if (e.Button == MouseButtons.Left)
            {
                //增加点模式
                if (draw_method == draw_method_TYPE.add_edit_point)
                {
                    //鼠标点下触发区域增加事件
                    On_add_edit_point_event(new add_edit_point_EventArgs(this.picture_real_x, this.picture_real_y));
                }
                //移动点模式
                if (draw_method == draw_method_TYPE.arrow)
                {
                    //拖动标志复位
                    this.drag_start_flag = false;

                    // With no zone selected (all hidden) there is nothing to drag.
                    Class_REGION current_region = this.laserscan.BankItems.get_current_edit_region();
                    // The snapshot is taken at press time, before any drag changes the region.
                    // Every later drag event compares against the region as it stood here.
                    if (current_region != null)
                    {
                        //拖动操作赋值
                        this.drag_start_region.copy(current_region.REGION_POINT_GROUP);

                        //显示拖动初始位置坐标
                        On_drag_edit_point_start_event(new drag_edit_point_start_EventArgs(this.picture_real_x, this.picture_real_y));
                    }
                }
                //移动模式
                if (draw_method == draw_method_TYPE.shift)
                {
                    //开始拖动标志位
                    this.shift_flag = true;

                    //拖动开始位置
                    this.shift_start_x = e.X;
                    // Client pixels from MouseEventArgs are stored here, unlike the picture-space
                    // position used for placed points. The offsets sent on move are therefore
                    // screen distances.
                    this.shift_start_y = e.Y;

                    //进行位置初始化
                    On_shift_move_start_event(new EventArgs());
                }
                //标尺模式
                if (draw_method == draw_method_TYPE.ruler)
                {
                    // Ruler clicks alternate. The first sets the start and arms following, and the
                    // second fixes the end and disarms. Example: click at (10,20), move to
                    // (40,60), and place events carry end (40,60) with status false; clicking
                    // there fixes it, sets the status to true and sends one more event.
                    if (this.draw_ruler_start == true)
                    {
                        //已有起始点，此时为设置终点
                        this.my_ruler.FINAL_POINT = new Point(this.picture_real_x, this.picture_real_y);
                        // Status set true before raising, so handlers can tell a placed ruler from
                        // one still following the mouse.
                        this.my_ruler.FINAL_POINT_STATUS = true;

                        this.draw_ruler_start = false;
                        //发出标尺放置消息
                        On_place_ruler_event(new place_ruler_EventArgs(this.my_ruler));
                    }
                    else
                    {
                        // The final status is reset first. Events sent while following report the
                        // end as unplaced, even though FINAL_POINT still holds the previous
                        // ruler's end until the first move.
                        this.my_ruler.FINAL_POINT_STATUS = false;
                        this.my_ruler.START_POINT_STATUS = true;
                        this.my_ruler.START_POINT = new Point(this.picture_real_x, this.picture_real_y);

                        this.draw_ruler_start = true;
                    }
                }
                //绘图模式
                if (draw_method == draw_method_TYPE.edit_graph)
                {
                    // The first click of a shape empties any leftover points. When set_draw_status
                    // has already set draw_region_start, this step is skipped and whatever points
                    // draw_graph holds stay.
                    if (this.draw_region_start == false)
                    {
                        this.draw_graph.point_group.Clear();
                        this.draw_region_start = true;
                    }
                    //直线 ,矩形 ,同心圆
                    if (this.draw_graph.TYPE == graph_type.line ||
                        this.draw_graph.TYPE == graph_type.rectangle ||
                        this.draw_graph.TYPE == graph_type.circular)
                    {
                        // The Count == 1 and Count == 0 branches exclude each other: a first click
                        // adds one point and must not fall into the finishing branch in the same
                        // click, and the click that finishes a shape must not start the next one.
                        if (this.draw_graph.point_group.Count == 1)      //已有一个点，添加第二个点，绘制完毕
                        {
                            // The second point completes a two-point shape. Trace: click at (0,0)
                            // stores one point and previews it; a move to (5,5) previews
                            // (0,0)-(5,5); a click at (8,3) stores (0,0),(8,3), sends an empty
                            // preview, then commits and clears.
                            this.draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            //绘制完毕一次整体的绘制
                            Class_graph temp_graph = new Class_graph();
                            temp_graph.TYPE = this.draw_graph.TYPE;
                            temp_graph.OPERATE = this.draw_graph.OPERATE;

                            // The clearing preview is sent before the commit, so the rubber-band
                            // outline is removed before the finished shape is handled.
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                            On_laserscan_draw_graph_event(new laserscan_draw_graph_EventArgs(this.draw_graph));

                            // Clearing right after the commit is fine because the commit args hold
                            // their own rebuilt graph. Resetting draw_region_start means the next
                            // click starts a fresh shape of the same kind.
                            this.draw_graph.point_group.Clear();
                            this.draw_region_start = false;
                        }
                        else if (this.draw_graph.point_group.Count == 0)     //初始第一个点，添加点后进行绘制
                        {
                            // The first point is stored and previewed alone. The rubber band to
                            // the cursor comes from MouseMove.
                            this.draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
                        }
                    }
                    //折线模式
                    if (this.draw_graph.TYPE == graph_type.free_line)                           //默认首先至少有一个点
                    {
                        // A free line places only its first point on the press. MouseMove appends
                        // the path and MouseUp ends it, so one press-drag-release makes one line.
                        if (this.draw_graph.point_group.Count == 0)     //初始第一个点，添加点后进行绘制
                        {
                            this.draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
                        }
                    }
                    //任意多边形模式
                    if (this.draw_graph.TYPE == graph_type.polygon)                             //可以只有一个点
                    {
                        // Each click appends a vertex with no upper limit. Only
                        // draw_graph_complete commits a polygon, so clicks keep extending it until
                        // that is called.
                        this.draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                        On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
                    }
                    //扇形
                    if (this.draw_graph.TYPE == graph_type.sector)
                    {
                        // The click is stored before the count is tested, so the count below
                        // already includes it.
                        this.draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                        // A sector takes exactly five clicks. Clicks one to four raise the count
                        // to 1..4 and preview, and the fifth raises it to 5 and commits all five
                        // points.
                        if (this.draw_graph.point_group.Count < 5)           //设置点个数
                        {
                            // The preview goes through a separate graph holding the same points,
                            // so the args rebuild happens from that graph rather than draw_graph.
                            Class_graph temp_graph = new Class_graph();
                            temp_graph.TYPE = this.draw_graph.TYPE;
                            temp_graph.OPERATE = this.draw_graph.OPERATE;
                            temp_graph.point_group.Clear();
                            for (int n = 0; n < this.draw_graph.point_group.Count; n++)
                            {
                                temp_graph.point_group.Add(this.draw_graph.point_group[n]);
                            }
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                        }
                        else
                        {
                            //绘制完毕一次整体的绘制
                            Class_graph temp_graph = new Class_graph();
                            temp_graph.TYPE = this.draw_graph.TYPE;
                            temp_graph.OPERATE = this.draw_graph.OPERATE;

                            // Sent with no points, this clears the sector preview before the
                            // five-point shape is committed below.
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                            On_laserscan_draw_graph_event(new laserscan_draw_graph_EventArgs(this.draw_graph));

                            // Reset after the commit, so a sixth click starts a new sector from
                            // one point.
                            this.draw_graph.point_group.Clear();
                            this.draw_region_start = false;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Runs the pan, the general position message, the point drag, the ruler follow and the
        /// shape rubber band, in that order. Apart from the position message, only the branch for
        /// the current mode does any work.
        /// </summary>
        public void picturebox_MouseMove(MouseEventArgs e)
        {
            //图片拖动模式
            if (this.draw_method == draw_method_TYPE.shift)
            {
                //拖动标志位
                if (this.shift_flag == true)
                {
                    // Example: pressed at (100,50) and now at (130,40), the offsets sent are
                    // (30,-10). A further move to (140,45) sends (40,-5), the total since the
                    // press rather than the last step.
                    this.shift_stop_x = e.X;
                    this.shift_stop_y = e.Y;

                    //进行移动量通知

                    On_shift_move_event(new shift_move_EventArgs(this.shift_stop_x - this.shift_start_x, this.shift_stop_y - this.shift_start_y));
                }
            }

            //发出测量位置消息
            On_picture_mouse_move(new picture_mouse_move_EventArgs(e.X, e.Y));

            //绘制拖动点模式
            if (this.draw_method == draw_method_TYPE.arrow)
            {
                if (this.drag_start_flag == true)
                {
                    // Sent on every move while the drag runs. Each carries the point number from
                    // drag_edit_point_start and a fresh copy of the press-time snapshot, never the
                    // result of the previous move.
                    On_drag_edit_point_event(new drag_edit_point_EventArgs(this.picture_real_x, this.picture_real_y, this.drag_start_region, this.drag_draw_start_n));
                }
            }

            //绘制标尺模式
            if (this.draw_method == draw_method_TYPE.ruler)
            {
                // Only FINAL_POINT follows the cursor; FINAL_POINT_STATUS stays false until the
                // second click.
                if (this.draw_ruler_start == true)
                {
                    //已有起始点
                    this.my_ruler.FINAL_POINT = new Point(this.picture_real_x, this.picture_real_y);

                    //发出标尺变化消息
                    On_place_ruler_event(new place_ruler_EventArgs(this.my_ruler));
                }
            }

            if (this.draw_method == draw_method_TYPE.edit_graph)
            {
                //已经启动点绘制
                if (this.draw_region_start == true)
                {
                    //直线,矩形，同心圆
                    if (this.draw_graph.TYPE == graph_type.line ||
                        this.draw_graph.TYPE == graph_type.rectangle ||
                        this.draw_graph.TYPE == graph_type.circular)
                    {
                        // Two-point shapes preview the stored point plus the cursor without
                        // storing the cursor, so draw_graph is unchanged until the next click.
                        if (this.draw_graph.point_group.Count == 1)      //已有第一个点，加上鼠标位置进行绘制
                        {
                            Class_graph temp_graph = new Class_graph();
                            temp_graph.TYPE = this.draw_graph.TYPE;
                            temp_graph.OPERATE = this.draw_graph.OPERATE;
                            temp_graph.point_group.Clear();
                            for (int n = 0; n < this.draw_graph.point_group.Count; n++)
                            {
                                temp_graph.point_group.Add(new Point(this.draw_graph.point_group[n].X, this.draw_graph.point_group[n].Y));
                            }
                            temp_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                        }
                    }
                    //连续直线模式
                    if (this.draw_graph.TYPE == graph_type.free_line)
                    {
                        // Unlike the other shapes, a free line stores every move position in
                        // draw_graph itself, so the committed line follows the whole path. Its
                        // point count grows by one per mouse-move event.
                        if (this.draw_graph.point_group.Count > 0)      //已有起始点，添加点后进行绘制
                        {
                            draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            Class_graph temp_graph = new Class_graph();
                            temp_graph.TYPE = this.draw_graph.TYPE;
                            temp_graph.OPERATE = this.draw_graph.OPERATE;
                            temp_graph.point_group.Clear();
                            for (int n = 0; n < this.draw_graph.point_group.Count; n++)
                            {
                                temp_graph.point_group.Add(this.draw_graph.point_group[n]);
                            }
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                        }
                    }
                    //任意多边形
                    if (this.draw_graph.TYPE == graph_type.polygon)
                    {
                        // The polygon rubber band is the placed vertices plus the cursor as a
                        // provisional last vertex, which is not stored.
                        if (this.draw_graph.point_group.Count > 0)      //已有起始点，加上鼠标位置进行绘制
                        {
                            Class_graph temp_graph = new Class_graph();
                            temp_graph.TYPE = this.draw_graph.TYPE;
                            temp_graph.OPERATE = this.draw_graph.OPERATE;
                            temp_graph.point_group.Clear();
                            for (int n = 0; n < this.draw_graph.point_group.Count; n++)
                            {
                                temp_graph.point_group.Add(this.draw_graph.point_group[n]);
                            }
                            temp_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                        }
                    }
                    //扇形
                    if (this.draw_graph.TYPE == graph_type.sector)
                    {
                        // While fewer than five points are placed, the cursor is previewed as the
                        // provisional next sector point.
                        if (this.draw_graph.point_group.Count < 5)           //设置点个数
                        {
                            Class_graph temp_graph = new Class_graph();
                            // The preview is built by copy from draw_graph, then the cursor is
                            // added to the copy only.
                            temp_graph.copy(this.draw_graph);
                            temp_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends pans, drags and free lines on release of any button. It acts only in the mode that
        /// started the gesture.
        /// </summary>
        public void picturebox_MouseUp(MouseEventArgs e)
        {
            //图片拖动模式
            if (this.draw_method == draw_method_TYPE.shift)
            {
                // The pan ends on release in shift mode, so later moves send no more offsets until
                // the next left press.
                this.shift_flag = false;
            }

            //绘制拖动点模式
            if (this.draw_method == draw_method_TYPE.arrow)
            {
                // The over event is sent only if a drag really ran, and the flag is cleared first
                // so a second release sends nothing.
                if (this.drag_start_flag == true)
                {
                    this.drag_start_flag = false;
                    //发出拖动终止信息
                    On_drag_edit_point_over_event(new EventArgs());
                }
            }

            if (this.draw_method == draw_method_TYPE.edit_graph)
            {
                //如果是连续直线模式，将原点加入链表后发出绘制图形消息，并进入到绘制起始状态
                if (this.draw_graph.TYPE == graph_type.free_line)
                {
                    // Release finishes the free line: the cursor point is appended, a clearing
                    // preview is sent, the path is committed and the state is reset. Example:
                    // press (0,0), moves (2,1),(4,3), release with (5,3) stored commits
                    // (0,0),(2,1),(4,3),(5,3). If no new position arrived after the last move, the
                    // final point repeats it.
                    if (this.draw_graph.point_group.Count > 0)      //已有起始点，添加终点后完成绘制
                    {
                        this.draw_graph.point_group.Add(new Point(this.picture_real_x, this.picture_real_y));
                        //绘制完毕一次整体的绘制
                        Class_graph temp_graph = new Class_graph();
                        temp_graph.TYPE = this.draw_graph.TYPE;
                        temp_graph.OPERATE = this.draw_graph.OPERATE;
                        On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                        On_laserscan_draw_graph_event(new laserscan_draw_graph_EventArgs(this.draw_graph));

                        this.draw_graph.point_group.Clear();
                        this.draw_region_start = false;
                    }
                }
            }
        }

        //绘图模式
        //任意多边形双击鼠标时绘图完毕
        public void draw_graph_complete()
        {
            //任意多边形双击鼠标时绘图完毕
            if (this.draw_method == draw_method_TYPE.edit_graph)
            {
                // Commits whatever vertices the polygon holds, then clears. For other shape kinds
                // this call does nothing.
                if (this.draw_graph.TYPE == graph_type.polygon)
                {
                    Class_graph temp_graph = new Class_graph();
                    temp_graph.TYPE = this.draw_graph.TYPE;
                    temp_graph.OPERATE = this.draw_graph.OPERATE;
                    // The empty preview clears the rubber band before the commit, as in the other
                    // finishing paths.
                    On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                    On_laserscan_draw_graph_event(new laserscan_draw_graph_EventArgs(this.draw_graph));

                    this.draw_graph.point_group.Clear();
                    this.draw_region_start = false;
                }
            }
        }

        //绘图模式
        //取消绘图
        public void draw_graph_cancel()
        {
            // Cancel acts only on a shape in progress. The kind and operation are kept, so the
            // next click starts the same kind of shape.
            if (this.draw_region_start == true)
            {
                this.draw_graph.point_group.Clear();
                // draw_graph has just been emptied, so this preview carries no points and wipes
                // the outline.
                On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
                this.draw_region_start = false;
            }
        }

        //绘图模式
        //返回绘图
        public void draw_graph_return()
        {
            // Undo removes the newest point and re-previews. Example: polygon (1,1),(4,1),(4,5)
            // becomes (1,1),(4,1). draw_region_start stays true when the list empties, so a
            // two-point shape simply restarts at count 0.
            if (this.draw_region_start == true)     //绘图已经开始
            {
                //去除点
                if (this.draw_graph.point_group.Count > 0)
                {
                    this.draw_graph.point_group.RemoveAt(this.draw_graph.point_group.Count - 1);
                }

                // The preview is sent even when nothing was removed, which redraws the shape
                // unchanged.
                On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
            }
        }

        //绘图模式
        //启动数据点的窗口输入模式
        public void draw_graph_data_in()
        {
            //扇环外形与连续直线无法使用数据输入法
            if (this.draw_graph.TYPE == graph_type.sector || this.draw_graph.TYPE == graph_type.free_line)
            {
                // For sector and free line this method does nothing.
                ;
            }
            else
            {
                if (this.draw_method == draw_method_TYPE.edit_graph)
                {
                    // In edit_graph mode the first typed point also opens a shape, the same as a
                    // first click.
                    if (this.draw_region_start == false)
                    {
                        this.draw_graph.point_group.Clear();
                        this.draw_region_start = true;
                    }
                }

                // The dialog is preloaded with the current cursor position, so accepting without
                // edits places a point where the cursor is.
                this.form_draw_data_input.X = this.picture_real_x;
                this.form_draw_data_input.Y = this.picture_real_y;
                //绘图模式进行调用
                if (this.draw_region_start == true)
                {
                    // Only a DialogResult.Yes result adds a point; any other result leaves the
                    // shape untouched.
                    if (this.form_draw_data_input.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.draw_graph.point_group.Add(new Point(this.form_draw_data_input.X, this.form_draw_data_input.Y));

                        //直线 矩形 同心圆 限制绘制点数
                        if (this.draw_graph.point_group.Count == 2)
                        {
                            if (this.draw_graph.TYPE == graph_type.line ||
                            this.draw_graph.TYPE == graph_type.rectangle ||
                            this.draw_graph.TYPE == graph_type.circular)
                            {
                                Class_graph temp_graph = new Class_graph();
                                temp_graph.TYPE = this.draw_graph.TYPE;
                                temp_graph.OPERATE = this.draw_graph.OPERATE;

                                On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
                                On_laserscan_draw_graph_event(new laserscan_draw_graph_EventArgs(this.draw_graph));

                                this.draw_graph.point_group.Clear();
                                this.draw_region_start = false;
                            }
                            else    //多边形第二个点 继续
                            {
                                On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
                            }
                        }
                        else    //多点绘制 继续
                        {
                            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(this.draw_graph));
                        }
                    }
                }
            }
        }

        //界面显示图片数据位置
        public void picture_real_position_renew(int x, int y, int r, double deg)
        {
            // The stored x and y become the position every later click, drag and data entry uses.
            this.picture_real_x = x;
            this.picture_real_y = y;
            this.picture_real_r = r;
            this.picture_real_deg = deg;
            // Raised on every call, even when the values equal the ones already stored.
            OnChangeLocation(new ChangeLocation_EventArgs(x, y, r, deg));
        }

        //切换绘图模式 
        public void set_draw_status(draw_method_TYPE draw_method_in, Class_graph draw_graph_in)
        {
            // Modes that edit a region need a current edit region. Without one, a message box is
            // shown and the method returns with no events and with the old mode, graph and start
            // flag unchanged. Shift and ruler modes switch without this check.
            if (draw_method_in == draw_method_TYPE.add_edit_point ||
                draw_method_in == draw_method_TYPE.arrow ||
                draw_method_in == draw_method_TYPE.edit_graph)
            {
                if (laserscan.BankItems.get_current_edit_region() == null)
                {
                    MessageBox.Show("请先选择需要编辑的区域！");
                    return;
                }
            }

            this.draw_method = draw_method_in;
            // The selected kind and operation are copied into the class's own graph, not kept by
            // reference to draw_graph_in.
            this.draw_graph.copy(draw_graph_in);
            if (this.draw_method == draw_method_TYPE.edit_graph)
            {
                // Entering edit_graph marks a shape as started at once, so the first click skips
                // MouseDown's clearing step. Switching to another mode does not reset this flag.
                this.draw_region_start = true;
            }

            // Status args are built from draw_graph_in itself, not from draw_graph after the copy.
            On_draw_status_event(new draw_status_EventArgs(draw_method_in, draw_graph_in));

            // An empty preview then clears any shape left on screen from the previous mode.
            Class_graph temp_graph = new Class_graph();
            temp_graph.TYPE = this.draw_graph.TYPE;
            temp_graph.OPERATE = this.draw_graph.OPERATE;
            On_draw_temporary_graph_event(new draw_temporary_graph_EventArgs(temp_graph));
        }

        //针对节点操作让绘图类记录起始编辑点
        //编辑点模式 拖动点动作启动
        public void drag_edit_point_start(Point drag_start_point)
        {
            //初始点编号计算
            this.drag_draw_start_n = Class_CAL.cal_bank_num(drag_start_point.X, drag_start_point.Y);

            // The point number is stored before the flag is set, so the first drag event already
            // carries it. An arrow-mode press resets the flag, so this must be called again for
            // each new drag.
            this.drag_start_flag = true;
        }

        //所有编辑点显示状态改变
        public void all_edit_point_display_change(bool flag)
        {
            //所有编辑点显示状态改变
            On_all_edit_point_display_change_event(new all_edit_point_display_change_EventArgs(flag));
        }

        //编辑点模式区域放大缩小
        public void region_magnify_reduce()
        {
            // Scaling applies to the whole region, with the amount left to the handler.
            On_region_magnify_reduce_event(new EventArgs());
        }

        //编辑点模式区域整体旋转
        public void all_region_rotate()
        {
            // Rotation amount is decided by the handler; this only signals the request.
            On_all_region_rotate_event(new EventArgs());
        }

        //编辑点模式区域整体移动
        public void all_region_move()
        {
            // Move amount is decided by the handler; this only signals the request.
            On_all_region_move_event(new EventArgs());
        }

        //绘图区域平面旋转
        public void set_Draw_Plane_Rotate_Deg(int deg)
        {
            // Forwards the angle in whole degrees, unchanged and unchecked.
            On_Draw_Plane_Rotate_event(new Draw_Plane_Rotate_EventArgs(deg));
        }

        //删除选中的区域
        public void delete_region()
        {
            // No mode check or confirmation here; deletion is left to the handler.
            On_delete_region_event(new EventArgs());
        }

        //选中区域复制
        public void region_copy()
        {
            // Region copy and paste keep no clipboard in this class.
            On_region_copy_event(new EventArgs());
        }

        //选中区域粘贴
        public void region_paste()
        {
            On_region_paste_event(new EventArgs());
        }

        //选中区域左右粘贴
        public void region_left_swap_right_paste()
        {
            // Mirrored paste is signalled only; the handler performs the swap.
            On_region_left_swap_right_paste_event(new EventArgs());
        }

        //分区复制
        public void bank_copy()
        {
            // Bank copy and paste are signalled with empty arguments, like the region ones.
            On_bank_copy_event(new EventArgs());
        }

        //分区粘贴
        public void bank_paste()
        {
            On_bank_paste_event(new EventArgs());
        }


        //距离测量起点
        public void measure_distance_start()
        {
            // Measurement start, stop and clear are raised in any mode and keep no state here.
            On_measure_distance_start(new EventArgs());
        }

        //距离测量终点
        public void measure_distance_stop()
        {
            On_measure_distance_stop(new EventArgs());
        }

        //距离测量清零
        public void measure_distance_clear()
        {
            On_measure_distance_clear(new EventArgs());
        }

        //区域自动生成
        public void auto_draw_region()
        {
            // Automatic region generation is only requested here; the work happens in the handler.
            On_auto_draw_region(new EventArgs());
        }
    }
}
