/*
 * Describes a circular sector by centre, radius, start angle and width, and also keeps the two
 * edge points on the arc. Every property is freely settable and none is checked against the
 * others, so START and FINAL stay consistent only if the caller sets them. The helper methods
 * measure a point's angle about the centre, project a point onto the arc, and test whether a point
 * lies between the two edges. All angle work goes through Class_CAL.cal_deg on offsets from the
 * centre.
 */
namespace ClassLibrary_common
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 标记扇形的class
    /// Angles are whole degrees about the centre, counterclockwise from the +x axis, as
    /// Class_CAL.cal_deg gives them; the sector runs from DEG_START through DEG_WIDTH degrees.
    /// </summary>
    public class Class_sector
    {
        private Point circular_center;//圆心
        private int radius;//半径
        private int deg_start;//起始角度
        private int deg_width;//扇形角度
        private Point start;//起始边与圆弧的交点
        private Point final;//截止边与圆弧的交点

        /// <summary>
        /// Starts with the centre at the origin and radius 0; angles and edge points keep their
        /// zero defaults, so until RADIUS is set get_interscetion returns the centre itself.
        /// </summary>
        public Class_sector()
        {
            this.circular_center = new Point(0, 0);
            this.radius = 0;
        }

        public Point CIRCULAR_CENTER
        {
            get { return this.circular_center; }
            set { this.circular_center = value; }
        }
        public int RADIUS
        {
            get { return this.radius; }
            set { this.radius = value; }
        }
        public int DEG_START
        {
            get { return this.deg_start; }
            set { this.deg_start = value; }
        }
        public int DEG_WIDTH
        {
            get { return this.deg_width; }
            set { this.deg_width = value; }
        }
        public Point START
        {
            get { return this.start; }
            set { this.start = value; }
        }
        public Point FINAL
        {
            get { return this.final; }
            set { this.final = value; }
        }

        /// <summary>
        /// 返回点相对圆心的角度 0~359
        /// </summary>
        public int return_deg(Point p)
        {
            // Rounding comes before the modulo, so an angle that rounds up to 360 wraps to 0; for
            // example 359.6 rounds to 360 and is returned as 0.
            return (int)Math.Round(Class_CAL.cal_deg(p.X - circular_center.X, p.Y - circular_center.Y)) % 360;
        }

        /// <summary>
        /// 返回圆心到点的射线与圆弧的交点
        /// </summary>
        public Point get_interscetion(Point p)
        {
            // Scales the centre-to-point vector to the radius; for example, with centre (0,0),
            // radius 10 and p (3,4), length is 5 and the result is (6,8).
            double dx = p.X - circular_center.X;
            double dy = p.Y - circular_center.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            // The centre itself has no direction; cal_deg counts it as 90°.
            if (length == 0)
                return new Point(circular_center.X, circular_center.Y + radius);
            return new Point(circular_center.X + (int)Math.Round(radius * dx / length),
                circular_center.Y + (int)Math.Round(radius * dy / length));
        }

        /// <summary>
        /// 判断点是否在扇形的两条边之间
        /// </summary>
        public bool judge_point_in_sector_line(Point p)
        {
            // Turns the angle so the start edge is at 0, adding 360 first to keep the remainder
            // non-negative; for example, deg_start 350 and a point at 10° give (10-350+360)%360 =
            // 20, which lies inside a width of 30. Unlike return_deg, this angle is not rounded,
            // and both edges count as inside.
            double deg = (Class_CAL.cal_deg(p.X - circular_center.X, p.Y - circular_center.Y) - deg_start + 360) % 360;
            return deg <= deg_width;
        }
    }
}
