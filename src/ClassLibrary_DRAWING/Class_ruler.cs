/*
 * Stores the two endpoints of a ruler measurement, each with a flag saying whether it has been
 * set, and gives the straight-line distance between them as a rounded integer. The flags are only
 * stored and returned here, so callers decide when they are set.
 */
using System;
using System.Drawing;
namespace ClassLibrary_DRAWING
{
    //标尺类
    public class Class_ruler
    {
        private Point start_point;//起始点
        private Boolean start_point_status;//起始点状态
        private Boolean final_point_status;//终止点状态
        private Point final_point;//终止点
        //构造函数
        public Class_ruler()
        {
            start_point = new Point(0, 0);
            final_point = new Point(0, 0);
            start_point_status = false;
            final_point_status = false;
        }
        //设置或返回起始点
        public Point START_POINT
        {
            get { return start_point; }
            // The setter copies the coordinates into the field instead of replacing it. Because
            // Point is a struct, the getter returns a copy, and editing that copy does not change
            // the ruler.
            set { start_point.X = value.X; start_point.Y = value.Y; }
        }
        public Boolean START_POINT_STATUS
        {
            get { return start_point_status; }
            set { start_point_status = value; }
        }
        //设置或返回终止点状态
        public Boolean FINAL_POINT_STATUS
        {
            get { return final_point_status; }
            set { final_point_status = value; }
        }
        //设置或返回终止点
        public Point FINAL_POINT
        {
            get { return final_point; }
            set { final_point.X = value.X; final_point.Y = value.Y; }
        }
        //返回两点之间距离
        public int distance
        {
            get { return distance_of_two_point(start_point, final_point); }
        }
        //两点距离计算函数
        private int distance_of_two_point(Point p1, Point p2)
        {
            double x1, x2, y1, y2,ans;
            x1 = Convert.ToDouble(p1.X);
            y1 = Convert.ToDouble(p1.Y);
            x2 = Convert.ToDouble(p2.X);
            y2 = Convert.ToDouble(p2.Y);
            ans = Math.Sqrt((x1-x2)*(x1-x2)+(y1-y2)*(y1-y2));
            // Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4; points (0,0)
            // and (3,4) give exactly 5.
            return Convert.ToInt32(ans);
        }
    }
}
