/*
 * Models a circle in the scanner's plane, with the scanner at the origin, and samples it by
 * intersecting the circle with one line through the origin per sample index. All four sampling
 * methods repeat the same geometry: indices below 270 keep only intersections with negative x,
 * index 270 is handled as the vertical line x = 0, and indices above 270 keep only intersections
 * with positive x. get_region_point_group_delete keeps the smallest nonzero R per index,
 * get_region_point_group_add the largest, get_region_point_group returns every accepted hit
 * unmerged, and get_POINT_GROUP returns raw rounded coordinates. A radius of 0 is sampled as the
 * single center point, and every method clears the shared point_group list first.
 */
namespace ClassLibrary_common
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 标记圆形的class
    /// </summary>
    public class Class_circular
    {
        /// <summary>
        /// Read by every sampling method at call time, so a change through CIRCULAR_CENTER takes
        /// effect on the next call.
        /// </summary>
        private Point circular_center;//圆心所在的位置，前提是扫描系统位于坐标系原点
        private int radius;//圆形的半径

        /// <summary>
        /// Shared scratch list: each sampling method clears it on entry, and only get_POINT_GROUP
        /// fills it and hands it out, so a list obtained from get_POINT_GROUP is emptied by the
        /// next call to any of the four methods.
        /// </summary>
        private List<Point> point_group;//记录整个圆形区域的所有激光点

        /// <summary>
        /// The default is a zero-radius circle at the origin, which the sampling methods treat as
        /// the single point (0, 0).
        /// </summary>
        public Class_circular()
        {
            this.circular_center = new Point(0, 0);
            this.radius = 0;
            this.point_group = new List<Point>();//大小根据用户绘制图形的线条决定
        }
        public Class_circular(Point center_in, int radius_in)
        {
            // Point is a value type, so the stored center does not follow later changes to the
            // caller's variable.
            this.circular_center = new Point(center_in.X,center_in.Y);
            this.radius = radius_in;
            this.point_group = new List<Point>();//大小根据用户绘制图形的线条决定
        }

        public Point CIRCULAR_CENTER
        {
            get
            {
                return this.circular_center;
            }

            set
            {
                circular_center = value;
            }
        }
        /// <summary>
        /// No range check: the radius only enters the formulas as r * r, so -50 samples like 50,
        /// and only exactly 0 takes the single-point branch.
        /// </summary>
        public int RADIUS
        {
            get
            {
                return this.radius;
            }

            set
            {
                this.radius = value;
            }
        }

        /// <summary>
        /// 扫描区域内的内暗区，不能大于扫描区域内任意一条内暗区以外
        /// </summary>
        public Class_RegionPoint[] get_region_point_group_delete()
        {
            // Collects every accepted intersection before merging; it can hold two hits for one
            // index when a line crosses the circle twice.
            List<Class_RegionPoint> region_point_group = new List<Class_RegionPoint>();//大小根据图形的大小决定

            ///************步骤一:先将圆形的非暗区全部归于内暗区部分，初始定义最大内外暗区**************///
            Class_RegionPoint[] dis = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            // One slot per sample index, created with its index and 0; an R of 0 is read below as
            // no hit yet, and it is what the caller gets for every index the circle does not
            // reach.
            for (int i = 0; i < dis.Length; i++)
            {
                dis[i] = new Class_RegionPoint(i, 0);
            }
            ///*****************************步骤二**********************************///
            this.point_group.Clear();
            // Zero radius collapses the circle to its center, giving at most one point, filed
            // under whatever index point_to_RegionPoint assigns.
            if (this.radius == 0)
            {
                if (Class_CAL.judge_point(this.circular_center.X, this.circular_center.Y))
                {
                    Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(this.circular_center.X, this.circular_center.Y);
                    region_point_group.Add(region_point);
                }
                // Keeps the smallest R per index: the first hit fills an empty slot, and later
                // hits replace it only when smaller; with only the center there is at most one
                // entry, so this just copies it in.
                for (int i = 0; i < region_point_group.Count; i++)
                {
                    if (dis[region_point_group[i].N].R == 0)
                    {
                        dis[region_point_group[i].N].R = region_point_group[i].R;
                    }
                    else if (region_point_group[i].R < dis[region_point_group[i].N].R)
                    {
                        dis[region_point_group[i].N].R = region_point_group[i].R;
                    }
                }
            }
            else
            {
                // Substituting the line Y = kX into (X - x)^2 + (Y - y)^2 = r^2 gives (1 + k^2)X^2
                // - (2x + 2ky)X + (x^2 + y^2 - r^2) = 0; delta below is the discriminant of that
                // quadratic.
                double x = Convert.ToDouble(this.circular_center.X);
                double y = Convert.ToDouble(this.circular_center.Y);
                double r = Convert.ToDouble(this.radius);
                // Index 270 is skipped here and in the second loop because no slope k describes
                // the vertical line x = 0; that line is intersected separately after this loop.
                for (int deg = 0; deg < 270; deg++)
                {
                    // Slope of the sampling line for this index, from the slot's DEG converted to
                    // radians.
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    // Example: center (-100, 0), r = 50 and k = 0 give delta = 200^2 - 4 * 1 *
                    // (10000 - 2500) = 10000.
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    // A negative discriminant means the line misses the circle, so this index gets
                    // no hit and its slot stays 0.
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        // Tangent case: the double root (x + ky) / (1 + k^2), the quadratic's -b /
                        // 2a.
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        // Convert.ToInt32 rounds to the nearest integer, halves to the even
                        // neighbour, so the stored point can be up to half a unit off the exact
                        // intersection.
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        // The line through the origin extends both ways; for indices below 270
                        // only its negative-x half counts, so a crossing on the other side of the
                        // scanner is dropped, as is one that rounds to x = 0.
                        if (point_x1 < 0)
                        {
                            // Only points that Class_CAL.judge_point accepts become region points.
                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                // Replaces the index from point_to_RegionPoint with the loop
                                // index, so the hit lands in the slot of the line that produced it
                                // rather than one derived from the rounded coordinates.
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                    else
                    {
                        // Larger root of the quadratic: in the example, (2 * -100 + 100) / 2 =
                        // -50, the circle's near edge.
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 < 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                        // Smaller root: (-200 - 100) / 2 = -150 in the example, the far edge; both
                        // roots pass the negative-x test there, so that index receives two hits.
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 < 0)
                        {

                            if (Class_CAL.judge_point(point_x2, point_y2))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x2, point_y2);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                }
                // With x = 0 the circle equation becomes (Y - y)^2 = r^2 - x^2; for center (30, 0)
                // and r = 50, delta_y = 2500 - 900 = 1600, giving Y = 40 and Y = -40.
                double delta_y = r * r - x * x;
                // Exact tangency touches the vertical line only at the center's height.
                if (delta_y == 0)
                {
                    int y1 = Convert.ToInt32(y);

                    // Unlike the slope-based hits, these points keep the index
                    // point_to_RegionPoint assigns, and both signs of Y are tried with no
                    // half-line test.
                    if (Class_CAL.judge_point(0, y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, y1);
                        region_point_group.Add(region_point);
                    }
                }
                else if (delta_y > 0)
                {
                    double y1 = Math.Sqrt(delta_y) + y;
                    int point_y1 = Convert.ToInt32(y1);

                    if (Class_CAL.judge_point(0, point_y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, point_y1);
                        region_point_group.Add(region_point);
                    }

                    y1 = -Math.Sqrt(delta_y) + y;
                    point_y1 = Convert.ToInt32(y1);

                    if (Class_CAL.judge_point(0, point_y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, point_y1);
                        region_point_group.Add(region_point);
                    }
                }
                // Indices after 270 repeat the same quadratic but keep only the positive-x half of
                // each line.
                for (int deg = 271; deg < Class_REGION.SAMPLE_NUM; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);

                        // Mirror of the negative-x test: a tangent point rounding to x of 0 or
                        // less is skipped here.
                        if (point_x1 > 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                    else
                    {
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 > 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 > 0)
                        {
                            if (Class_CAL.judge_point(point_x2, point_y2))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x2, point_y2);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                }
                // Same smallest-nonzero merge as the zero-radius branch; in the example, the -50
                // and -150 hits share one index and the slot keeps the smaller of their two R
                // values.
                for (int i = 0; i < region_point_group.Count; i++)
                {
                    if (dis[region_point_group[i].N].R == 0)
                    {
                        dis[region_point_group[i].N].R = region_point_group[i].R;
                    }
                    else if (region_point_group[i].R < dis[region_point_group[i].N].R)
                    {
                        dis[region_point_group[i].N].R = region_point_group[i].R;
                    }
                }
            }
            // Always SAMPLE_NUM slots, one per index; indices without an accepted hit stay at R 0.
            return dis;
        }

        /// <summary>
        /// 扫描区域内的外暗区，不能大于扫描区域内任意一条外暗区以外
        /// </summary>
        public Class_RegionPoint[] get_region_point_group_add()
        {
            // Same collection step as in get_region_point_group_delete; only the final merge
            // differs.
            List<Class_RegionPoint> region_point_group = new List<Class_RegionPoint>();//大小根据图形的大小决定

            ///************步骤一:先将圆形的非暗区全部归于内暗区部分，初始定义最大内外暗区**************///
            Class_RegionPoint[] dis = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < dis.Length; i++)
            {
                dis[i] = new Class_RegionPoint(i, 0);
            }
            ///*****************************步骤二**********************************///
            this.point_group.Clear();
            // Zero radius again reduces the circle to its center point.
            if (this.radius == 0)
            {
                if (Class_CAL.judge_point(this.circular_center.X, this.circular_center.Y))
                {
                    Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(this.circular_center.X, this.circular_center.Y);
                    region_point_group.Add(region_point);
                }
                for (int i = 0; i < region_point_group.Count; i++)
                {
                    // Keeps the largest R per index; slots start at 0, so any positive R fills an
                    // empty slot without a separate empty check, while an R of 0 or less never
                    // changes it.
                    if (region_point_group[i].R > dis[region_point_group[i].N].R)
                    {
                        dis[region_point_group[i].N].R = region_point_group[i].R;
                    }
                }
            }
            else
            {
                double x = Convert.ToDouble(this.circular_center.X);
                double y = Convert.ToDouble(this.circular_center.Y);
                double r = Convert.ToDouble(this.radius);
                for (int deg = 0; deg < 270; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    // Example: center (0, -100), r = 100 and k = 0 give delta = 0 - 4 * (10000 -
                    // 10000) = 0, a tangent at the origin.
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        // In that example the tangent point rounds to x = 0 and fails this test,
                        // so nothing is added for that index here; the vertical-line step below
                        // still yields (0, 0) and (0, -200).
                        if (point_x1 < 0)
                        {
                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                    else
                    {
                        // Each root is tested on its own, so every crossing on the kept half-line
                        // contributes its own hit.
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 < 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 < 0)
                        {

                            if (Class_CAL.judge_point(point_x2, point_y2))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x2, point_y2);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                }
                // Vertical-line step for index 270, the same as in the delete variant.
                double delta_y = r * r - x * x;
                if (delta_y == 0)
                {
                    int y1 = Convert.ToInt32(y);

                    if (Class_CAL.judge_point(0, y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, y1);
                        region_point_group.Add(region_point);
                    }
                }
                else if (delta_y > 0)
                {
                    double y1 = Math.Sqrt(delta_y) + y;
                    int point_y1 = Convert.ToInt32(y1);

                    if (Class_CAL.judge_point(0, point_y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, point_y1);
                        region_point_group.Add(region_point);
                    }

                    // The second crossing reuses y1 and point_y1 after the first point has been
                    // added.
                    y1 = -Math.Sqrt(delta_y) + y;
                    point_y1 = Convert.ToInt32(y1);

                    if (Class_CAL.judge_point(0, point_y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, point_y1);
                        region_point_group.Add(region_point);
                    }
                }
                // Positive-x half for indices after 270.
                for (int deg = 271; deg < Class_REGION.SAMPLE_NUM; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);

                        if (point_x1 > 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                    else
                    {
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 > 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 > 0)
                        {
                            if (Class_CAL.judge_point(point_x2, point_y2))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x2, point_y2);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                }
                // Largest-R merge over all collected hits; with the two example hits on one index,
                // the slot keeps the one with the larger R.
                for (int i = 0; i < region_point_group.Count; i++)
                {
                    if (region_point_group[i].R > dis[region_point_group[i].N].R)
                    {
                        dis[region_point_group[i].N].R = region_point_group[i].R;
                    }
                }
            }
            // Slots with no hit stay at R 0, as in the delete variant, so an index that was never
            // reached looks the same as one whose hits all had R 0 or less.
            return dis;
        }

        /// <summary>
        /// 返回当前安全检测对象所包围的区域的参数
        /// </summary>
        public List<Class_RegionPoint> get_region_point_group()
        {
            // Nothing is merged here: every accepted hit is returned as it is, so an index can
            // appear twice or not at all.
            List<Class_RegionPoint> region_point_group = new List<Class_RegionPoint>();//大小根据图形的大小决定

            ///************步骤一:先将圆形的非暗区全部归于内暗区部分，初始定义最大内外暗区**************///
            Class_RegionPoint[] dis = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < dis.Length; i++)
            {
                // This array only supplies each index's DEG for the slope; nothing is written to
                // it and it is not returned.
                dis[i] = new Class_RegionPoint(i, 0);
            }
            ///*****************************步骤二**********************************///
            this.point_group.Clear();
            // Zero radius returns at once with at most one entry, the center if judge_point
            // accepts it.
            if (this.radius == 0)
            {
                if (Class_CAL.judge_point(this.circular_center.X, this.circular_center.Y))
                {
                    Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(this.circular_center.X, this.circular_center.Y);
                    region_point_group.Add(region_point);
                }
                return region_point_group;
            }
            else
            {
                double x = Convert.ToDouble(this.circular_center.X);
                double y = Convert.ToDouble(this.circular_center.Y);
                double r = Convert.ToDouble(this.radius);
                // Same negative-x pass as the merging variants.
                for (int deg = 0; deg < 270; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 < 0)
                        {
                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                    else
                    {
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 < 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 < 0)
                        {

                            if (Class_CAL.judge_point(point_x2, point_y2))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x2, point_y2);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                }
                // Vertical-line hits are appended without overriding N.
                double delta_y = r * r - x * x;
                if (delta_y == 0)
                {
                    int y1 = Convert.ToInt32(y);

                    if (Class_CAL.judge_point(0, y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, y1);
                        region_point_group.Add(region_point);
                    }
                }
                else if (delta_y > 0)
                {
                    double y1 = Math.Sqrt(delta_y) + y;
                    int point_y1 = Convert.ToInt32(y1);

                    if (Class_CAL.judge_point(0, point_y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, point_y1);
                        region_point_group.Add(region_point);
                    }

                    y1 = -Math.Sqrt(delta_y) + y;
                    point_y1 = Convert.ToInt32(y1);

                    if (Class_CAL.judge_point(0, point_y1))
                    {
                        Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(0, point_y1);
                        region_point_group.Add(region_point);
                    }
                }
                // Hits are appended in loop order, so the list runs through indices 0 to 269, then
                // the x = 0 points, then index 271 upward.
                for (int deg = 271; deg < Class_REGION.SAMPLE_NUM; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);

                        if (point_x1 > 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                    else
                    {
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 > 0)
                        {

                            if (Class_CAL.judge_point(point_x1, point_y1))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x1, point_y1);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 > 0)
                        {
                            if (Class_CAL.judge_point(point_x2, point_y2))
                            {
                                Class_RegionPoint region_point = Class_CAL.point_to_RegionPoint(point_x2, point_y2);
                                region_point.N = deg;
                                region_point_group.Add(region_point);
                            }
                        }
                    }
                }
                // List order follows the passes, not R.
                return region_point_group;
            }
        }

        /// <summary>
        /// 返回整个区域的所有激光点
        /// </summary>
        public List<Point> get_POINT_GROUP()//返回整个区域的所有激光点
        {
            ///*****************************步骤二**********************************///
            this.point_group.Clear();
            // Zero radius returns the shared list holding only the center, with no judge_point
            // filter.
            if (this.radius == 0)
            {
                this.point_group.Add(this.circular_center);
                return this.point_group;
            }
            else
            {
                // As in get_region_point_group, the array only provides DEG per index.
                Class_RegionPoint[] dis = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
                for (int i = 0; i < dis.Length; i++)
                {
                    dis[i] = new Class_RegionPoint(i, 0);
                }
                double x = Convert.ToDouble(this.circular_center.X);
                double y = Convert.ToDouble(this.circular_center.Y);
                double r = Convert.ToDouble(this.radius);
                // Same intersections, but stored as rounded coordinates, without judge_point or
                // point_to_RegionPoint.
                for (int deg = 0; deg < 270; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);
                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        // The half-line filter still applies, so points at rounded x = 0 come only
                        // from the vertical-line step.
                        if (point_x1 < 0)
                        {
                            this.point_group.Add(new Point(point_x1, point_y1));
                        }
                    }
                    else
                    {
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 < 0)
                        {
                            this.point_group.Add(new Point(point_x1, point_y1));
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 < 0)
                        {
                            this.point_group.Add(new Point(point_x2, point_y2));
                        }
                    }
                }
                // Both crossings of x = 0 are added whatever the sign of Y; center (30, 0) with r
                // = 50 adds (0, 40) and (0, -40).
                double delta_y = r * r - x * x;
                if (delta_y == 0)
                {
                    int y1 = Convert.ToInt32(y);
                    this.point_group.Add(new Point(0, y1));
                }
                else if (delta_y > 0)
                {
                    double y1 = Math.Sqrt(delta_y) + y;
                    int point_y1 = Convert.ToInt32(y1);
                    this.point_group.Add(new Point(0, point_y1));

                    y1 = -Math.Sqrt(delta_y) + y;
                    point_y1 = Convert.ToInt32(y1);
                    this.point_group.Add(new Point(0, point_y1));
                }
                // Positive-x half for indices after 270, appended after the vertical-line points.
                for (int deg = 271; deg < Class_REGION.SAMPLE_NUM; deg++)
                {
                    double k = Math.Tan(dis[deg].DEG * Math.PI / 180.0);
                    double delta = (2.0 * x + 2.0 * k * y) * (2.0 * x + 2.0 * k * y) - 4.0 * (1 + k * k) * (x * x + y * y - r * r);

                    if (delta < 0)
                        continue;
                    else if (delta == 0)
                    {
                        double x1 = (x + k * y) / (1 + k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 > 0)
                        {
                            this.point_group.Add(new Point(point_x1, point_y1));
                        }
                    }
                    else
                    {
                        double x1 = (2.0 * (x + k * y) + Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y1 = k * x1;
                        int point_x1 = Convert.ToInt32(x1);
                        int point_y1 = Convert.ToInt32(y1);
                        if (point_x1 > 0)
                        {
                            this.point_group.Add(new Point(point_x1, point_y1));
                        }
                        double x2 = x1 = (2.0 * (x + k * y) - Math.Sqrt(delta)) / (2.0 + 2.0 * k * k);
                        double y2 = k * x2;
                        int point_x2 = Convert.ToInt32(x2);
                        int point_y2 = Convert.ToInt32(y2);
                        if (point_x2 > 0)
                        {
                            this.point_group.Add(new Point(point_x2, point_y2));
                        }
                    }
                }
                // Returns the point_group field itself; the next call to any sampling method on
                // this object clears it, so a caller that needs to keep the points must copy them.
                return this.point_group;
            }
        }
    }
}
