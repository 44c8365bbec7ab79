/*
 * Builds and wires the region-setting page: one panel holds a bank selector strip across the top,
 * a 66-pixel tool column on the right and a drawing picture filling the rest, all driven through a
 * shared command detector and the scanner's bank data. Control runs in a loop: mouse and tool
 * input reach the command detector, the detector raises events that either redraw the picture or
 * edit the bank items, and the bank items raise change events that push new drawing data back into
 * the picture and the selector. An operate record sits beside the bank items for undo and redo,
 * saving each reported bank group and handing a chosen one back to the bank items. The constructor
 * only creates objects; init must run before any other member, since it assigns the detector,
 * scanner and picture and subscribes every handler. One graph object is kept for the page's
 * lifetime and reused as the shape description for each drawing mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary_common;
using ClassLibrary_DRAWING;
using ClassLibrary_parameter;
using ClassLibrary_data_interface;
namespace ClassLibrary_GUI
{
    /// <summary>
    /// Holds no drawing or data logic of its own; every handler forwards to one of the parts it
    /// wires together, so a change in behaviour belongs in those parts and only a change in routing
    /// belongs here.
    /// </summary>
    class Class_PageRegionSet
    {
        #region 自定义匿名类
        /// <summary>
        /// Payload for this page's bank_select_click event; it carries the flag received from the
        /// tool column, where true means the bank selector strip is shown.
        /// </summary>
        public class bank_select_click_EventArgs : EventArgs
        {
            /// <summary>
            /// Set once in the constructor and exposed read-only through Display_Flag.
            /// </summary>
            bool display_flag;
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

        #region 事件
        /// <summary>
        /// Raised only after the page has already applied a show or hide request from the tool
        /// column, so a subscriber finds the layout already changed.
        /// </summary>
        public event EventHandler<bank_select_click_EventArgs> bank_select_click;
        /// <summary>
        /// The null test skips the call when nothing has subscribed, since invoking a null delegate
        /// would throw a NullReferenceException.
        /// </summary>
        void On_bank_select_click(bank_select_click_EventArgs e)
        {
            if (bank_select_click != null)
            {
                bank_select_click(this, e);
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// Container for all three child views; init parents it, sizes it and leaves it hidden
        /// until Show is called.
        /// </summary>
        Panel panel_RegionSet;
        /// <summary>
        /// Bank and region chooser placed as a strip 95 pixels high across the top of the panel
        /// when shown.
        /// </summary>
        Class_ControlBankSelect ControlBankSelect;
        /// <summary>
        /// Button column kept 66 pixels wide along the right edge of the panel in both layouts.
        /// </summary>
        Class_ControlDrawTool ControlDrawTool;
        /// <summary>
        /// Created in init rather than in the constructor, because its position and size depend on
        /// the bank switch flag; any member that touches it before init meets null.
        /// </summary>
        ClassLibrary_DRAWING.Class_draw_picture draw_picture;
        /// <summary>
        /// Supplied by init; picture mouse input and tool commands go into it, and its events are
        /// routed onward by the handlers below.
        /// </summary>
        Class_command_detect command_detect;
        /// <summary>
        /// Undo and redo store; it saves bank group states reported by the bank items and hands one
        /// back when a step is chosen.
        /// </summary>
        Class_OperateRecord operaterecord;
        ClassLibrary_common.Class_LASERSCAN laserscan;

        /// <summary>
        /// When true the bank selector takes the top 95 pixels and the picture and tool column
        /// start below it; when false the selector is hidden and both use the full height.
        /// </summary>
        bool bank_switch_display_flag;
        /// <summary>
        /// Shared shape description passed to the detector for every drawing mode; the add and
        /// delete handlers overwrite its type and operation and empty its points before each use.
        /// </summary>
        ClassLibrary_common.Class_graph my_graph;
        
        /// <summary>
        /// Only allocates the parts; nothing is parented, sized or subscribed until init runs.
        /// </summary>
        public Class_PageRegionSet()
        {
            panel_RegionSet = new Panel();
            ControlBankSelect = new Class_ControlBankSelect();
            ControlDrawTool = new Class_ControlDrawTool();
            operaterecord = new Class_OperateRecord();
            my_graph = new Class_graph();
        }

        /// <summary>
        /// Releases the panel and the two child controls built in the constructor.
        /// </summary>
        public void Dispose()
        {
            panel_RegionSet.Dispose();
            ControlBankSelect.Dispose();
            ControlDrawTool.Dispose();
        }

        /// <summary>
        /// Must run before any other member. It stores the detector and scanner, builds a data
        /// interface for the tool column, lays out the views by the config's bank switch flag,
        /// subscribes handlers on the selector, tool column, detector, picture, bank items and
        /// operate record, and primes the shared graph. Each call adds another subscription to
        /// every event, so a handler runs once per call made.
        /// </summary>
        public void init(Panel parent_in, Point location_in, Size size_in, Class_parameter ls_parameter_in, Class_LASERSCAN laserscan_in, Class_ConfigMessage config_message_in, Class_command_detect command_detect_in)
        {
            command_detect = command_detect_in;
            laserscan = laserscan_in;
            // Converted once here and only handed on to the tool column's init.
            Class_data_interface ls_data = laserscan.ToDataInterface();
            panel_RegionSet.Parent = parent_in;
            // Hidden right away so the page stays invisible until the owner calls Show.
            panel_RegionSet.Hide();
            panel_RegionSet.Location = location_in;
            panel_RegionSet.Size = size_in;

            // Copied so renew_size can choose the layout later; the branches below use the config
            // value directly for the first layout.
            bank_switch_display_flag = config_message_in.Bank_Switch_Display_Flag;

            // The selector is always initialised at full width and 95 pixels high whatever the
            // flag; its visibility is only changed by renew_size.
            ControlBankSelect.init(panel_RegionSet, new Point(0, 0), new Size(panel_RegionSet.Width, 95), ls_parameter_in,  laserscan_in ,config_message_in);
            // Example with an 800 by 600 panel and the flag on: the tool column sits at (734, 95)
            // sized 66 by 505 and the picture at (0, 95) sized 734 by 505. With the flag off both
            // start at y 0 and take the full 600 height.
            if (config_message_in.Bank_Switch_Display_Flag)
            {
                ControlDrawTool.init(panel_RegionSet, new Point(panel_RegionSet.Width - 66, 95), new Size(66, panel_RegionSet.Height - 95), ls_parameter_in,  ls_data, config_message_in);
                draw_picture = new ClassLibrary_DRAWING.Class_draw_picture(panel_RegionSet, new Point(0, 95), new Size(panel_RegionSet.Width - 66, panel_RegionSet.Height - 95),  laserscan_in);
            }
            else
            {
                ControlDrawTool.init(panel_RegionSet, new Point(panel_RegionSet.Width - 66, 0), new Size(66, panel_RegionSet.Height),  ls_parameter_in,  ls_data,  config_message_in);
                draw_picture = new ClassLibrary_DRAWING.Class_draw_picture(panel_RegionSet, new Point(0, 0), new Size(panel_RegionSet.Width - 66, panel_RegionSet.Height),  laserscan_in);
            }

            // Selector events turn the user's choice of bank, region and visibility into changes
            // of the current edit and display state on the bank items.
            ControlBankSelect.ChangeDisplay += new EventHandler<Class_ControlBankSelect.ChangeDisplay_EventArgs>(ControlBankSelect_ChangeDisplay);
            ControlBankSelect.ChangeSelectRegion += new EventHandler<Class_ControlBankSelect.ChangeSelectRegion_EventArgs>(ControlBankSelect_ChangeSelectRegion);
            ControlBankSelect.All_Region_Display += new EventHandler<EventArgs>(ControlBankSelect_All_Region_Display);
            ControlBankSelect.All_Region_Hide += new EventHandler<EventArgs>(ControlBankSelect_All_Region_Hide);
            
            // Tool column buttons either ask the detector to zoom, switch the detector's drawing
            // mode, start, stop or clear measuring, or step the operate record.
            ControlDrawTool.graph_enlarge += new EventHandler<EventArgs>(ControlDrawTool_graph_enlarge);
            ControlDrawTool.graph_reduce += new EventHandler<EventArgs>(ControlDrawTool_graph_reduce);
            ControlDrawTool.graph_display_all += new EventHandler<EventArgs>(ControlDrawTool_graph_display_all);
            ControlDrawTool.graph_move += new EventHandler<EventArgs>(ControlDrawTool_graph_move);
            ControlDrawTool.select_arrow += new EventHandler<EventArgs>(ControlDrawTool_select_arrow);
            ControlDrawTool.add_point += (new EventHandler<EventArgs>(ControlDrawTool_add_point));
            ControlDrawTool.add_line += (new EventHandler<EventArgs>(ControlDrawTool_add_line));
            ControlDrawTool.del_line += (new EventHandler<EventArgs>(ControlDrawTool_del_line));
            ControlDrawTool.add_rectangle += (new EventHandler<EventArgs>(ControlDrawTool_add_rectangle));
            ControlDrawTool.del_rectangle += (new EventHandler<EventArgs>(ControlDrawTool_del_rectangle));
            ControlDrawTool.add_polygon += (new EventHandler<EventArgs>(ControlDrawTool_add_polygon));
            ControlDrawTool.del_polygon += (new EventHandler<EventArgs>(ControlDrawTool_del_polygon));
            ControlDrawTool.add_circle += (new EventHandler<EventArgs>(ControlDrawTool_add_circle));
            ControlDrawTool.del_circle += (new EventHandler<EventArgs>(ControlDrawTool_del_circle));
            ControlDrawTool.add_sector += (new EventHandler<EventArgs>(ControlDrawTool_add_sector));
            ControlDrawTool.del_sector += (new EventHandler<EventArgs>(ControlDrawTool_del_sector));
            ControlDrawTool.add_free += (new EventHandler<EventArgs>(ControlDrawTool_add_free));
            ControlDrawTool.del_free += (new EventHandler<EventArgs>(ControlDrawTool_del_free));
            ControlDrawTool.delete_region += (new EventHandler<EventArgs>(ControlDrawTool_delete_region));
            ControlDrawTool.add_ruler += (new EventHandler<EventArgs>(ControlDrawTool_add_ruler));
            ControlDrawTool.operate_return +=(new EventHandler<EventArgs>(ControlDrawTool_operate_return));
            ControlDrawTool.operate_next +=(new EventHandler<EventArgs>(ControlDrawTool_operate_next));
            ControlDrawTool.bank_select_click += (new EventHandler<Class_ControlDrawTool.bank_select_click_EventArgs>(ControlDrawTool_bank_select_click));
            ControlDrawTool.measure_distance_start_event += new EventHandler<EventArgs>(ControlDrawTool_measure_distance_start_event);
            ControlDrawTool.measure_distance_stop_event += new EventHandler<EventArgs>(ControlDrawTool_measure_distance_stop_event);
            ControlDrawTool.measure_distance_clear_event += new EventHandler<EventArgs>(ControlDrawTool_measure_distance_clear_event);
            ControlDrawTool.auto_draw_region_event += new EventHandler<EventArgs>(ControlDrawTool_auto_draw_region_event);

            // Detector events in this group only change how the picture is shown: zoom steps, grid
            // spacing, coordinate type and wheel zoom.
            command_detect.picture_magnify_event+=(new EventHandler<EventArgs>(command_detect_picture_magnify_event));
            command_detect.picture_reduce_event += (new EventHandler<EventArgs>(command_detect_picture_reduce_event));
            command_detect.picture_display_all_event += (new EventHandler<EventArgs>(command_detect_picture_display_all_event));
            command_detect.space_grid_event += (new EventHandler<Class_command_detect.space_grid_EventArgs>(command_detect_space_grid_event));
            command_detect.coordinate_type_event += (new EventHandler<Class_command_detect.coordinate_type_EventArgs>(command_detect_coordinate_type_event));
            command_detect.mouse_wheel_event += (new EventHandler<Class_command_detect.mouse_wheel_EventArgs>(command_detect_mouse_wheel_event));

            // The remaining detector events either update the picture's overlays and drawing state
            // or apply edits to the bank items.
            command_detect.picture_mouse_move += (new EventHandler<Class_command_detect.picture_mouse_move_EventArgs>(command_detect_picture_mouse_move));
            command_detect.draw_status_event += (new EventHandler<Class_command_detect.draw_status_EventArgs>(command_detect_draw_status_event));
            command_detect.shift_move_start_event += (new EventHandler<EventArgs>(command_detect_shift_move_start_event));
            command_detect.shift_move_event += (new EventHandler<Class_command_detect.shift_move_EventArgs>(command_detect_shift_move_event));
            command_detect.draw_temporary_graph_event += (new EventHandler<Class_command_detect.draw_temporary_graph_EventArgs>(command_detect_draw_temporary_graph_event));
            command_detect.laserscan_draw_graph_event += (new EventHandler<Class_command_detect.laserscan_draw_graph_EventArgs>(command_detect_laserscan_draw_graph_event));
            command_detect.add_edit_point_event += (new EventHandler<Class_command_detect.add_edit_point_EventArgs>(command_detect_add_edit_point_event));
            command_detect.drag_edit_point_start_event += (new EventHandler<Class_command_detect.drag_edit_point_start_EventArgs>(command_detect_drag_edit_point_start_event));
            command_detect.drag_edit_point_event += (new EventHandler<Class_command_detect.drag_edit_point_EventArgs>(command_detect_drag_edit_point_event));
            command_detect.drag_edit_point_over_event += (new EventHandler<EventArgs>(command_detect_drag_edit_point_over_event));
            command_detect.all_edit_point_display_change_event += (new EventHandler<Class_command_detect.all_edit_point_display_change_EventArgs>(command_detect_all_edit_point_display_change_event));
            command_detect.region_magnify_reduce_event += (new EventHandler<EventArgs>(command_detect_region_magnify_reduce_event));
            command_detect.all_region_rotate_event += (new EventHandler<EventArgs>(command_detect_all_region_rotate_event));
            command_detect.all_region_move_event += (new EventHandler<EventArgs>(command_detect_all_region_move_event));
            command_detect.Draw_Plane_Rotate_event+=(new EventHandler<Class_command_detect.Draw_Plane_Rotate_EventArgs>(command_detect_Draw_Plane_Rotate_event));
            command_detect.delete_region_event += (new EventHandler<EventArgs>(command_detect_delete_region_event));
            command_detect.region_copy_event += (new EventHandler<EventArgs>(command_detect_region_copy_event));
            command_detect.region_paste_event += (new EventHandler<EventArgs>(command_detect_region_paste_event));
            command_detect.region_left_swap_right_paste_event += (new EventHandler<EventArgs>(command_detect_region_left_swap_right_paste_event));
            command_detect.bank_copy_event += (new EventHandler<EventArgs>(command_detect_bank_copy_event));
            command_detect.bank_paste_event += (new EventHandler<EventArgs>(command_detect_bank_paste_event));
            command_detect.place_ruler_event += (new EventHandler<Class_command_detect.place_ruler_EventArgs>(command_detect_place_ruler_event));
            command_detect.measure_distance_clear_event += new EventHandler<EventArgs>(command_detect_measure_distance_clear_event);
            
            // Raw mouse input and drawing prompts from the picture go back into the detector,
            // which decides what they mean in its current mode.
            draw_picture.mouse_down_event += (new EventHandler<MouseEventArgs>(draw_picture_mouse_down_event));
            draw_picture.mouse_up_event += (new EventHandler<MouseEventArgs>(draw_picture_mouse_up_event));
            draw_picture.mouse_move_event += (new EventHandler<MouseEventArgs>(draw_picture_mouse_move_event));
            draw_picture.ChangeLocation += (new EventHandler<ClassLibrary_DRAWING.Class_draw_picture.ChangeLocation_EventArgs>(draw_picture_ChangeLocation));
            draw_picture.draw_graph_complete_event += (new EventHandler<EventArgs>(draw_picture_draw_graph_complete_event));
            draw_picture.add_edit_point_event += (new EventHandler<ClassLibrary_DRAWING.Class_draw_picture.add_edit_point_EventArgs>(draw_picture_add_edit_point_event));
            draw_picture.drag_edit_point_start_event += (new EventHandler<ClassLibrary_DRAWING.Class_draw_picture.drag_edit_point_start_EventArgs>(draw_picture_drag_edit_point_start_event));
            draw_picture.region_copy_event += (new EventHandler<EventArgs>(draw_picture_region_copy_event));
            draw_picture.region_paste_event += (new EventHandler<EventArgs>(draw_picture_region_paste_event));
            draw_picture.region_left_swap_right_paste_event += (new EventHandler<EventArgs>(draw_picture_region_left_swap_right_paste_event));
            draw_picture.draw_graph_cancel_event += (new EventHandler<EventArgs>(draw_picture_draw_graph_cancel_event));
            draw_picture.draw_graph_input_data_event += (new EventHandler<EventArgs>(draw_picture_draw_graph_input_data_event));
            draw_picture.draw_graph_return_event += (new EventHandler<EventArgs>(draw_picture_draw_graph_return_event));


            //碰撞扫描仪数据改变通知事件
            laserscan.BankItems.region_draw_renew_event += (new EventHandler<Class_Bank_Items.region_draw_renew_EventArgs>(BankItems_region_draw_renew_event));
            // Minimum check object changes on the scanner tell the picture which protect or warn
            // regions to leave undrawn.
            laserscan.protect_region_min_check_object_change_event += (new EventHandler<Class_LASERSCAN.protect_region_min_check_object_change_EventArgs>(laserscan_protect_region_min_check_object_change_event));
            laserscan.warn_region_min_check_object_change_event += (new EventHandler<Class_LASERSCAN.warn_region_min_check_object_change_EventArgs>(laserscan_warn_region_min_check_object_change_event));
            // Bank item change events feed the picture's current edit region, the operate record
            // and the selector's display of groups and bank count.
            laserscan.BankItems.current_region_status_change_event += (new EventHandler<Class_Bank_Items.current_region_status_change_EventArgs>(BankItems_current_region_status_change_event));
            laserscan.BankItems.operate_record__event += (new EventHandler<Class_Bank_Items.operate_record__EventArgs>(BankItems_operate_record__event));
            laserscan.BankItems.bankgroup_status_renew_event += (new EventHandler<Class_Bank_Items.bankgroup_status_renew_EventArgs>(BankItems_bankgroup_status_renew_event));
            laserscan.BankItems.use_bank_num_change_event += (new EventHandler<Class_Bank_Items.use_bank_num_change_EventArgs>(BankItems_use_bank_num_change_event));
           
            // Starts the undo store from the bank group as it is now, before the record's own
            // events are wired below.
            operaterecord.init(laserscan.BankItems.BankGroup);
            // The record reports its back and forward step counts to the tool column and hands a
            // stored bank group back when a step is taken.
            operaterecord.Change_previous_next_status += (new EventHandler<Class_OperateRecord.Change_previous_next_status_EventArgs>(operaterecord_Change_previous_next_status));
            operaterecord.event_previous_next_operate += (new EventHandler<Class_OperateRecord.previous_next_operate_EventArgs>(operaterecord_event_previous_next_operate));

            // Default state of the shared graph: adding a line with no points, which is what the
            // ruler, point, arrow and shift modes pass along until a shape button is pressed.
            my_graph.TYPE = graph_type.line;
            my_graph.OPERATE = graph_operate.add;
            my_graph.point_group.Clear();
        }

        #region 事件响应函数

        /// <summary>
        /// Clears only the picture's measure drawing; the tool column's clear button is routed to
        /// the detector's measure_distance_clear instead.
        /// </summary>
        void command_detect_measure_distance_clear_event(object sender, EventArgs e)
        {
            draw_picture.clear_measure_distance_draw_data();
        }

        /// <summary>
        /// Automatic region drawing is handled entirely by the detector; this page only passes the
        /// request on.
        /// </summary>
        void ControlDrawTool_auto_draw_region_event(object sender, EventArgs e)
        {
            command_detect.auto_draw_region();
        }


        /// <summary>
        /// Start and stop of distance measuring are held by the detector, not by the picture.
        /// </summary>
        void ControlDrawTool_measure_distance_stop_event(object sender, EventArgs e)
        {
            command_detect.measure_distance_stop();
        }

        void ControlDrawTool_measure_distance_start_event(object sender, EventArgs e)
        {
            command_detect.measure_distance_start();
        }

        /// <summary>
        /// Tool column clear request; goes to the detector, unlike the detector's own clear event
        /// which reaches the picture.
        /// </summary>
        void ControlDrawTool_measure_distance_clear_event(object sender, EventArgs e)
        {
            command_detect.measure_distance_clear();
        }

        /// <summary>
        /// When the number of used banks changes, the undo store is started again from the current
        /// bank group before the selector is given the new count.
        /// </summary>
        void BankItems_use_bank_num_change_event(object sender, Class_Bank_Items.use_bank_num_change_EventArgs e)
        {
            operaterecord.init(laserscan.BankItems.BankGroup);
            ControlBankSelect.change_use_bank_num(e.USE_BANK_NUM);
        }

        /// <summary>
        /// Keeps the selector's shown bank group, bank and region in step with the data after the
        /// bank items renew their group state.
        /// </summary>
        void BankItems_bankgroup_status_renew_event(object sender, Class_Bank_Items.bankgroup_status_renew_EventArgs e)
        {
            ControlBankSelect.set_all_region_display_current_region(e.BANK_GROUP, e.BANK_NUM, e.REGION_NUM);
        }

        /// <summary>
        /// Undo or redo step: the record hands a stored bank group back and the bank items restore
        /// from it. This is the opposite direction to BankItems_operate_record__event, which feeds
        /// the record.
        /// </summary>
        void operaterecord_event_previous_next_operate(object sender, Class_OperateRecord.previous_next_operate_EventArgs e)
        {
            laserscan.BankItems.operate_record(e.Record_Data.BankGroup);
        }

        /// <summary>
        /// Each recorded edit on the bank items passes its bank group here to be saved as a new
        /// step in the operate record.
        /// </summary>
        void BankItems_operate_record__event(object sender, Class_Bank_Items.operate_record__EventArgs e)
        {
            operaterecord.save_record_data_operate(e.BANK_GROUP);
        }

        /// <summary>
        /// Counts of steps available backward and forward; the tool column sets its previous and
        /// next buttons from them.
        /// </summary>
        void operaterecord_Change_previous_next_status(object sender, Class_OperateRecord.Change_previous_next_status_EventArgs e)
        {
            ControlDrawTool.set_previous_next_status(e.Previous_Operate_Count, e.Next_Operate_Count);
        }

        /// <summary>
        /// Return, data input and cancel prompts raised by the picture during drawing are all
        /// resolved by the detector.
        /// </summary>
        void draw_picture_draw_graph_return_event(object sender, EventArgs e)
        {
            command_detect.draw_graph_return();
        }

        void draw_picture_draw_graph_input_data_event(object sender, EventArgs e)
        {
            command_detect.draw_graph_data_in();
        }

        void draw_picture_draw_graph_cancel_event(object sender, EventArgs e)
        {

            command_detect.draw_graph_cancel();
        }

        /// <summary>
        /// A ruler is finished once both its start and final points are set: the distance between
        /// them is shown in a message box with an mm suffix and the ruler overlay is cleared. Until
        /// then the partly placed ruler is drawn. The single &amp; is a bool AND that evaluates
        /// both flags and gives the same result as &amp;&amp;.
        /// </summary>
        void command_detect_place_ruler_event(object sender, Class_command_detect.place_ruler_EventArgs e)
        {
            if (e.RULER.START_POINT_STATUS &e.RULER.FINAL_POINT_STATUS)
            {
                MessageBox.Show(Class_CAL.distance_of_two_point(e.RULER.START_POINT, e.RULER.FINAL_POINT) .ToString()+ "mm" );
                draw_picture.coverage_ruler_clear_ruler();
            }
            else
            {
                draw_picture.coverage_ruler_place_ruler(e.RULER);
            }
        }
        /// <summary>
        /// Public entry that lets the owner push a region's measure data into the picture's measure
        /// overlay.
        /// </summary>
        public void renew_measure_data(Class_REGION region)
        {
            draw_picture.renew_coverage_measure_distance_draw_data(region);
        }

        /// <summary>
        /// Bank copy and paste requested through the detector act directly on the bank items.
        /// </summary>
        void command_detect_bank_paste_event(object sender, EventArgs e)
        {
            laserscan.BankItems.bank_paste();
        }

        void command_detect_bank_copy_event(object sender, EventArgs e)
        {
            laserscan.BankItems.bank_copy();
        }
        
        /// <summary>
        /// Mirrored paste, plain paste and copy of a region act on the bank items once the detector
        /// raises them.
        /// </summary>
        void command_detect_region_left_swap_right_paste_event(object sender, EventArgs e)
        {
            laserscan.BankItems.region_left_swap_right_paste();
        }

        void command_detect_region_paste_event(object sender, EventArgs e)
        {
            laserscan.BankItems.region_paste();
        }

        void command_detect_region_copy_event(object sender, EventArgs e)
        {
            laserscan.BankItems.region_copy();
        }

        /// <summary>
        /// 画图时当前区域左右翻转后重新加入
        /// </summary>
        void draw_picture_region_left_swap_right_paste_event(object sender, EventArgs e)
        {
            // The picture only reports the request to the detector; the detector's matching region
            // events are routed to the bank items by the handlers above.
            command_detect.region_left_swap_right_paste();
        }

        /// <summary>
        /// Paste request from the picture, passed to the detector in the same way as the mirrored
        /// paste.
        /// </summary>
        void draw_picture_region_paste_event(object sender, EventArgs e)
        {
            command_detect.region_paste();
        }

        /// <summary>
        /// Copy request from the picture, passed to the detector in the same way as the pastes.
        /// </summary>
        void draw_picture_region_copy_event(object sender, EventArgs e)
        {
            command_detect.region_copy();
        }

        /// <summary>
        /// Region deletion, whole-set rotation and move, and region scaling raised by the detector
        /// all change the bank items' data.
        /// </summary>
        void command_detect_delete_region_event(object sender, EventArgs e)
        {
            laserscan.BankItems.delete_region();
        }
        /// <summary>
        /// The draw plane angle only changes the picture's view; no region data is touched here.
        /// </summary>
        void command_detect_Draw_Plane_Rotate_event(object sender, Class_command_detect.Draw_Plane_Rotate_EventArgs e)
        {
            draw_picture.set_Draw_Plane_Rotate_Deg(e.DEG);
        }

        void command_detect_all_region_move_event(object sender, EventArgs e)
        {
            laserscan.BankItems.all_region_move();
        }

        void command_detect_all_region_rotate_event(object sender, EventArgs e)
        {
            laserscan.BankItems.all_region_rotate();
        }

        void command_detect_region_magnify_reduce_event(object sender, EventArgs e)
        {
            laserscan.BankItems.region_magnify_reduce();
        }

        /// <summary>
        /// Switches whether the picture shows every edit point or not.
        /// </summary>
        void command_detect_all_edit_point_display_change_event(object sender, Class_command_detect.all_edit_point_display_change_EventArgs e)
        {
            draw_picture.set_ALL_EDIT_POINT(e.FLAG);
        }

        /// <summary>
        /// Last step of an edit point drag: start goes from detector to picture, each move goes
        /// from detector to bank items, then this finish goes to the bank items.
        /// </summary>
        void command_detect_drag_edit_point_over_event(object sender, EventArgs e)
        {
            laserscan.BankItems.drag_edit_point_over();
        }

        /// <summary>
        /// The picture reports where a drag began; the detector takes it from there.
        /// </summary>
        void draw_picture_drag_edit_point_start_event(object sender, Class_draw_picture.drag_edit_point_start_EventArgs e)
        {
            command_detect.drag_edit_point_start(e.DRAG_START_POINT);
        }

        /// <summary>
        /// START_REGION and START_N come from the drag start, so every move during one drag edits
        /// the same region and point.
        /// </summary>
        void command_detect_drag_edit_point_event(object sender, Class_command_detect.drag_edit_point_EventArgs e)
        {
            laserscan.BankItems.drag_edit_point(e.POINT.X, e.POINT.Y, e.START_REGION, e.START_N);
        }

        /// <summary>
        /// Detector passes the drag start point to the picture.
        /// </summary>
        void command_detect_drag_edit_point_start_event(object sender, Class_command_detect.drag_edit_point_start_EventArgs e)
        {
            draw_picture.drag_edit_point_start(e.POINT);
        }

        /// <summary>
        /// Adding an edit point crosses twice: the detector gives the picture a point, the picture
        /// turns it into an edit point code, and here the bank items apply that code.
        /// </summary>
        void draw_picture_add_edit_point_event(object sender, Class_draw_picture.add_edit_point_EventArgs e)
        {
            laserscan.BankItems.add_edit_point(e.EDIT_POINT_CODE);
        }

        /// <summary>
        /// First half of adding an edit point; the picture answers through add_edit_point_event.
        /// </summary>
        void command_detect_add_edit_point_event(object sender, Class_command_detect.add_edit_point_EventArgs e)
        {
            draw_picture.add_edit_point(e.POINT);
        }

        /// <summary>
        /// Tells the picture whether a region is being edited and of which type.
        /// </summary>
        void BankItems_current_region_status_change_event(object sender, Class_Bank_Items.current_region_status_change_EventArgs e)
        {
            draw_picture.renew_current_edit_region(e.FLAG, e.REGION_TYPE);
        }

        /// <summary>
        /// Warn regions marked by this code are not drawn by the picture.
        /// </summary>
        void laserscan_warn_region_min_check_object_change_event(object sender, Class_LASERSCAN.warn_region_min_check_object_change_EventArgs e)
        {
            draw_picture.set_warn_notdraw(e.WARN_REGION_MIN_CHECK_OBJECT_CODE);
        }

        /// <summary>
        /// Protect regions marked by this code are not drawn by the picture.
        /// </summary>
        void laserscan_protect_region_min_check_object_change_event(object sender, Class_LASERSCAN.protect_region_min_check_object_change_EventArgs e)
        {
            draw_picture.set_protect_notdraw(e.PROTECT_REGION_MIN_CHECK_OBJECT_CODE);
        }

        /********碰撞扫描仪中的数据改变通知************************/

        void BankItems_region_draw_renew_event(object sender, Class_Bank_Items.region_draw_renew_EventArgs e)
        {
            // Main redraw path: whenever the bank items change, they send the regions to draw, the
            // region being edited, any temporary region and the operation, and the picture renews
            // its region overlay from them.
            draw_picture.renew_coverage_region_draw_data(e.DRAW_REGION_LIST, e.CURRENT_EDIT_REGION, e.TEMPORARY_REGION, e.DRAW_OPERATE);
        }
        /// <summary>
        /// A graph finished in the detector is applied to the current region on the bank items.
        /// </summary>
        void command_detect_laserscan_draw_graph_event(object sender, Class_command_detect.laserscan_draw_graph_EventArgs e)
        {
            laserscan.BankItems.current_region_draw_graph(e.DRAW_GRAPH);
        }

        /// <summary>
        /// Preview of a graph still being drawn goes only to the picture; the bank items are not
        /// changed until the detector raises the final graph.
        /// </summary>
        void command_detect_draw_temporary_graph_event(object sender, Class_command_detect.draw_temporary_graph_EventArgs e)
        {
            draw_picture.renew_coverage_temporara_data(e.DRAW_GRAPH);
        }

        /// <summary>
        /// The picture reports that drawing is complete and the detector finishes the graph.
        /// </summary>
        void draw_picture_draw_graph_complete_event(object sender, EventArgs e)
        {
            command_detect.draw_graph_complete();
        }

        /// <summary>
        /// Panning is a start call followed by repeated offset moves, both sent from the detector
        /// to the picture.
        /// </summary>
        void command_detect_shift_move_event(object sender, Class_command_detect.shift_move_EventArgs e)
        {
            draw_picture.shift_move(e.X_MOVE_VALUE, e.Y_MOVE_VALUE);
        }

        void command_detect_shift_move_start_event(object sender, EventArgs e)
        {
            draw_picture.shift_move_start();
        }

        /// <summary>
        /// Drawing mode and graph chosen in the detector are mirrored to the picture.
        /// </summary>
        void command_detect_draw_status_event(object sender, Class_command_detect.draw_status_EventArgs e)
        {
            draw_picture.set_draw_status(e.DRAW_METHOD, e.DRAW_GRAPH);
        }

        /// <summary>
        /// Cursor coordinates from the detector are handed on to the picture.
        /// </summary>
        void command_detect_picture_mouse_move(object sender, Class_command_detect.picture_mouse_move_EventArgs e)
        {
            draw_picture.mouse_move(e.X, e.Y);
        }

        /// <summary>
        /// The picture's location change goes to the detector unchanged, all four values in the
        /// order given.
        /// </summary>
        void draw_picture_ChangeLocation(object sender, ClassLibrary_DRAWING.Class_draw_picture.ChangeLocation_EventArgs e)
        {

            command_detect.picture_real_position_renew(e.X, e.Y,e.R, e.DEG);

        }

        /// <summary>
        /// Raw mouse move, up and down from the picture go to the detector untouched; it decides
        /// their meaning from its current draw status.
        /// </summary>
        void draw_picture_mouse_move_event(object sender, MouseEventArgs e)
        {
            command_detect.picturebox_MouseMove(e);
        }

        void draw_picture_mouse_up_event(object sender, MouseEventArgs e)
        {
            command_detect.picturebox_MouseUp(e);
        }


        void draw_picture_mouse_down_event(object sender, MouseEventArgs e)
        {
            command_detect.picturebox_MouseDown(e);
        }

        /// <summary>
        /// Wheel zoom uses the location, zoom direction flag and position worked out by the
        /// detector.
        /// </summary>
        void command_detect_mouse_wheel_event(object sender, Class_command_detect.mouse_wheel_EventArgs e)
        {
            draw_picture.MouseWheel(e.LOCATION, e.FLAG_LARGE_REDUCE, e.POSITION);
        }

        /// <summary>
        /// Coordinate type and grid spacing are display settings held by the picture.
        /// </summary>
        void command_detect_coordinate_type_event(object sender, Class_command_detect.coordinate_type_EventArgs e)
        {
            draw_picture.set_coordinate_type(e.COORDINATE_TYPE);
        }

        void command_detect_space_grid_event(object sender, Class_command_detect.space_grid_EventArgs e)
        {
            draw_picture.set_Grid_Space(e.SPACE_GRID);
        }

        /// <summary>
        /// Detector-driven zoom commands, applied to the picture.
        /// </summary>
        void command_detect_picture_display_all_event(object sender, EventArgs e)
        {
            draw_picture.display_all();
        }

        void command_detect_picture_reduce_event(object sender, EventArgs e)
        {
            draw_picture.reduce();
        }

        void command_detect_picture_magnify_event(object sender, EventArgs e)
        {
            draw_picture.magnify();
        }

        /// <summary>
        /// Applies the show or hide request to this page's layout first, then re-raises it as this
        /// page's own bank_select_click with the same flag for the owner.
        /// </summary>
        void ControlDrawTool_bank_select_click(object sender, Class_ControlDrawTool.bank_select_click_EventArgs e)
        {
            set_bank_switch_display(e.Display_Flag);
            On_bank_select_click(new bank_select_click_EventArgs(e.Display_Flag));
        }

        

        /// <summary>
        /// Redo and undo buttons step the operate record, which answers through
        /// event_previous_next_operate and Change_previous_next_status.
        /// </summary>
        void ControlDrawTool_operate_next(object sender, EventArgs e)
        {
            operaterecord.operate_next();
        }

        void ControlDrawTool_operate_return(object sender, EventArgs e)
        {
            operaterecord.operate_return();

        }

        /// <summary>
        /// Ruler mode passes the shared graph as it was last left; its type and operation are not
        /// reset here.
        /// </summary>
        void ControlDrawTool_add_ruler(object sender, EventArgs e)
        {
            command_detect.set_draw_status(draw_method_TYPE.ruler, my_graph);
        }

        /// <summary>
        /// Delete button asks the detector to remove the region, which then raises
        /// delete_region_event if it goes ahead.
        /// </summary>
        void ControlDrawTool_delete_region(object sender, EventArgs e)
        {
            command_detect.delete_region();
        }

        /// <summary>
        /// Each shape button follows the same steps on the shared graph: set the shape type, set
        /// add or delete, empty the points, then hand it to the detector in edit_graph mode.
        /// Emptying the points keeps points from an earlier shape out of the new one.
        /// </summary>
        void ControlDrawTool_del_free(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.free_line;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.delete;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        /// <summary>
        /// Same steps as above with free line and add.
        /// </summary>
        void ControlDrawTool_add_free(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.free_line;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.add;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        void ControlDrawTool_del_sector(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.sector;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.delete;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        void ControlDrawTool_add_sector(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.sector;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.add;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        /// <summary>
        /// Circle buttons use the circular type with delete or add.
        /// </summary>
        void ControlDrawTool_del_circle(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.circular;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.delete;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        void ControlDrawTool_add_circle(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.circular;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.add;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        /// <summary>
        /// Polygon buttons use the polygon type with delete or add.
        /// </summary>
        void ControlDrawTool_del_polygon(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.polygon;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.delete;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        void ControlDrawTool_add_polygon(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.polygon;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.add;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        /// <summary>
        /// Rectangle buttons use the rectangle type with delete or add.
        /// </summary>
        void ControlDrawTool_del_rectangle(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.rectangle;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.delete;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        void ControlDrawTool_add_rectangle(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.rectangle;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.add;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        /// <summary>
        /// Line buttons use the line type, the same type init sets by default.
        /// </summary>
        void ControlDrawTool_del_line(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.line;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.delete;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);
        }

        void ControlDrawTool_add_line(object sender, EventArgs e)
        {
            my_graph.TYPE = ClassLibrary_common.graph_type.line;
            my_graph.OPERATE = ClassLibrary_common.graph_operate.add;
            my_graph.point_group.Clear();
            command_detect.set_draw_status(draw_method_TYPE.edit_graph, my_graph);  
        }

        /// <summary>
        /// Point, arrow and shift modes pass the shared graph without changing it.
        /// </summary>
        void ControlDrawTool_add_point(object sender, EventArgs e)
        {
            command_detect.set_draw_status(draw_method_TYPE.add_edit_point, my_graph);
        }

        void ControlDrawTool_select_arrow(object sender, EventArgs e)
        {
            command_detect.set_draw_status(draw_method_TYPE.arrow, my_graph);
        }

        void ControlDrawTool_graph_move(object sender, EventArgs e)
        {
            command_detect.set_draw_status(draw_method_TYPE.shift, my_graph);
        }

        /// <summary>
        /// Tool column zoom buttons go to the detector's input methods rather than calling the
        /// picture directly.
        /// </summary>
        void ControlDrawTool_graph_display_all(object sender, EventArgs e)
        {
            command_detect.picture_display_all_input();
        }

        void ControlDrawTool_graph_reduce(object sender, EventArgs e)
        {
            command_detect.picture_reduce_input();
        }

        void ControlDrawTool_graph_enlarge(object sender, EventArgs e)
        {
            command_detect.picture_magnify_input();
        }

        /// <summary>
        /// Choosing a bank and region in the selector makes it the current edit target on the bank
        /// items.
        /// </summary>
        void ControlBankSelect_ChangeSelectRegion(object sender, Class_ControlBankSelect.ChangeSelectRegion_EventArgs e)
        {
            laserscan.BankItems.set_current_edit_bank_and_region( e.BANK_NUM ,e.REGION_NUM);
        }

        /// <summary>
        /// Visibility of a single region follows the selector's flag.
        /// </summary>
        void ControlBankSelect_ChangeDisplay(object sender, Class_ControlBankSelect.ChangeDisplay_EventArgs e)
        {
            laserscan.BankItems.set_region_display(e.BANK_NUM, e.REGION_NUM, e.FLAG);
        }

        void ControlBankSelect_All_Region_Display(object sender, EventArgs e)
        {
            //显示区组内的所有区域
            laserscan.BankItems.set_all_region_display(true);
        }

        /// <summary>
        /// Hides every region in the bank group, the counterpart of All_Region_Display.
        /// </summary>
        void ControlBankSelect_All_Region_Hide(object sender, EventArgs e)
        {
            laserscan.BankItems.set_all_region_display(false);
        }
        #endregion


        /// <summary>
        /// Recomputes the layout for the stored flag: selector shown across the top with picture
        /// and tool column 95 pixels lower, or selector hidden and both at full height. The tool
        /// column stays 66 wide and flush right; the picture takes the width minus 66. Example:
        /// 1000 by 700 with the flag off gives the picture 934 by 700 at (0, 0) and the tool column
        /// 66 by 700 at (934, 0).
        /// </summary>
        public void renew_size(Point location_in, Size size_in)
        {
            panel_RegionSet.Location = location_in;
            panel_RegionSet.Size = size_in;

            if (bank_switch_display_flag)
            {
                ControlBankSelect.Show();
                ControlBankSelect.renew_size(new Point(0, 0), new Size(panel_RegionSet.Width, 95));
                draw_picture.renew_size(new Point(0, 95), new Size(panel_RegionSet.Width - 66, panel_RegionSet.Height - 95));
                ControlDrawTool.renew_size(new Point(panel_RegionSet.Width - 66, 95), new Size(66, panel_RegionSet.Height - 95));
            }
            else
            {
                ControlBankSelect.Hide();
                draw_picture.renew_size(new Point(0, 0), new Size(panel_RegionSet.Width - 66, panel_RegionSet.Height));
                ControlDrawTool.renew_size(new Point(panel_RegionSet.Width - 66, 0), new Size(66, panel_RegionSet.Height));
            }


        }

        /// <summary>
        /// Only hides the panel; the children keep their layout and subscriptions.
        /// </summary>
        public void Hide()
        {
            panel_RegionSet.Hide();
        }
        
        public void Show()
        {
            panel_RegionSet.Show();
        }

        /// <summary>
        /// Resets the tool column's fold button, stores the flag, then reapplies the panel's
        /// current location and size so the layout switches at once.
        /// </summary>
        public void set_bank_switch_display(bool flag)
        {
            ControlDrawTool.set_button_fold_status();
            bank_switch_display_flag = flag;
            renew_size(panel_RegionSet.Location, panel_RegionSet.Size);
        }

        /// <summary>
        /// Language switches are passed on to the selector and the tool column only.
        /// </summary>
        public void set_language_chinese()
        {
            ControlBankSelect.set_language_chinese();
            ControlDrawTool.set_language_chinese();
        }

        public void set_language_english()
        {
            ControlBankSelect.set_language_english();
            ControlDrawTool.set_language_english();
        }


    }
}
