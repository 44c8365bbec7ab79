/*
 * Keeps one angular region as SAMPLE_NUM radius samples and edits them in place. edit_graph turns
 * a drawn line, polygon, rectangle, circle or sector into candidate radii per index and compares
 * them with the current radius. An add keeps only candidates that reach outward, and a delete
 * keeps only candidates that lie inside. The survivors go to add_bank_data_group or
 * add_bank_data_group_circular, which set EDIT_FLAG at run ends, write the radii and then rescan
 * STATUS. Whole-array methods copy, mirror, scale, rotate or move from a source array, and
 * drag_point moves one edit point and redraws lines to its new position. data_to_draw_region turns
 * the samples into a fillable Region.
 */
namespace ClassLibrary_common
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System;

    /// <summary>
    /// 可见光地图区域类
    /// </summary>
    public class Class_REGION
    {
        /// <summary>
        /// 角度点数量: 225°到-45°, 每0.5°一点
        /// </summary>
        public const int SAMPLE_NUM = 541;
        // ***********成员数据*********
        /// <summary>
        /// 规则区编号
        /// </summary>
        private int bank_num;
        /// <summary>
        /// 区域类型
        /// </summary>
        private region_type type;
        /// <summary>
        /// 显示控制
        /// </summary>
        private Boolean display;
        /// <summary>
        /// 编辑标志
        /// </summary>
        private Boolean edit_flag;
        /// <summary>
        /// 规则区角度点数据数组
        /// </summary>
        private Class_RegionPoint[] region_point_group;
        /// <summary>
        /// 规则区的状态
        /// </summary>
        private region_status status;
        // **********构造函数**********
        public Class_REGION(int bank_num_in, region_type rt)
        {
            // Builds every sample point up front from its own index and 0. Later methods index
            // this array by a point's N and assume exactly SAMPLE_NUM entries, which matches 270°
            // at 0.5° steps plus the closing point (270 / 0.5 + 1 = 541).
            region_point_group = new Class_RegionPoint[SAMPLE_NUM];
            int a = 0;
            while (a < region_point_group.Length)
            {
                region_point_group[a] = new Class_RegionPoint(a,0);
                a++;
            }

            // A new region is visible, not being edited and marked region_null. Status only
            // becomes normal after an edit or copy method finds some R above 0.
            display = true;
            edit_flag = false;
            status = region_status.region_null;

            // bank_num is set only here and has a getter only, so a region keeps its number for
            // its whole life. TYPE can change later, and COLOR follows it at once.
            type = rt;
            bank_num = bank_num_in;
        }
        //  **********属性**********
        public int BANK_NUM
        {
            get { return bank_num; }
        }
        public region_type TYPE
        {
            get { return type; }
            set { type = value; }
        }
        public Boolean DISPLAY
        {
            // DISPLAY is only stored here and copied by copy_region. data_to_draw_region does not
            // check it.
            get { return display; }
            set { display = value; }
        }
        public Boolean EDIT_FLAG
        {
            // This region-level flag is separate from each point's EDIT_FLAG. Within this class
            // only copy_region uses it.
            get { return edit_flag; }
            set { edit_flag = value; }
        }
        public Class_RegionPoint[] REGION_POINT_GROUP
        {
            // Returns the live array, not a copy. Writes through it change this region directly
            // and skip the status rescan that the edit methods do.
            get { return region_point_group; }
        }
        public region_status STATUS
        {
            // A status set by hand is replaced by the next method that rescans the radii.
            get { return status; }
            set { status = value; }
        }
        public Color COLOR
        {
            get
            {
                // Builds a fresh translucent colour from TYPE on each call. protect gives red,
                // warn1 gives yellow and warn2 gives cyan, all at alpha 100. Any other type gives
                // red at the lower alpha 80.
                if (type == region_type.protect)
                    return Color.FromArgb(100, 255, 0, 0);
                else
                    if (type == region_type.warn1)
                        return Color.FromArgb(100, 255, 255, 0);
                    else
                        if (type == region_type.warn2)
                            return Color.FromArgb(100, 0, 255, 255);
                        else
                            return Color.FromArgb(80, 255, 0, 0);
            }
        }

        
        /// <summary>
        /// 删除规则区的角度点数据
        /// </summary>
        public void delete()
        {
            // Clears only radii and per-point edit flags. SELECT_FLAG, DISPLAY, TYPE and the
            // region-level edit flag keep their values. magnify_or_reduce with 0 and move with a
            // nonzero offset both start from this.
            int a = 0;
            while (a < region_point_group.Length)
            {
                region_point_group[a].R = 0;
                region_point_group[a].EDIT_FLAG = false;
                a++;
            }
            status = region_status.region_null;
        }
        /// <summary>
        /// 镜像视膜区
        /// </summary>
        public void copy_swap_left_right(Class_RegionPoint[] region_data_group)
        {
            // Mirrors by index: target a takes source 540 − a, so index 0 swaps with 540 and the
            // middle index 270 maps to itself. The source needs at least SAMPLE_NUM points and
            // should be a different array from this region's own, because entries written in the
            // first half are read again for the second half. SELECT_FLAG is not copied.
            int a = 0;
            while (a < region_point_group.Length)
            {
                region_point_group[a].R = region_data_group[region_point_group.Length - a - 1].R;
                region_point_group[a].EDIT_FLAG = region_data_group[region_point_group.Length - a - 1].EDIT_FLAG;
                a++;
            }
            // This rescan follows every bulk edit. A region is normal as soon as one R is above 0,
            // and region_null when none is.
            Boolean flag_null = true;
            a = 0;
            while (a < region_point_group.Length)
            {
                if (region_point_group[a].R > 0)
                {
                    flag_null = false;
                    break;
                }
                a++;
            }
            if (flag_null == true)
                status = region_status.region_null; // 区域无效
            else
                status = region_status.normal; // 区域有效
        }
        /// <summary>
        /// 把规则区变成GraphicsPath
        /// </summary>
        public Region data_to_draw_region()
        {
            // Walks the samples once and traces each run of consecutive R > 0 samples as a fan.
            // The fan is a line from the origin (0,0) to the run's first point, lines between
            // neighbouring points, and a line back to the origin when the run ends. Each point's X
            // and Y are used directly as drawing coordinates.
            GraphicsPath gp = new GraphicsPath();
            gp.Reset();
            // flag is true while inside a run. A run can only be open from the second iteration
            // on, which is why the else branch can read index a − 1.
            Boolean flag = false;
            int a = 0;
            while (a < region_point_group.Length)
            {
                if (flag == false)
                {
                    if (region_point_group[a].R > 0)
                    {
                        flag = true;
                        gp.AddLine(0, 0, region_point_group[a].X, region_point_group[a].Y);
                        // A run that starts on the last sample is a single point. It is closed
                        // straight back to the origin here, because otherwise the loop would end
                        // with the run still open.
                        if (a == region_point_group.Length - 1)
                        {
                            gp.AddLine(region_point_group[a].X, region_point_group[a].Y,0, 0);
                        }
                    }
                }
                else
                {
                    if (region_point_group[a].R > 0)
                    {
                        gp.AddLine(region_point_group[a-1].X, region_point_group[a-1].Y, region_point_group[a].X, region_point_group[a].Y);
                        if (a == region_point_group.Length - 1)
                        {
                            gp.AddLine(region_point_group[a].X, region_point_group[a].Y,  0, 0);
                        }
                    }
                    else
                    {
                        // A zero radius ends the run: the previous point is joined back to the
                        // origin, and the next positive sample starts a new fan. Example: radii
                        // 0,5,6,0 give origin→p1, p1→p2, p2→origin.
                        gp.AddLine(region_point_group[a - 1].X, region_point_group[a - 1].Y, 0, 0);
                        flag = false;
                    }
                }
                a++;
            }
            // All segments go into one path, which can be disposed once the Region is built from
            // it. An all-zero region gives a Region built from an empty path. The caller owns the
            // returned Region and should dispose it.
            Region re = new Region(gp);
            gp.Dispose();
            return re;
        }
        /// <summary>
        /// 整体缩放视膜区
        /// </summary>
        public void magnify_or_reduce(int value, Class_RegionPoint[] region_data_group)
        {
            // value is a percentage of the source radii. 150 turns R 33 into 49.5, truncated to
            // 49. 50 turns R 1 into 0, so small radii can vanish and leave the region region_null.
            float percent = (float)value / 100;
            // Zero is handled by delete(), which clears every edit flag instead of copying them
            // from the source.
            if (value == 0)
            {
                delete();
            }
            else
            {

                int a = 0;
                while (a < region_point_group.Length)
                {
                    // Radii are rebuilt from the given source on each call. Two calls with 110 on
                    // the same unchanged source therefore give 110%, not 121%. Edit flags are
                    // copied from the source unchanged.
                    region_point_group[a].R = (int)(region_data_group[a].R * percent);
                    region_point_group[a].EDIT_FLAG = region_data_group[a].EDIT_FLAG;
                    a++;
                }
                Boolean flag_null = true;
                a = 0;
                while (a < region_point_group.Length)
                {
                    if (region_point_group[a].R > 0)
                    {
                        flag_null = false;
                        break;
                    }
                    a++;
                }
                if (flag_null == true)
                    status = region_status.region_null; // 区域无效
                else
                    status = region_status.normal; // 区域有效
            }

        }
        /// <summary>
        /// 更新规则区数据
        /// </summary>
        public void updata_data(Class_RegionPoint[] bd)
        {
            // An array of any other length is ignored without error, and nothing changes, status
            // included. bd's radii are read by position, not by their N.
            if (bd.Length == region_point_group.Length)
            {
                int k = 0;
                while (k < region_point_group.Length)
                {
                    // Index 0 has no left neighbour, so a change there marks only itself.
                    if (k == 0)
                    {
                        if (region_point_group[k].R != bd[k].R)
                        {
                                region_point_group[k].EDIT_FLAG = true;
                        }
                    }
                    else
                    {
                        // Edit flags are set on both ends of a boundary where a change starts or
                        // stops. The old values are compared here before the copy below
                        // overwrites them.
                        if ((region_point_group[k].R != bd[k].R) && (region_point_group[k - 1].R == bd[k - 1].R))
                        {
                                region_point_group[k].EDIT_FLAG = true;
                                region_point_group[k - 1].EDIT_FLAG = true;
                        }
                        if ((region_point_group[k].R == bd[k].R) && (region_point_group[k - 1].R != bd[k - 1].R))
                        {
                                region_point_group[k].EDIT_FLAG = true;
                                region_point_group[k - 1].EDIT_FLAG = true;
                        }
                        // The last index has no right neighbour to mark the end of a change, so a
                        // change there marks itself. Example: old R 5,5,5,5 and new 5,9,9,5 mark 0
                        // and 1 where the change starts (k = 1), and 2 and 3 where it stops (k =
                        // 3). Flags are only set here, never cleared.
                        if (k == region_point_group.Length - 1)
                        {
                            if (region_point_group[k].R != bd[k].R)
                            {
                                    region_point_group[k].EDIT_FLAG = true;
                            }
                        }
                    }
                    k++;
                }
                // Only radii are copied. EDIT_FLAG and SELECT_FLAG in bd are ignored, and the
                // flags set above stay.
                k = 0;
                while (k < region_point_group.Length)
                {
                    region_point_group[k].R = bd[k].R;
                    k++;
                }
                    Boolean flag_null = true;
                    k = 0;
                    while (k < region_point_group.Length)
                    {
                        if (region_point_group[k].R > 0)
                        {
                            flag_null = false;
                            break;
                        }
                        k++;
                    }
                    if (flag_null == true)
                        status = region_status.region_null; // 区域无效
                    else
                        status = region_status.normal; // 区域有效
            }
        }
        /// <summary>
        /// 整体复制区域数据
        /// </summary>
        public void copy(Class_RegionPoint[] region_data_group)
        {
            // Copies R, EDIT_FLAG and SELECT_FLAG index for index, so the source needs at least
            // SAMPLE_NUM points. The status is then rebuilt from the copied radii and not taken
            // from the source.
            int a = 0;
            while (a < region_point_group.Length)
            {
                region_point_group[a].R = region_data_group[a].R;
                region_point_group[a].EDIT_FLAG = region_data_group[a].EDIT_FLAG;
                region_point_group[a].SELECT_FLAG = region_data_group[a].SELECT_FLAG;
                a++;
            }
            Boolean flag_null = true;
            a = 0;
            while (a < region_point_group.Length)
            {
                if (region_point_group[a].R > 0)
                {
                    flag_null = false;
                    break;
                }
                a++;
            }
            if (flag_null == true)
                status = region_status.region_null; // 区域无效
            else
                status = region_status.normal; // 区域有效
        }
        /// <summary>
        /// 复制可见光区域
        /// </summary>
        public void copy_region(Class_REGION region_in)
        {
            // Points and status come through copy(), and DISPLAY and the region-level edit flag
            // follow. TYPE and BANK_NUM of this region keep their values.
            copy(region_in.REGION_POINT_GROUP);
            DISPLAY = region_in.DISPLAY;
            this.edit_flag = region_in.EDIT_FLAG;
        }
        /// <summary>
        /// 编辑规则区图形
        /// </summary>
        public Boolean edit_graph(Class_graph graph)
        {
            // flag_OK reports whether any sample radius was written. In every branch below, any
            // OPERATE other than add is treated as a delete.
            Boolean flag_OK = false;
            if ((graph.TYPE == graph_type.line) || (graph.TYPE == graph_type.polygon) || (graph.TYPE == graph_type.free_line))
            {
                Class_polygon edit_polygon = new Class_polygon();
                edit_polygon.clear_line();
                edit_polygon.GRAPH.TYPE = graph.TYPE;
                edit_polygon.GRAPH.OPERATE = graph.OPERATE;
                int temp_graph_point_n = 0;
                // Consecutive points become segments, so n points give n − 1 segments. The shape
                // is not closed back to its first point, even for a polygon.
                while (temp_graph_point_n < graph.point_group.Count - 1)
                {
                    edit_polygon.add_line(graph.point_group[temp_graph_point_n], graph.point_group[temp_graph_point_n + 1]);
                    temp_graph_point_n = temp_graph_point_n + 1;
                }
                flag_OK = polygon_base_edit_point(edit_polygon);
            }
            else
            {
                if (graph.TYPE == graph_type.rectangle)
                {
                    Class_polygon edit_polygon = new Class_polygon();
                    edit_polygon.clear_line();
                    edit_polygon.GRAPH.TYPE = graph.TYPE;
                    edit_polygon.GRAPH.OPERATE = graph.OPERATE;
                    // point_group[0] and point_group[1] are opposite corners of an axis-aligned
                    // rectangle. The fourth edge returns to the first corner, so unlike the
                    // polygon case this shape is closed.
                    edit_polygon.add_line(graph.point_group[0], new Point(graph.point_group[1].X, graph.point_group[0].Y));
                    edit_polygon.add_line(new Point(graph.point_group[1].X, graph.point_group[0].Y), new Point(graph.point_group[1].X, graph.point_group[1].Y));
                    edit_polygon.add_line(new Point(graph.point_group[1].X, graph.point_group[1].Y), new Point(graph.point_group[0].X, graph.point_group[1].Y));
                    edit_polygon.add_line(new Point(graph.point_group[0].X, graph.point_group[1].Y), new Point(graph.point_group[0].X, graph.point_group[0].Y));
                    flag_OK = polygon_base_edit_point(edit_polygon);
                }
                else
                {
                    if (graph.TYPE == graph_type.circular)
                    {
                        if (graph.OPERATE == graph_operate.add)
                        {
                            // The circle is centred on the first point and passes through the
                            // second, so its radius is their distance.
                            Class_circular edit_circular = new Class_circular(graph.point_group[0], Class_CAL.distance_of_two_point(graph.point_group[0], graph.point_group[1]));
                            flag_OK = add_circular(edit_circular);
                        }
                        else
                        {
                            Class_circular edit_circular = new Class_circular(graph.point_group[0], Class_CAL.distance_of_two_point(graph.point_group[0], graph.point_group[1]));
                            flag_OK = delete_circular(edit_circular);
                        }
                    }
                    else
                    {
                        if (graph.TYPE == graph_type.sector)
                        {
                            Class_sector edit_sector = new Class_sector();
                            edit_sector.CIRCULAR_CENTER = graph.point_group[0];
                            edit_sector.RADIUS = Class_CAL.distance_of_two_point(graph.point_group[0], graph.point_group[1]);
                            // Points 2 and 3 give the start and end bearings. START and FINAL are
                            // where those bearings meet the circle, and they are used below for
                            // the two straight edges.
                            edit_sector.DEG_START = edit_sector.return_deg(graph.point_group[2]);
                            edit_sector.START = edit_sector.get_interscetion(graph.point_group[2]);
                            edit_sector.FINAL = edit_sector.get_interscetion(graph.point_group[3]);
                            // The width runs from start to end and wraps past 360. Example: start
                            // 300 and end 30 give 360 − (300 − 30) = 90.
                            int deg_final = edit_sector.return_deg(graph.point_group[3]);
                            if (deg_final >= edit_sector.DEG_START)
                                edit_sector.DEG_WIDTH = deg_final - edit_sector.DEG_START;
                            else
                                edit_sector.DEG_WIDTH = 360 - (edit_sector.DEG_START - deg_final);
                            // Point 4 picks which of the two sectors between the bearings is
                            // meant. Its angle from the start uses the same wrap.
                            int deg_x = edit_sector.return_deg(graph.point_group[4]);
                            int deg_cal_temp_x;
                            if (deg_x >= edit_sector.DEG_START)
                            {
                                deg_cal_temp_x = deg_x - edit_sector.DEG_START;
                            }
                            else
                            {
                                deg_cal_temp_x = 360 - (edit_sector.DEG_START - deg_x);
                            }
                            // If point 4 falls outside the sweep, the other side is taken: the
                            // start moves to the end bearing and the width becomes its complement.
                            // Example: start 30, end 90, width 60, and point 4 at 200 gives 170 >
                            // 60, so the start becomes 90 and the width 300.
                            if (deg_cal_temp_x > edit_sector.DEG_WIDTH)
                            {
                                edit_sector.DEG_START = edit_sector.return_deg(graph.point_group[3]);
                                edit_sector.DEG_WIDTH = 360 - edit_sector.DEG_WIDTH;
                            }
                            if (graph.OPERATE == graph_operate.add)
                            {
                                Boolean flag_ok_temp = false;
                                if (add_arc(edit_sector))
                                    flag_ok_temp = true;
                                // Besides the arc, the two edges from the centre to START and
                                // FINAL are run through the line editing, so the sector's sides
                                // are filled in too. The result is true if either the arc or the
                                // edges wrote anything.
                                Class_polygon trim_polygon = new Class_polygon();
                                trim_polygon.clear_line();
                                trim_polygon.GRAPH.TYPE = graph.TYPE;
                                trim_polygon.GRAPH.OPERATE = graph.OPERATE;
                                trim_polygon.add_line(edit_sector.CIRCULAR_CENTER, edit_sector.START);
                                trim_polygon.add_line(edit_sector.CIRCULAR_CENTER, edit_sector.FINAL);
                                if (polygon_base_edit_point(trim_polygon))
                                    flag_ok_temp = true;
                                flag_OK = flag_ok_temp;
                            }
                            else
                            {
                                // Same steps as the add branch, with delete_arc and the two edges
                                // applied as deletions.
                                Boolean flag_ok_temp = false;
                                if (delete_arc(edit_sector))
                                    flag_ok_temp = true;
                                Class_polygon trim_polygon = new Class_polygon();
                                trim_polygon.clear_line();
                                trim_polygon.GRAPH.TYPE = graph.TYPE;
                                trim_polygon.GRAPH.OPERATE = graph.OPERATE;
                                trim_polygon.add_line(edit_sector.CIRCULAR_CENTER, edit_sector.START);
                                trim_polygon.add_line(edit_sector.CIRCULAR_CENTER, edit_sector.FINAL);
                                if (polygon_base_edit_point(trim_polygon))
                                    flag_ok_temp = true;
                                flag_OK = flag_ok_temp;
                            }
                        }
                        else
                        {
                            // Any other graph type changes nothing but still reports success.
                            flag_OK = true;
                        }
                    }
                }
            }
            return flag_OK;
        }
        /// <summary>
        /// 增加一个圆
        /// </summary>
        private Boolean add_circular(Class_circular circular_in)
        {
            List<Point> line_point_group_temp = new List<Point>();////趋近点组
            Class_RegionPoint region_point_temp = new Class_RegionPoint(0,0);
            Class_RegionPoint[] region_point_group_temp = new Class_RegionPoint[SAMPLE_NUM];
            int n = 0;
            while (n < region_point_group_temp.Length)
            {
                region_point_group_temp[n] =new Class_RegionPoint(n,0);
                n = n + 1;
            }
            List<Class_RegionPoint> temp_bank_data_group = new List<Class_RegionPoint>();
            // From here on the circle's own array of candidates is used, read by position n. It
            // must not be longer than SAMPLE_NUM, or return_region_point throws.
            region_point_group_temp = circular_in.get_region_point_group_add();
            n = 0;
            // For an add, a candidate survives only where it reaches beyond the current radius.
            // Example: with current 50, candidates 50 and 40 are dropped and candidate 60 is kept.
            while (n < region_point_group_temp.Length)
            {
                if (region_point_group_temp[n].R <= return_region_point(n).R)
                    region_point_group_temp[n].R = 0;
                n = n + 1;
            }
            n = 0;
            // Only indexes with a surviving candidate are collected, in ascending order, which is
            // the order add_bank_data_group_circular expects when it looks at neighbouring
            // entries.
            while (n < region_point_group_temp.Length)
            {
                if (region_point_group_temp[n].R > 0)
                {
                    temp_bank_data_group.Add(region_point_group_temp[n]);
                }
                n = n + 1;
            }
            // If nothing reaches outward there is nothing to write, and the caller sees false.
            if (temp_bank_data_group.Count == 0)
                return false;
            else
            {
                add_bank_data_group_circular(temp_bank_data_group);
                return true;
            }
        }
        /// <summary>
        /// 删除一个圆
        /// </summary>
        private Boolean delete_circular(Class_circular circular_in)
        {
            List<Point> line_point_group_temp = new List<Point>();////趋近点组
            Class_RegionPoint region_point_temp = new Class_RegionPoint(0,0);
            Class_RegionPoint[] region_point_group_temp = new Class_RegionPoint[SAMPLE_NUM];
            int n = 0;
            while (n < region_point_group_temp.Length)
            {
                region_point_group_temp[n] = new Class_RegionPoint(n,0);
                n = n + 1;
            }
            List<Class_RegionPoint> temp_bank_data_group = new List<Class_RegionPoint>();
            region_point_group_temp = circular_in.get_region_point_group_delete();
            n = 0;
            // For a delete, a candidate survives only where it lies strictly inside the current
            // radius. Example: with current 50, candidate 30 is kept and 50 or 70 are dropped. A
            // candidate of 0 is never below a non-negative radius, so this path can shrink a
            // sample but cannot clear it to zero.
            while (n < region_point_group_temp.Length)
            {
                if (region_point_group_temp[n].R >= return_region_point(n).R)
                    region_point_group_temp[n].R = 0;
                n = n + 1;
            }
            n = 0;
            while (n < region_point_group_temp.Length)
            {
                if (region_point_group_temp[n].R > 0)
                {
                    temp_bank_data_group.Add(region_point_group_temp[n]);
                }
                n = n + 1;
            }
            if (temp_bank_data_group.Count == 0)
                return false;
            else
            {
                add_bank_data_group_circular(temp_bank_data_group);
                return true;
            }
        }
        /// <summary>
        /// 添加圆心角区域
        /// </summary>
        /// <param name="sector"></param>
        private Boolean add_arc(Class_sector sector)
        {
            List<Point> line_point_group_temp = new List<Point>();////趋近点组
            Class_RegionPoint region_point_temp = new Class_RegionPoint(0,0);
            List<Class_RegionPoint> region_point_group_temp_1 = new List<Class_RegionPoint>();
            int n = 0;
            while (n < region_point_group_temp_1.Count)
            {
                region_point_group_temp_1[n] =new Class_RegionPoint(n,0);
                n = n + 1;
            }
            Class_RegionPoint[] region_point_group_temp_2 = new Class_RegionPoint[SAMPLE_NUM];
            n = 0;
            while (n < region_point_group_temp_2.Length)
            {
                region_point_group_temp_2[n] =new Class_RegionPoint(n,0);
                n = n + 1;
            }
            List<Class_RegionPoint> temp_bank_data_group = new List<Class_RegionPoint>();
            // The sector is edited through the full circle with the same centre and radius. That
            // list may hold more than one sample for an index, so each sample carries its target
            // index in N.
            Class_circular circular_in = new Class_circular(sector.CIRCULAR_CENTER, sector.RADIUS);
            region_point_group_temp_1 = circular_in.get_region_point_group();
            n = 0;
            // Samples whose point is not inside the sector, as judge_point_in_sector_line decides,
            // are dropped by zeroing their radius.
            while (n < region_point_group_temp_1.Count)
            {
                if (sector.judge_point_in_sector_line(new Point(region_point_group_temp_1[n].X, region_point_group_temp_1[n].Y)) == false)
                {
                    
                    region_point_group_temp_1[n].R = 0;
                }
                n = n + 1;
            }
            n = 0;
            // Next, samples that do not reach beyond the current radius at their index are
            // dropped.
            while (n < region_point_group_temp_1.Count)
            {
                if (region_point_group_temp_1[n].R <= return_region_point(region_point_group_temp_1[n].N).R)
                    region_point_group_temp_1[n].R = 0;
                n = n + 1;
            }
            n = 0;
            // Several samples can land on one index, and the largest wins. Example: samples 40 and
            // 55 at index 100 with current radius 50 leave only 55, which is written.
            while (n < region_point_group_temp_1.Count)
            {
                if (region_point_group_temp_1[n].R > region_point_group_temp_2[region_point_group_temp_1[n].N].R)
                {
                    region_point_group_temp_2[region_point_group_temp_1[n].N].R = region_point_group_temp_1[n].R;
                }
                n = n + 1;
            }
            n = 0;
            while (n < region_point_group_temp_2.Length)
            {
                if (region_point_group_temp_2[n].R > 0)
                {
                    temp_bank_data_group.Add(region_point_group_temp_2[n]);
                }
                n = n + 1;
            }
            // The collected list is in ascending index order, which the neighbour checks in
            // add_bank_data_group_circular rely on.
            if (temp_bank_data_group.Count == 0)
                return false;
            else
            {
                add_bank_data_group_circular(temp_bank_data_group);
                return true;
            }
        }
        /// <summary>
        /// 删除圆心角区域
        /// </summary>
        /// <param name="sector"></param>
        private Boolean delete_arc(Class_sector sector)
        {
            List<Point> line_point_group_temp = new List<Point>();////趋近点组
            Class_RegionPoint region_point_temp = new Class_RegionPoint(0,0);
            List<Class_RegionPoint> region_point_group_temp_1 = new List<Class_RegionPoint>();
            int n = 0;
            while (n < region_point_group_temp_1.Count)
            {
                region_point_group_temp_1[n] =new Class_RegionPoint(n,0);
                n = n + 1;
            }
            Class_RegionPoint[] region_point_group_temp_2 = new Class_RegionPoint[SAMPLE_NUM];
            n = 0;
            while (n < region_point_group_temp_2.Length)
            {
                region_point_group_temp_2[n] = new Class_RegionPoint(n,0);
                n = n + 1;
            }
            List<Class_RegionPoint> temp_bank_data_group = new List<Class_RegionPoint>();
            Class_circular circular_in = new Class_circular(sector.CIRCULAR_CENTER, sector.RADIUS);
            region_point_group_temp_1 = circular_in.get_region_point_group();
            // As in add_arc, samples outside the sector are dropped first.
            n = 0;
            while (n < region_point_group_temp_1.Count)
            {
                if (sector.judge_point_in_sector_line(new Point(region_point_group_temp_1[n].X, region_point_group_temp_1[n].Y)) == false)
                {
                    region_point_group_temp_1[n].R = 0;
                }
                n = n + 1;
            }
            n = 0;
            while (n < region_point_group_temp_1.Count)
            {
                // For a delete, samples beyond the current radius are dropped. A sample equal to
                // it is kept, so an index can be rewritten with its own value and still make the
                // method return true.
                if (region_point_group_temp_1[n].R > return_region_point(region_point_group_temp_1[n].N).R)
                    region_point_group_temp_1[n].R = 0;
                n = n + 1;
            }
            n = 0;
            while (n < region_point_group_temp_1.Count)
            {
                // For a delete, the nearest sample per index wins. An index still at 0 takes the
                // first sample it sees; a sample zeroed above does not replace a kept one.
                if (region_point_group_temp_2[region_point_group_temp_1[n].N].R == 0)
                {
                    region_point_group_temp_2[region_point_group_temp_1[n].N].R = region_point_group_temp_1[n].R;
                }
                else
                {
                    if (region_point_group_temp_1[n].R > 0 && region_point_group_temp_1[n].R <= region_point_group_temp_2[region_point_group_temp_1[n].N].R)
                    {
                        region_point_group_temp_2[region_point_group_temp_1[n].N].R = region_point_group_temp_1[n].R;
                    }
                }
                n = n + 1;
            }
            n = 0;
            // Only positive results are written, so new radii lie above 0 and at most the current
            // radius. A delete through an arc never clears a sample to zero.
            while (n < region_point_group_temp_2.Length)
            {
                if (region_point_group_temp_2[n].R > 0)
                {
                    temp_bank_data_group.Add(region_point_group_temp_2[n]);
                }
                n = n + 1;
            }
            if (temp_bank_data_group.Count == 0)
                return false;
            else
            {
                add_bank_data_group_circular(temp_bank_data_group);
                return true;
            }
        }

        /// <summary>
        /// 返回角度点数据
        /// </summary>
        public Class_RegionPoint return_region_point(int n)
        {
            // Valid indexes run from 0 to 540, and anything else throws ArgumentException. The
            // element returned is the stored point itself, so changes made through it change this
            // region.
            if (n < 0 || n >= region_point_group.Length)
            {
                throw new System.ArgumentException("溢出!");
            }
            return region_point_group[n];

        }
        /// <summary>
        /// 增加圆的部分
        /// </summary>
        public void add_bank_data_group_circular(List<Class_RegionPoint> bank_data_group_in)
        {
            int etemp = 0;
            // bank_data_group_in is expected in ascending N order, as the callers in this class
            // build it. List entries with consecutive N form a run. Radii are written first, so
            // every R > 0 check in the flagging below sees the new values.
            int a = 0;
            while (a < bank_data_group_in.Count)
            {
                region_point_group[bank_data_group_in[a].N].R = bank_data_group_in[a].R;
                a++;
            }
            a = 0;
            while (a < bank_data_group_in.Count)
            {
                // A lone entry marks itself and its in-range neighbours that have R > 0, with
                // guards for index 0 and 540.
                if (a == 0)
                {
                    if (bank_data_group_in.Count == 1)
                    {
                        if (bank_data_group_in[a].N == 0)
                        {
                            if (region_point_group[bank_data_group_in[a].N].R > 0)
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                        }
                        else
                        {
                            if (bank_data_group_in[a].N == region_point_group.Length - 1)
                            {
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N - 1 ].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                            }
                            else
                            {
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                    }
                    else
                    {
                        if (bank_data_group_in[a].N == bank_data_group_in[a + 1].N + 1)
                        {
                            if (bank_data_group_in[a].N == 0)
                            {
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            }
                            else
                            {
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            }
                        }
                        else
                        {
                            // The run test above compares with next.N + 1, which is false for an
                            // ascending list, so the first entry of a longer list lands here. It
                            // marks N − 1, N and N + 1 where R > 0, and index 0 has no left
                            // neighbour.
                            if (bank_data_group_in[a].N == 0)
                            {
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                            else
                            {
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                    }
                }
                else
                {
                    // The last entry: if it follows the previous entry, it marks itself and the
                    // sample after it, stopping at 540. If it stands alone, it also marks the
                    // sample before it.
                    if (a == bank_data_group_in.Count - 1)
                    {
                        if (bank_data_group_in[a].N == bank_data_group_in[a - 1].N + 1)
                        {
                            if (bank_data_group_in[a].N == region_point_group.Length - 1)
                            {
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            }
                            else
                            {
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                        else
                        {
                            if (bank_data_group_in[a].N == region_point_group.Length - 1)
                            {
                                if (region_point_group[bank_data_group_in[a].N ].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                            }
                            else
                            {
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N].R > 0)
                                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                    }
                    else
                    {
                        // A middle entry with gaps on both sides is a one-sample run and marks
                        // both neighbours. A run start marks the sample before it, and a run end
                        // marks the sample after it. Only samples with R > 0 are marked.
                        if (bank_data_group_in[a].N != bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N != bank_data_group_in[a + 1].N - 1)
                        {
                            if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                            if (region_point_group[bank_data_group_in[a].N].R > 0)
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                        }
                        if (bank_data_group_in[a].N == bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N != bank_data_group_in[a + 1].N - 1)
                        {
                            if (region_point_group[bank_data_group_in[a].N].R > 0)
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                        }
                        if (bank_data_group_in[a].N != bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N == bank_data_group_in[a + 1].N - 1)
                        {
                            if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                            if (region_point_group[bank_data_group_in[a].N].R > 0)
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                        }
                        // Inside a run the flag is cleared, but every third interior entry is set
                        // again, so long runs keep edit points for drag_point and move. etemp is
                        // not reset between runs. Example: entries 10 to 14 with positive radii
                        // around them end with 9 and 10 set, 11 and 12 cleared (11 had been set by
                        // the first entry), 13 set, and 14 and 15 set.
                        if (bank_data_group_in[a].N == bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N == bank_data_group_in[a + 1].N - 1)
                        {
                            
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = false;
                           
                            etemp++;
                            if (etemp >= 3)
                            {
                                etemp = 0;
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            }
                        }
                    }
                }
                a = a + 1;
            }
            // The status rescan runs once per batch, after all radii and flags are written.
            Boolean flag_null = true;
            a = 0;
            while (a < region_point_group.Length)
            {
                if (region_point_group[a].R > 0)
                {
                    flag_null = false;
                    break;
                }
                a++;
            }
            if (flag_null == true)
                status = region_status.region_null; // 区域无效
            else
                status = region_status.normal; // 区域有效
        }
        /// <summary>
        /// 编辑视膜去-基于点的-来编辑规则区
        /// </summary>
        public Boolean polygon_base_edit_point(Class_polygon polygon)
        {
            Boolean flag_OK = false;
            int temp_line_group_n = 0;
            // Segments are applied in order, and each one sees radii already changed by the ones
            // before it. The result is true if any segment wrote something.
            while (temp_line_group_n < polygon.LINE_GROUP.Count)
            {
                if (polygon.GRAPH.OPERATE == graph_operate.add)
                {
                    if (add_line_region_point_base_edit_point(polygon.LINE_GROUP[temp_line_group_n]))
                        flag_OK = true;
                }
                else
                {
                    if (delete_line_region_point_base_edit_point(polygon.LINE_GROUP[temp_line_group_n]))
                        flag_OK = true;
                }
                temp_line_group_n = temp_line_group_n + 1;
            }
            return flag_OK;
        }
        /// <summary>
        /// 删除视膜区-基于视膜点-来编辑视膜区
        /// </summary>
        public Boolean delete_line_region_point_base_edit_point(Class_line line_in)
        {
            Class_RegionPoint region_point_temp = new Class_RegionPoint(0,0);
            List<Class_RegionPoint> useful_region_point_group_temp = new List<Class_RegionPoint>();////添加后的有效视膜点数据组
            Class_RegionPoint[] region_point_group_temp = new Class_RegionPoint[SAMPLE_NUM];
            int n = 0;
            while (n < region_point_group_temp.Length)
            {
                region_point_group_temp[n] =new Class_RegionPoint(n,0);
                n = n + 1;
            }
            // Class_CAL turns the segment into samples with an index N and a radius R. One segment
            // can give several samples for the same index.
            List<Class_RegionPoint> useful_region_point_group_temp_in_line = Class_CAL.useful_line_to_region_point_group_base_edit_point(line_in);

            n = 0;
            while (n < useful_region_point_group_temp_in_line.Count)
            {
                // Only samples inside the current radius count, and per index the smallest of them
                // is kept, so the nearest part of the line wins. Example: current 80 at index 200
                // with samples 70, 60 and 90 gives 60.
                if (useful_region_point_group_temp_in_line[n].R < region_point_group[useful_region_point_group_temp_in_line[n].N].R)
                {
                    if (region_point_group_temp[useful_region_point_group_temp_in_line[n].N].R > 0)
                    {
                        if (useful_region_point_group_temp_in_line[n].R < region_point_group_temp[useful_region_point_group_temp_in_line[n].N].R)
                        {
                            region_point_group_temp[useful_region_point_group_temp_in_line[n].N].R = useful_region_point_group_temp_in_line[n].R;
                        }
                    }
                    else
                    {
                        region_point_group_temp[useful_region_point_group_temp_in_line[n].N].R = useful_region_point_group_temp_in_line[n].R;
                    }
                }
                n = n + 1;
            }
            n = 0;
            // Indexes still at 0 after the scan had no sample inside the current radius and are
            // left out.
            while (n < region_point_group_temp.Length)
            {
                if (region_point_group_temp[n].R > 0)
                {
                    useful_region_point_group_temp.Add(region_point_group_temp[n]);
                }
                n = n + 1;
            }
            // Results go through add_bank_data_group, which compares new and old radii for its
            // neighbour flags before writing.
            if (useful_region_point_group_temp.Count == 0)
                return false;
            else
            {
                add_bank_data_group(useful_region_point_group_temp);
                return true;
            }
        }
        /// <summary>
        /// 添加视膜区-基于视膜点-来编辑视膜区
        /// </summary>
        private Boolean add_line_region_point_base_edit_point(Class_line line_in)
        {
            Class_RegionPoint region_point_temp = new Class_RegionPoint(0,0);
            List<Class_RegionPoint> useful_region_point_group_temp = new List<Class_RegionPoint>();////添加后的有效视膜点数据组
            Class_RegionPoint[] region_point_group_temp = new Class_RegionPoint[SAMPLE_NUM];
            int n = 0;
            while (n < region_point_group_temp.Length)
            {
                region_point_group_temp[n] = new Class_RegionPoint(n,0);
                n = n + 1;
            }
            List<Class_RegionPoint> useful_region_point_group_temp_in_line = Class_CAL.useful_line_to_region_point_group_base_edit_point(line_in);
            n = 0;
            while (n < useful_region_point_group_temp_in_line.Count)
            {
                // For an add, per index the largest sample is kept, and only if it is at least the
                // current radius. The temporary starts at 0, so a sample must also be above 0.
                // Example: current 50 with samples 45, 60 and 55 gives 60. A sample equal to the
                // current radius still counts and makes the method return true.
                if ((useful_region_point_group_temp_in_line[n].R > region_point_group_temp[useful_region_point_group_temp_in_line[n].N].R) && (useful_region_point_group_temp_in_line[n].R >= region_point_group[useful_region_point_group_temp_in_line[n].N].R))
                {
                    region_point_group_temp[useful_region_point_group_temp_in_line[n].N].R = useful_region_point_group_temp_in_line[n].R;
                }
                n = n + 1;
            }
            n = 0;
            while (n < region_point_group_temp.Length)
            {
                if (region_point_group_temp[n].R > 0)
                {
                    useful_region_point_group_temp.Add(region_point_group_temp[n]);
                }
                n = n + 1;
            }
            if (useful_region_point_group_temp.Count == 0)
                return false;
            else
            {
                add_bank_data_group(useful_region_point_group_temp);
                return true;
            }
        }
        /// <summary>
        /// 添加区域规则区
        /// </summary>
        public void add_bank_data_group(List<Class_RegionPoint> bank_data_group_in)
        {
            // This pass sets only the first entry's own flag.
            int a = 0;
            while (a < bank_data_group_in.Count)
            {
                if (a == 0)
                {
                    region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                }
                a = a + 1;
            }
            a = 0;
            // Flags are set against the old radii, before the write further down. Each entry marks
            // itself unless it is inside a run. It marks its neighbours only when its radius
            // really changes and the neighbour's old R is above 0. Example: entries 20 to 24 with
            // changed radii and positive neighbours set 19, 20, 24 and 25 and clear 21 to 23.
            while (a < bank_data_group_in.Count)
            {
                if (a == 0)
                {
                    if (bank_data_group_in.Count == 1)
                    {
                        if (bank_data_group_in[a].N == 0)
                        {
                            region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            // The new R is compared against the old radius here, because R is only
                            // written after this loop. Neighbours are marked only when this index
                            // really changes value. Moving the write above this loop would make every
                            // comparison equal.
                            if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                            {
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                        else
                        {
                            if (bank_data_group_in[a].N == region_point_group.Length - 1)
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                }
                            }
                            else
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                    if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For the first entry, N == next.N − 1 means a run starts here, so only
                        // the left neighbour lies outside it.
                        if (bank_data_group_in[a].N == bank_data_group_in[a + 1].N - 1)
                        {
                            if (bank_data_group_in[a].N == 0)
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            }
                            else
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                }
                            }
                        }
                        else
                        {
                            if (bank_data_group_in[a].N == 0)
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                                }
                            }
                            else
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                    if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The last entry: if it ends a run, only the right neighbour lies outside it.
                    // If it stands alone, both sides are checked, and index 540 has no right
                    // neighbour.
                    if (a == bank_data_group_in.Count - 1)
                    {
                        if (bank_data_group_in[a].N == bank_data_group_in[a - 1].N + 1)
                        {
                            if (bank_data_group_in[a].N == region_point_group.Length - 1)
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            }
                            else
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                                }
                            }
                        }
                        else
                        {
                            if (bank_data_group_in[a].N == region_point_group.Length - 1)
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                }
                            }
                            else
                            {
                                region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                                if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                                {
                                    if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                    if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                        region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A middle entry stands alone, ends a run, starts a run or lies inside a
                        // run. These four tests exclude each other, so exactly one applies.
                        if (bank_data_group_in[a].N != bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N != bank_data_group_in[a + 1].N - 1)
                        {
                            region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                            {
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                        if (bank_data_group_in[a].N == bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N != bank_data_group_in[a + 1].N - 1)
                        {
                            region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                            if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                            {
                                if (region_point_group[bank_data_group_in[a].N + 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N + 1].EDIT_FLAG = true;
                            }
                        }
                        if (bank_data_group_in[a].N != bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N == bank_data_group_in[a + 1].N - 1)
                        {
                            if (bank_data_group_in[a].R != region_point_group[bank_data_group_in[a].N].R)
                            {
                                if (region_point_group[bank_data_group_in[a].N - 1].R > 0)
                                    region_point_group[bank_data_group_in[a].N - 1].EDIT_FLAG = true;
                            }
                            region_point_group[bank_data_group_in[a].N].EDIT_FLAG = true;
                        }
                        // Unlike add_bank_data_group_circular, interior entries are always cleared
                        // here, so inside a run only its two ends stay set.
                        if (bank_data_group_in[a].N == bank_data_group_in[a - 1].N + 1 & bank_data_group_in[a].N == bank_data_group_in[a + 1].N - 1)
                        {
                            region_point_group[bank_data_group_in[a].N].EDIT_FLAG = false;
                           
                        }
                    }
                }
                a = a + 1;
            }
            a = 0;
            while (a < bank_data_group_in.Count)
            {
                region_point_group[bank_data_group_in[a].N].R = bank_data_group_in[a].R;
                a++;
            }
            Boolean flag_null = true;
            a = 0;
            while (a < region_point_group.Length)
            {
                if (region_point_group[a].R > 0)
                {
                    flag_null = false;
                    break;
                }
                a++;
            }
            if (flag_null == true)
                status = region_status.region_null; // 区域无效
            else
                status = region_status.normal; // 区域有效

        }
        /// <summary>
        /// 区域拖动编辑
        /// </summary>
        /// <param name="p">排出原来的点之后的新位置</param>
        /// <param name="region_data_in">可见光数组，当前操作是不添加这个数据</param>
        public void drag_point(Point p, Class_RegionPoint[] region_data_in, int select_n)
        {
            List<Point> line_point_group_temp = new List<Point>();////趋近点组
            List<Class_RegionPoint> bank_data_group_temp = new List<Class_RegionPoint>();
            Class_polygon trim_polygon = new Class_polygon();
            trim_polygon.clear_line();
            trim_polygon.GRAPH.TYPE = graph_type.polygon;
            trim_polygon.GRAPH.OPERATE = graph_operate.add;
            // The selected edit point is taken out first, and the samples between its neighbouring
            // edit points are rebuilt. This happens even when the new position is rejected just
            // below.
            drag_point_start(select_n);
            // New positions with Y below −|X| are rejected, and so is any point on X = 0 with Y ≤
            // 0. Example: (10, −20) is rejected since −20 < −10, while (10, −5) is accepted.
            if (p.X > 0 && p.Y < -p.X)
                return;
            if (p.X < 0 && p.Y < p.X)
                return;
            if (p.X == 0 && p.Y <= 0)
                return;
            // cal_bank_num gives the sample index for p. The nearest edit points on either side of
            // that index, not counting the index itself, bound the part that is redrawn.
            int temp_cal_bank_num = Class_CAL.cal_bank_num(p.X,p.Y);
            int left_bank_num = -1;
            int right_bank_num = -1;
            if (temp_cal_bank_num > 0)
            {
                for (int a = temp_cal_bank_num - 1; a >= 0;a-- )
                {
                    if (region_point_group[a].EDIT_FLAG == true)
                    {
                        left_bank_num = region_point_group[a].N;
                         break;
                    }
                }
            }
            if (temp_cal_bank_num < region_point_group.Length-1)
            {
                for (int a = temp_cal_bank_num + 1; a <region_point_group.Length;a++ )
                {
                    if (region_point_group[a].EDIT_FLAG == true)
                    {
                        right_bank_num = region_point_group[a].N;
                        break;
                    }
                }
            }
            // With edit points on both sides, everything strictly between them is cleared first.
            // The add-lines below only raise radii, so this gap is what lets them lay down the new
            // outline.
            if (left_bank_num != -1 && right_bank_num != -1)
            {
                for (int b = left_bank_num + 1; b < right_bank_num; b++)
                {
                    region_point_group[b].R = 0;
                }
            }
            // Each side that has an edit point gets a straight line from that point to p. If
            // neither side has one, the polygon stays empty and nothing is added.
            if (left_bank_num != -1)
            {
                trim_polygon.add_line( new Point(region_point_group[left_bank_num].X,region_point_group[left_bank_num].Y), p);
            }
            if (right_bank_num != -1)
            {
                trim_polygon.add_line(new Point(region_point_group[right_bank_num].X, region_point_group[right_bank_num].Y), p);
            }
            polygon_base_edit_point(trim_polygon);
        }
        public void drag_point_start(int select_n)
        {
            int b = 0;
            List<Point> line_point_group_temp = new List<Point>();////趋近点组
            List<Class_RegionPoint> bank_data_group_temp = new List<Class_RegionPoint>();
            Class_polygon trim_polygon = new Class_polygon();
            trim_polygon.clear_line();
            trim_polygon.GRAPH.TYPE = graph_type.polygon;
            trim_polygon.GRAPH.OPERATE = graph_operate.add;
            b = select_n;
            // The selected point stops being an edit point. A side is searched only when the
            // sample next to it has R > 0, so a point at the end of a run has no partner on that
            // side.
            region_point_group[b].EDIT_FLAG = false;
            int left_bank_num = -1;
            int right_bank_num = -1;
            if (b > 0 && region_point_group[b - 1].R > 0)
            {
                for (int a = b - 1; a >= 0; a--)
                {
                    if (region_point_group[a].EDIT_FLAG == true)
                    {
                        left_bank_num = region_point_group[a].N;
                        break;
                    }
                }
            }
            if (b < region_point_group.Length - 1 && region_point_group[b + 1].R > 0)
            {
                for (int a = b + 1; a < region_point_group.Length; a++)
                {
                    if (region_point_group[a].EDIT_FLAG == true)
                    {
                        right_bank_num = region_point_group[a].N;
                        break;
                    }
                }
            }
            // With only a left edit point, the samples after it up to and including the selected
            // one are cleared, which cuts the run short there. With only a right one, the samples
            // from the selected one up to just before the right point are cleared.
            if (left_bank_num != -1 && right_bank_num == -1)
            {
                for (int a = left_bank_num + 1; a <= b; a++)
                {
                    region_point_group[a].R = 0;
                }
            }
            else
            {
                if (left_bank_num == -1 && right_bank_num != -1)
                {
                    for (int a = b; a < right_bank_num; a++)
                    {
                        region_point_group[a].R = 0;
                    }
                }
                else
                {
                    // With both sides, the gap is cleared and bridged by a straight line between
                    // the two edit points. Example: edit points at 100 and 140 with 120 selected
                    // clear 101 to 139 and add the line from 100 to 140. With neither side, only
                    // the flag is cleared.
                    if (left_bank_num != -1 && right_bank_num != -1)
                    {
                        for (int a = left_bank_num + 1; a < right_bank_num; a++)
                        {
                            region_point_group[a].R = 0;
                        }
                        trim_polygon.add_line(new Point(region_point_group[left_bank_num].X, region_point_group[left_bank_num].Y), new Point(region_point_group[right_bank_num].X, region_point_group[right_bank_num].Y));
                        polygon_base_edit_point(trim_polygon);
                    }
                }
            }
        }
        /// <summary>
        /// 转动操作
        /// </summary>
        public void rotate(int value, Class_RegionPoint[] region_data_group)
        {
            // value shifts the samples by whole indexes, each 0.5° going by the spacing in
            // SAMPLE_NUM's description. 0 copies the source as it is.
            if (value == 0)
            {
                int a = 0;
                while (a < region_point_group.Length)
                {
                    region_point_group[a].R = region_data_group[a].R;
                    region_point_group[a].EDIT_FLAG = region_data_group[a].EDIT_FLAG;
                    a++;
                }
            }
            // A negative value shifts towards index 0. Example: with −2, index 0 takes source 2
            // and the last two indexes are cleared.
            if (value < 0)
            {
                int a = 0;
                while (a < region_point_group.Length)
                {
                    if (a - value <= region_point_group.Length - 1)
                    {
                        region_point_group[a].R = region_data_group[a - value].R;
                        region_point_group[a].EDIT_FLAG = region_data_group[a - value].EDIT_FLAG;
                    }
                    else
                    {
                        region_point_group[a].R = 0;
                        region_point_group[a].EDIT_FLAG = false;
                    }
                    a++;
                }
            }
            // A positive value shifts towards the end. Example: with 3, index 3 takes source 0 and
            // indexes 0 to 2 are cleared. A shift of 541 or more either way clears the whole
            // region. SELECT_FLAG is not touched.
            if (value > 0)
            {
                int a = 0;
                while (a < region_point_group.Length)
                {
                    if (a - value >= 0)
                    {
                        region_point_group[a].R = region_data_group[a - value].R;
                        region_point_group[a].EDIT_FLAG = region_data_group[a - value].EDIT_FLAG;
                    }
                    else
                    {
                        region_point_group[a].R = 0;
                        region_point_group[a].EDIT_FLAG = false;
                    }
                    a++;
                }
            }
            Boolean flag_null = true;
            Int32 a1 = 0;
            while (a1 < region_point_group.Length)
            {
                if (region_point_group[a1].R > 0)
                {
                    flag_null = false;
                    break;
                }
                a1++;
            }
            if (flag_null == true)
                status = region_status.region_null; // 区域无效
            else
                status = region_status.normal; // 区域有效
        }

        /// <summary>
        /// 平移操作
        /// </summary>
        public void move(int value_x, int value_y, Class_RegionPoint[] region_data_group)
        {
            List<Class_RegionPoint> region_data_in_temp = new List<Class_RegionPoint>();
            List<Point> point_group_temp = new List<Point>();
            Class_polygon trim_polygon = new Class_polygon();
            trim_polygon.clear_line();
            trim_polygon.GRAPH.TYPE = graph_type.polygon;
            trim_polygon.GRAPH.OPERATE = graph_operate.add;
            // Only the source's edit points are moved, gathered in index order. The samples
            // between them are rebuilt as straight lines, so curved detail between edit points is
            // not carried over.
            int a = 0;
            while (a < region_data_group.Length)
            {
                if (region_data_group[a].EDIT_FLAG == true) 
                    region_data_in_temp.Add(region_data_group[a]);
                a = a + 1;
            }
            // With no offset, radii and edit flags are copied from the source without rebuilding
            // from edit points.
            if (value_x == 0 && value_y == 0)
            {
                a = 0;
                while (a < region_point_group.Length)
                {
                    region_point_group[a].R = region_data_group[a].R;
                    region_point_group[a].EDIT_FLAG = region_data_group[a].EDIT_FLAG;
                    a = a + 1;
                }
            }
            else
            {
                // Otherwise the region is cleared first, so the add-lines below, which only keep
                // radii at or above the current ones, rebuild the outline from nothing.
                delete();
                a = 0;
                while (a < region_data_in_temp.Count)
                {
                    // Each edit point is shifted by the offset in its X and Y coordinates.
                    point_group_temp.Add(new Point(region_data_in_temp[a].X+value_x,region_data_in_temp[a].Y+value_y));
                    a = a + 1;
                }
                a = 0;
                // Consecutive shifted edit points are chained into an open line, with no segment
                // from the last back to the first. Fewer than two edit points give no segments,
                // which leaves the region cleared and region_null.
                while(a<point_group_temp.Count-1)
                {
                    trim_polygon.add_line(point_group_temp[a] , point_group_temp[a+1]);
                    a = a + 1;
                }
                // The segments are applied as additions through add_bank_data_group, which also
                // sets edit flags and rescans status whenever something is written.
                polygon_base_edit_point(trim_polygon);
            }
        }
    }
}
