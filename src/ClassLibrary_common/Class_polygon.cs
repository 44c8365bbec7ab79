/*
 * Holds a shape as a list of line segments and turns them into per-index region samples or laser
 * points through Class_CAL. add_line stores a segment only when Class_CAL.judge_line_useful
 * accepts it and keeps line_num equal to the list count; clear_line empties both. region_point_add
 * and region_point_delete run every stored segment through useful_line_to_region_point_group and
 * merge the hits into one array of SAMPLE_NUM slots, keeping the largest R or the smallest nonzero
 * R per index. POINT_GROUP joins the useful_line_to_point output of all segments.
 */
namespace ClassLibrary_common
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 标记图形的class
    /// </summary>
    public class Class_polygon
    {
        public Class_graph GRAPH;

        private List<Class_line> line_group;
        /// <summary>
        /// Mirrors line_group.Count; only add_line and clear_line update it.
        /// </summary>
        private int line_num;

        private List<Class_RegionPoint> region_point_group;//存储每条直线的外暗区
        private List<Class_RegionPoint> region_point_group_l;//临时存储单条直线的外暗区

        private List<Point> point_group;//记录整个区域的所有激光点
        private List<Point> point_group_l;//临时记录整个区域的所有激光点

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Class_polygon()
        {
            this.line_group = new List<Class_line>();//定义图形的线段的组
            this.line_num = 0;//记录线段的数量

            this.point_group = new List<Point>();//大小根据用户绘制图形的线条决定
            this.point_group_l = new List<Point>();//大小根据用户绘制图形的线条决定

            this.region_point_group = new List<Class_RegionPoint>();//大小根据用户绘制图形的线条决定
            this.region_point_group_l = new List<Class_RegionPoint>();//大小根据用户绘制图形的线条决定

            this.GRAPH = new Class_graph();//定义图形的区域
        }

        public List<Class_line> LINE_GROUP//返回图形的线段的组
        {
            get
            {
                return this.line_group;
            }
        }
        public int LINE_NUM//记录线段的数量
        {
            get
            {
                return this.line_num;
            }
        }

        /// <summary>
        /// 添加线段
        /// </summary>
        /// <param name="start">线段的起点</param>
        /// <param name="final">线段的终点</param>
        public void add_line(Point start, Point final)
        {
            // A rejected segment is dropped without notice, but line_num is reassigned either way,
            // so it always matches the list count.
            if (Class_CAL.judge_line_useful(start.X, start.Y, final.X, final.Y))//直线可用于检测
            {
                this.line_group.Add(new Class_line(start, final));
            }
            this.line_num = this.line_group.Count;
        }

        /// <summary>
        /// 清空图形中的线段
        /// </summary>
        public void clear_line()
        {
            this.line_group.Clear();
            this.line_num = 0;
        }

        /// <summary>
        /// 整个多边形中的内暗区，不能大于扫描区域内任意一条外暗区以外
        /// </summary>
        public Class_RegionPoint[] region_point_add()
        {
            ///************步骤一:先将圆形的非暗区全部归于内暗区部分，初始定义最大内外暗区**************///
            Class_RegionPoint[] dis = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            // One slot per index, starting at R 0, which marks an index that no segment reaches.
            for (int i = 0; i < dis.Length; i++)
            {
                dis[i] = new Class_RegionPoint(i, 0);
            }
            ///*****************************步骤二**********************************///
            this.region_point_group.Clear();//先清除region_point_group内的所有数据
            for (int i = 0; i < this.line_group.Count; i++)
            {
                this.region_point_group_l.Clear();//清除region_point_group_l内的所有数据
                // Hits for one segment at a time, merged into dis before the next segment.
                this.region_point_group_l = Class_CAL.useful_line_to_region_point_group(this.line_group[i]);
                int j;
                for (j = 0; j < this.region_point_group_l.Count; j++)
                {
                    // Largest R wins across all segments: if one segment gives R 800 and another R
                    // 500 for the same index, the slot ends at 800.
                    if (this.region_point_group_l[j].R > dis[this.region_point_group_l[j].N].R)
                    {
                        dis[this.region_point_group_l[j].N].R = this.region_point_group_l[j].R;
                    }
                }
            }
            return dis;
        }

        /// <summary>
        /// 整个多边形中的内暗区，不能大于扫描区域内任意一条外暗区以外
        /// </summary>
        public Class_RegionPoint[] region_point_delete()
        {
            ///************步骤一:先将圆形的非暗区全部归于内暗区部分，初始定义最大内外暗区**************///
            Class_RegionPoint[] dis = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < dis.Length; i++)
            {
                dis[i] = new Class_RegionPoint(i, 0);
            }
            ///*****************************步骤二**********************************///
            this.region_point_group.Clear();//先清除region_point_group内的所有数据
            for (int i = 0; i < this.line_group.Count; i++)
            {
                this.region_point_group_l.Clear();//清除region_point_group_l内的所有数据
                this.region_point_group_l = Class_CAL.useful_line_to_region_point_group(this.line_group[i]);
                for (int j = 0; j < this.region_point_group_l.Count; j++)
                {
                    // Zero is the empty marker: the first hit fills it and later ones replace it
                    // only if smaller, so with 800 and 500 the slot ends at 500 whatever the
                    // segment order.
                    if (dis[this.region_point_group_l[j].N].R == 0)
                    {
                        dis[this.region_point_group_l[j].N].R = this.region_point_group_l[j].R;
                    }
                    else if (this.region_point_group_l[j].R < dis[this.region_point_group_l[j].N].R)
                    {
                        dis[this.region_point_group_l[j].N].R = this.region_point_group_l[j].R;
                    }
                }
            }
            return dis;
        }

        public List<Point> POINT_GROUP//返回整个区域的所有激光点
        {
            get
            {
                // Rebuilt on every read, so each access calls Class_CAL again for every segment;
                // the returned list is the field itself, and the next read clears it.
                this.point_group.Clear();
                for (int i = 0; i < this.line_group.Count; i++)
                {
                    this.point_group_l.Clear();//清除point_group_l内的所有数据
                    this.point_group_l = Class_CAL.useful_line_to_point(this.line_group[i]);
                    for (int j = 0; j < this.point_group_l.Count; j++)
                    {
                        // Points are appended segment by segment in line_group order, with no
                        // de-duplication across segments.
                        this.point_group.Add(this.point_group_l[j]);
                    }
                }
                return this.point_group;
            }
        }
    }
}
