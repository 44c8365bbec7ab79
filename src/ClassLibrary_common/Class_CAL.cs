/*
 * Turns planar coordinates into pairs of a direction slot and a radius, and also converts between
 * integers, strings and bytes. cal_deg gives a point's angle from 0 to 360 degrees. cal_bank_num
 * maps that angle to a half-degree slot, and point_to_RegionPoint pairs the slot with a rounded
 * distance. The point-set methods drop points outside a 45° wedge or beyond ±17000, then keep the
 * largest radius per slot that beats an existing region. The line methods find each endpoint's
 * slot and add one crossing point for every slot lying between them. judge_point and
 * judge_line_useful apply a narrower wedge with slope 2952/17000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

namespace ClassLibrary_common
{
    /// <summary>
    /// Every member is static and reads only its arguments and Class_REGION.SAMPLE_NUM, so calls
    /// need no particular order.
    /// </summary>
    public class Class_CAL
    {
        #region 计算角度取反正切函数
        /// <summary>
        /// 计算方向角度
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static double cal_deg(int x, int y)
        {
            double deg = 0;
            double tx = x;
            double ty = y;
            // The two x == 0 cases avoid dividing by zero; the origin falls into the first one and
            // reports 90.
            if (x == 0 && y >= 0)
                deg = 90;
            if (x == 0 && y < 0)
                deg = 270;
            // Math.Atan returns -90..90, so each branch shifts it into its quadrant: (1,1) gives
            // 45 here, (-1,1) gives 180 - 45 = 135, (-1,-1) gives 180 + 45 = 225 and (1,-1) gives
            // 360 - 45 = 315.
            if (x > 0 && y >= 0)
            {
                deg = Math.Atan(ty / tx) * 180 / 3.1415926535897932;    //反正切成度
            }
            if (x < 0 && y >= 0)
            {
                deg = 180 + Math.Atan(ty / tx) * 180 / 3.1415926535897932;
            }
            if (x < 0 && y < 0)
            {
                deg = 180 + Math.Atan(ty / tx) * 180 / 3.1415926535897932;
            }
            if (x > 0 && y < 0)
            {
                deg = 360 + Math.Atan(ty / tx) * 180 / 3.1415926535897932;
            }
            // The result lies in 0..360; a point just below the positive x axis, such as (17000,
            // -1), rounds to 360.0 rather than 0.
            return Math.Round(deg, 1);   //保留小数点后一位
        }


        /// <summary>
        /// 计算方向的库号
        /// </summary>
        /// <param name="x_in"></param>
        /// <param name="y_in"></param>
        /// <returns></returns>
        public static int cal_bank_num(int x_in, int y_in)
        {
            int n = 0;
            double temp = 0;
            // Every angle cal_deg can return falls into exactly one of the two branches below, so
            // this start value is always replaced.
            int n_return = 1000;
            //第1,2象限
            if (cal_deg(x_in, y_in) >= 0 && cal_deg(x_in, y_in) <= 225)
            {
                // For angles 0..225 the slot counts half degrees clockwise from 225: the whole
                // part of 225 - deg gives 2n, and the fraction adds 0, 1 or 2 at the cut points
                // 0.3 and 0.8. So deg 90 gives 270, deg 45 gives 360, deg 0 gives 450 and deg 225
                // gives 0.
                n = (int)(Math.Floor(225 - cal_deg(x_in, y_in)));
                temp = (225 - cal_deg(x_in, y_in)) - Math.Floor(225 - cal_deg(x_in, y_in));
                if (temp < 0.3)
                    n_return = n * 2;
                if (temp >= 0.3 && temp < 0.8)
                    n_return = n * 2 + 1;
                if (temp >= 0.8)
                    n_return = n * 2 + 2;
            }
            //第3,4象限
            if (!(cal_deg(x_in, y_in) >= 0 && cal_deg(x_in, y_in) <= 225))
            {
                // Angles above 225 count from 360 and are offset by 450: deg 315 gives 450 + 90 =
                // 540, deg 360 gives 450, and deg 225.1 gives 134.9, so 450 + 268 + 2 = 720.
                // Results therefore span 0..720, and both branches can produce slot 450.
                n = (int)(Math.Floor(360 - cal_deg(x_in, y_in)));
                temp = (360 - cal_deg(x_in, y_in)) - Math.Floor(360 - cal_deg(x_in, y_in));
                if (temp < 0.3)
                    n_return = 450 + n * 2;
                if (temp >= 0.3 && temp < 0.8)
                    n_return = 450 + n * 2 + 1;
                if (temp >= 0.8)
                    n_return = 450 + n * 2 + 2;
            }
            return n_return;
        }
        #endregion
        /// <summary>
        /// 坐标转换为区域点
        /// </summary>
        /// <param name="x_in"></param>
        /// <param name="y_in"></param>
        /// <returns></returns>
        internal static Class_RegionPoint point_to_RegionPoint(int x_in, int y_in)
        {
            // N receives cal_bank_num's slot and R the distance from the origin, rounded by
            // Convert.ToInt32 with midpoints going to even; (3,4) gives R 5 and, for 53.1°, slot
            // 344.
            Class_RegionPoint region_point = new Class_RegionPoint(0, 0);
            region_point.N = cal_bank_num(x_in, y_in);
            region_point.R = Convert.ToInt32(Math.Sqrt((x_in) * (x_in) + (y_in) * (y_in)));
            return region_point;
        }

        #region 判断点是否有效
        /// <summary>
        /// 判断点是否无效     返回false说明为无效点
        /// </summary>
        /// <returns></returns>
        public static bool judge_point(int x_in,int y_in)
        {
            // A point passes if it is on or above two lines through the origin with slope
            // magnitude 2952/17000. For x > 0 this means y >= -2952·x/17000, and for x < 0 it
            // means y >= 2952·x/17000. On the y axis only y > 0 passes, so the origin fails.
            // Cross-multiplying keeps the test in integers: (17000, -2952) lies exactly on the
            // bound and passes, while (17000, -2953) fails.
            bool flag = true;
            if (x_in > 0 && (17000 * y_in < -2952 * x_in))
            {
                flag = false;
            }
            if (x_in < 0 && (17000 * y_in < +2952 * x_in))
            {
                flag = false;
            }
            if (x_in == 0 && (y_in <= 0))
            {
                flag = false;
            }
            return flag;
        }
        #endregion
        /// <summary>
        /// 集合点转换为区域
        /// </summary>
        internal  static Class_REGION cal_add_poiot( List<Point>lp_in ,Class_REGION cr)
        {
            // Scratch array with one fresh entry per slot index; the loop below collects each
            // slot's best radius here.
            Class_RegionPoint[] REGION_POINT_Temp = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < REGION_POINT_Temp.Length; i++)
            {
                REGION_POINT_Temp[i] = new Class_RegionPoint(i,0);
            }
            // This is what gets returned; when no point qualifies, it goes back exactly as
            // constructed.
            Class_REGION R = new Class_REGION(0,region_type.protect);
            List<Point> lp = new List<Point>(0);
            Class_RegionPoint rp =new Class_RegionPoint(0,0);
            bool flag = false;  //判断这个点是否满足要求
            Point p=new Point();
            for(int i=0;i<lp_in.Count;i++)
            {
                flag = true;
                p = lp_in.ElementAt(i);
                // A point is kept only if both coordinates are within ±17000 and it lies in the
                // wedge: y >= -x for x > 0, y >= x for x < 0, or y > 0 on the axis. This wedge is
                // wider than judge_point's: (100,-100) is kept and (100,-101) dropped.
                if ((Math.Abs(p.X) > 17000 || Math.Abs(p.Y) > 17000))
                {
                    flag = false;
                }//判断是否小于最大范围17000
                if (p.X > 0 && (p.Y < -p.X))
                {
                    flag = false;
                } //判断是否不再区域范围内
                if (p.X < 0 && (p.Y < (p.X)))
                {
                    flag = false;
                } //判断是否不再区域范围内
                if (p.X == 0 && (p.Y <= 0))
                {
                    flag = false;
                }////判断是否不再区域范围内                
                if (flag == true)
                {
                    lp.Add(p);
                }
            }
            if (lp.Count == 0)   //如果没有点，结束
                return R;
            else
            {
                bool flag_2 = false; //标志若无一个满足要求的点，就无需更新
                for (int i = 0; i < lp.Count; i++)
                {
                    p = lp.ElementAt(i);                    
                    // Kept points have angles in 0..225 or 315..360, so slots run 0..540 and both
                    // arrays indexed here need more than 540 entries.
                    rp.N=cal_bank_num(p.X,p.Y);
                    rp.R=Convert.ToInt32(Math.Sqrt((p.X)*(p.X)+(p.Y)*(p.Y)));
                    // Radius is rounded to the nearest ten, half up: 1234 becomes 1230 and 1235
                    // becomes 1240.
                    if (rp.R - (rp.R / 10) * 10 < 5)
                        rp.R = (rp.R / 10) * 10;
                    else
                        rp.R = (rp.R / 10) * 10 + 10;
                    // Only radii beyond cr's current boundary in that slot count. If several
                    // points share a slot, the largest one that passes this test is the one kept.
                    if (rp.R > cr.REGION_POINT_GROUP[rp.N].R && rp.R > REGION_POINT_Temp[rp.N].R)
                    {
                        flag_2 = true;
                        REGION_POINT_Temp[rp.N].N = rp.N;
                        REGION_POINT_Temp[rp.N].R = rp.R;
                    }
                }
                // No slot beat cr, so the empty R is returned and cr's data is not copied into it.
                if (flag_2 == false)
                    return R;
                else
                {
                    // Each slot ends with the larger of the new radius and cr's, so the data
                    // handed to updata_data never falls below cr; slots with no new point simply
                    // copy cr's radius.
                    for (int i = 0; i < REGION_POINT_Temp.Length; i++)
                    {
                        if (REGION_POINT_Temp[i].R <= cr.REGION_POINT_GROUP[i].R)
                            REGION_POINT_Temp[i].R = cr.REGION_POINT_GROUP[i].R;
                    }
                    // cr is only read in this method; the merged result lives in the new R.
                    R.updata_data(REGION_POINT_Temp);
                    return R;
                }
            }
        }
        /// <summary>
        /// 集合点转换为集合区域点
        /// </summary>
        internal static List<Class_RegionPoint> cal_add_bank_data_group(List<Point> lp_in,Class_REGION cr)
        {
            // Uses the same filter, rounding and per-slot maximum as cal_add_poiot, but returns
            // only the improved slots instead of a merged region.
            Class_RegionPoint[] REGION_POINT_Temp = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            List<Class_RegionPoint> LRP = new List<Class_RegionPoint>();
            for (int i = 0; i < REGION_POINT_Temp.Length; i++)
            {
                REGION_POINT_Temp[i] = new Class_RegionPoint(i, 0);
            }
            List<Point> lp = new List<Point>(0);
            Class_RegionPoint rp = new Class_RegionPoint(0, 0);
            bool flag = false;  //判断这个点是否满足要求
            Point p = new Point();
            for (int i = 0; i < lp_in.Count; i++)
            {
                flag = true;
                p = lp_in.ElementAt(i);
                if ((Math.Abs(p.X) > 17000 || Math.Abs(p.Y) > 17000))
                {
                    flag = false;
                }//判断是否小于最大范围17000
                if (p.X > 0 && (p.Y < -p.X))
                {
                    flag = false;
                } //判断是否不再区域范围内
                if (p.X < 0 && (p.Y < (p.X)))
                {
                    flag = false;
                } //判断是否不再区域范围内
                if (p.X == 0 && (p.Y <= 0))
                {
                    flag = false;
                }////判断是否不再区域范围内                
                if (flag == true)
                {
                    lp.Add(p);
                }
            }
            if (lp.Count == 0)   //如果没有点，结束
                return LRP;
            else
            {
                bool flag_2 = false; //标志若无一个满足要求的点，就无需更新
                for (int i = 0; i < lp.Count; i++)
                {
                    p = lp.ElementAt(i);
                    rp.N = cal_bank_num(p.X, p.Y);
                    rp.R = Convert.ToInt32(Math.Sqrt((p.X) * (p.X) + (p.Y) * (p.Y)));
                    if (rp.R - (rp.R / 10) * 10 < 5)
                        rp.R = (rp.R / 10) * 10;
                    else
                        rp.R = (rp.R / 10) * 10 + 10;
                    if (rp.R > cr.REGION_POINT_GROUP[rp.N].R && rp.R > REGION_POINT_Temp[rp.N].R)
                    {
                        flag_2 = true;
                        REGION_POINT_Temp[rp.N].N = rp.N;
                        REGION_POINT_Temp[rp.N].R = rp.R;
                    }
                }
                // An empty list comes back both when no point passes the filter and when none
                // beats cr.
                if (flag_2 == false)
                    return LRP;
                else
                {
                    for (int i = 0; i < REGION_POINT_Temp.Length; i++)
                    {
                        // Entries with R above 0 are added in ascending slot order; the list holds
                        // the scratch array's own objects.
                        if (REGION_POINT_Temp[i].R > 0)
                        {
                            LRP.Add(REGION_POINT_Temp[i]);
                        }
                    }
                    return LRP;
                }
            }

        }
        #region 计算直线转换为区域点
        /// <summary>
        /// 浮点转换为整数
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public static int cal_int(float f)
        {
            // Rounds half up for non-negative values: 2.4 gives 2 and 2.5 gives 3. For negatives
            // the fraction is zero or negative, so they are truncated toward zero: -2.7 gives -2.
            int n = 0;
            float temp = f - (int)f;
            if (temp < 0.5)
                n = (int)f;
            if (temp >= 0.5)
                n = ((int)f) + 1;
            return n;
        }

        /// <summary>
        /// 判断直线是否有效
        /// </summary>
        /// <param name="start_x"></param>
        /// <param name="start_y"></param>
        /// <param name="final_x"></param>
        /// <param name="final_y"></param>
        /// <returns></returns>
        public static bool judge_line_useful(int start_x,int start_y,int final_x,int final_y)
        {
            // flag_1 is the result; flag_2 only records whether the slope test may run.
            bool flag_1 = true, flag_2 = true;
            double A = Convert.ToDouble(start_x);
            double B = Convert.ToDouble(start_y);
            double A_1 = Convert.ToDouble(final_x);
            double B_1 = Convert.ToDouble(final_y);           
           
            // Both endpoints get judge_point's wedge test, except that a point on the y axis with
            // y = 0 passes here.
            if (start_x > 0 && (17000 * start_y < -2952 * start_x))
                flag_1 = false;
            if (start_x < 0 && (17000 * start_y < +2952 * start_x))
                flag_1 = false;
            if (start_x == 0 && (start_y < 0))
                flag_1 = false;
            //判断点2
            if (final_x > 0 && (17000 * final_y < -2952 * final_x))
                flag_1 = false;
            if (final_x < 0 && (17000 * final_y < +2952 * final_x))
                flag_1 = false;
            if (final_x == 0 && (final_y < 0))
                flag_1 = false;
            //直线有效性判断
            if (flag_1 == true)
            {
                // Vertical lines, including a single repeated point, skip the slope test and are
                // judged by their endpoints alone.
                if ((start_x == final_x) && (start_y == final_y))
                    flag_2 = false;
                if (start_x == final_x)
                    flag_2 = false;
                if (flag_2 == true)
                {
                    // With slope K and y-intercept B_11, a negative intercept plus endpoints on
                    // opposite sides of the y axis means the segment passes below the origin. So
                    // (-100,-10) to (100,-10), with intercept -10, is rejected although both
                    // endpoints pass.
                    double K = (B_1 - B) / (A_1 - A);
                    double B_11 = B - K * A;
                    if (B_11 < 0)
                    {
                        if ((start_x > 0 && final_x < 0) || (start_x < 0 && final_x > 0))
                            flag_1 = false;
                    }
                }
            }
            return flag_1;
        }
        /// <summary>
        /// 将温和的直线添加到区域库号集合
        /// </summary>
        internal  static List<Class_RegionPoint> useful_line_to_region_point_group(Class_line line_in)
        {
             List<Class_RegionPoint> lrp = new List<Class_RegionPoint>();
             Class_RegionPoint[] REGION_POINT_Temp = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
             for (int i = 0; i < REGION_POINT_Temp.Length; i++)
             {
                 REGION_POINT_Temp[i] = new Class_RegionPoint(i, 0);
             }
             bool flag = true;  //有效性判断
             double A = Convert.ToDouble(line_in.START.X);
             double B = Convert.ToDouble(line_in.START.Y);
             double A_1 = Convert.ToDouble(line_in.FINAL.X);
             double B_1 = Convert.ToDouble(line_in.FINAL.Y);
            

             // The slots are ordered so the loops below step upward through bank_start+1 ..
             // bank_final-1, giving one crossing point per slot strictly between the endpoints.
             int bank_start = cal_bank_num(line_in.START.X, line_in.START.Y);
             int bank_final = cal_bank_num(line_in.FINAL.X, line_in.FINAL.Y);
             if (bank_start > bank_final)  
             {
                 int temp1 = bank_start;
                 bank_start = bank_final;
                 bank_final = temp1;
             }         
             //平行0点
             if (line_in.START.X == line_in.FINAL.X && line_in.START.Y == line_in.FINAL.Y)
             {
                 // A degenerate line yields at most this single point, and only if judge_point
                 // accepts it.
                 flag = false;
                 if (judge_point(line_in.START.X, line_in.START.Y))
                 {
                     lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                 }
             }
             else if (line_in.START.X == line_in.FINAL.X)   //直线为竖直线
             {
                 flag = false;
                 // On the y axis every point has angle 90 or 270, so only the endpoints are added.
                 if (line_in.START.X == 0)
                 {
                     if (judge_point(line_in.START.X, line_in.START.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                     }
                     if (judge_point(line_in.FINAL.X, line_in.FINAL.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y));
                     }
                 }
                 else if (bank_final - bank_start <= 1)
                 {
                     if (judge_point(line_in.START.X, line_in.START.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                     }
                     if (judge_point(line_in.FINAL.X, line_in.FINAL.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y));
                     }
                 }
                 else
                 {
                     // For each slot between the endpoints, the ray at that slot's DEG meets the
                     // line x = A at y = tan(DEG)·A. N is overwritten with the loop's slot because
                     // the rounded point could map to a neighbouring one.
                     for (int i = 0; i < bank_final - bank_start - 1; i++)
                     {
                         int Y = Convert.ToInt32(Math.Tan(REGION_POINT_Temp[bank_start + 1 + i].DEG * 3.1415926535897932 / 180) * A);
                         if (judge_point(line_in.START.X, Y))
                         {
                             Class_RegionPoint rp = point_to_RegionPoint(line_in.START.X, Y);
                             rp.N = bank_start + 1 + i;
                             lrp.Add(rp);
                         }
                     }
                     // Endpoints are appended after the crossing points, and any point failing
                     // judge_point is dropped, so the list can hold fewer than bank_final -
                     // bank_start + 1 entries.
                     if (judge_point(line_in.START.X, line_in.START.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                     }
                     if (judge_point(line_in.FINAL.X, line_in.FINAL.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y));
                     }
                 }
             }
             // Reached only for non-vertical lines, since both earlier branches clear flag.
             if (flag == true)
             {
                 flag = false;
                 double Y_2;
                 double X_2;
                 // The line is y = K·x + B_2, taken through the start point.
                 double K = (B_1 - B) / (A_1 - A);
                 double B_2 = B - K * A;
                 // With B_2 equal to 0 every point lies on one of two opposite rays from the
                 // origin, and no other ray meets the line away from the origin, so only the
                 // endpoints are used.
                 if (B_2 == 0)//保证直线不经过原点
                 {
                     if (judge_point(line_in.START.X, line_in.START.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                     }
                     if (judge_point(line_in.FINAL.X, line_in.FINAL.Y))
                     {
                         lrp.Add(point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y));
                     }
                 }
                 else
                 {
                     if (bank_final - bank_start <= 1)
                     {
                         if (judge_point(line_in.START.X, line_in.START.Y))
                         {
                             lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                         }
                         if (judge_point(line_in.FINAL.X, line_in.FINAL.Y))
                         {
                             lrp.Add(point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y));
                         }
                     }
                     else
                     {
                         for (int i = 0; i < bank_final - bank_start - 1; i++)
                         {
                             // Slot 270 is angle 90, where the tangent is unbounded, so the
                             // crossing is taken directly as the y-intercept (0, B_2), and N stays
                             // as point_to_RegionPoint computes it.
                             if (bank_start + 1 + i == 270)
                             {
                                 if (judge_point(0, Convert.ToInt32(B_2)))
                                 {
                                     lrp.Add(point_to_RegionPoint(0, Convert.ToInt32(B_2)));
                                 }
                             }
                             else
                             {
                                 // Solving tan(θ)·x = K·x + B_2 gives x = B_2 / (tan θ − K), with
                                 // θ this slot's DEG; for θ = 45, K = 0 and B_2 = 100 the crossing
                                 // is (100, 100).
                                 X_2 = B_2 / (Math.Tan(REGION_POINT_Temp[bank_start + 1 + i].DEG * 3.1415926535897932 / 180) - K);
                                 Y_2 = ((K) * X_2) + B_2;
                                 if (judge_point(Convert.ToInt32(X_2), Convert.ToInt32(Y_2)))
                                 {
                                     Class_RegionPoint rp = point_to_RegionPoint(Convert.ToInt32(X_2), Convert.ToInt32(Y_2));
                                     rp.N = bank_start + 1 + i;
                                     lrp.Add(rp);
                                 }
                             }
                         }
                         if (judge_point(line_in.START.X, line_in.START.Y))
                         {
                             lrp.Add(point_to_RegionPoint(line_in.START.X, line_in.START.Y));
                         }
                         if (judge_point(line_in.FINAL.X, line_in.FINAL.Y))
                         {
                             lrp.Add(point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y));
                         }
                     }
                 }
             }
             return lrp;
        }
       /// <summary>
        /// 限定直线方向
       /// </summary>
       /// <param name="line_in"></param>
       /// <returns></returns>
        internal  static List<Class_RegionPoint> useful_line_to_region_point_group_base_edit_point(Class_line line_in)
        {
            List<Class_RegionPoint> lrp = new List<Class_RegionPoint>();
            Class_RegionPoint[] REGION_POINT_Temp = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < REGION_POINT_Temp.Length; i++)
            {
                REGION_POINT_Temp[i] = new Class_RegionPoint(i, 0);
            }
            bool flag = true;  //有效性判断
            int bank_start = cal_bank_num(line_in.START.X, line_in.START.Y);
            int bank_final = cal_bank_num(line_in.FINAL.X, line_in.FINAL.Y);
            Class_RegionPoint rpp;
            Class_RegionPoint rpp_1;
            // Both endpoints are added first, with no judge_point check and the lower slot first;
            // any inserted points follow them.
            if (bank_start < bank_final)   //将方向小的放在rpp_1
            {
                rpp_1 = point_to_RegionPoint(line_in.START.X, line_in.START.Y);
                rpp = point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y);
            }
            else
            {
                rpp_1 = point_to_RegionPoint(line_in.FINAL.X, line_in.FINAL.Y);
                rpp = point_to_RegionPoint(line_in.START.X, line_in.START.Y);
            }
            lrp.Add(rpp_1);
            lrp.Add(rpp);

            // Equal or adjacent slots need nothing in between, and a gap of exactly 360 also
            // returns just the two endpoints.
            if (rpp.N - rpp_1.N <= 1 || (rpp.N - rpp_1.N == 360))//小于等于1不需要插点
            {
                flag = false;
                return lrp;
            }


            // The line is built from X and Y of the two region points, not from line_in directly.
            double A = Convert.ToDouble(rpp_1.X);
            double B = Convert.ToDouble(rpp_1.Y);
            double A_1 = Convert.ToDouble(rpp.X);
            double B_1 = Convert.ToDouble(rpp.Y);

            //直线为竖直线
            if (flag == true)
            {
                if (rpp_1.X == rpp.X)
                {
                    flag = false;
                    double Y;
                    // This uses the same vertical-line crossing as
                    // useful_line_to_region_point_group, counting up from rpp_1.N.
                    for (int i = 0; i < rpp.N - rpp_1.N - 1; i++)
                    {
                        Y = Math.Tan(REGION_POINT_Temp[rpp_1.N + 1 + i].DEG * 3.1415926535897932 / 180) * A;
                        Class_RegionPoint rp= point_to_RegionPoint(rpp_1.X, Convert.ToInt32(Y));
                        rp.N = rpp_1.N + 1 + i;
                        lrp.Add(rp);
                    }
                }                
            }
            //直线存在斜率
            if (flag == true)
            {
                flag = false;
                double K = (B_1 - B) / (A_1 - A);
                double B_2 = B - K * A;
                double Y_2;
                double X_2;
                // When B_2 is 0 nothing is inserted, so the result keeps only the two endpoints.
                if (B_2 != 0)//直线不经过原点时插点
                {
                    for (int i = 0; i < rpp.N - rpp_1.N - 1; i++)
                    {
                        if (rpp_1.N + 1 + i == 270)
                        {
                            // The y-intercept again stands in for the unbounded tangent at slot
                            // 270; N is not forced here.
                            Class_RegionPoint rp = point_to_RegionPoint(0, Convert.ToInt32(B_2));
                            lrp.Add(rp);
                        }
                        else
                        {
                            X_2 =B_2 / (Math.Tan(REGION_POINT_Temp[rpp_1.N + 1 + i].DEG * 3.1415926535897932 / 180) - K);
                            Y_2 = X_2 * K + B_2;
                            Class_RegionPoint rp = point_to_RegionPoint(Convert.ToInt32(X_2), Convert.ToInt32(Y_2));
                            rp.N = rpp_1.N + 1 + i;
                            lrp.Add(rp);
                        }
                    }
                }
            }
            return lrp;
        }
        /// <summary>
        /// 限定直线方向按像素点显示1
        /// </summary>
        /// <param name="line_in"></param>
        /// <returns></returns>
        public static List<Point> useful_line_to_point(Class_line line_in)
        {
            // Follows the same branches as useful_line_to_region_point_group, but returns plain
            // Points and applies no judge_point filter, so every crossing is kept; crossing points
            // come first, then start and final.
            List<Point> lp = new List<Point>();
            Class_RegionPoint[] REGION_POINT_Temp = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < REGION_POINT_Temp.Length; i++)
            {
                REGION_POINT_Temp[i] = new Class_RegionPoint(i, 0);
            }
            bool flag = true;  //有效性判断
            double A = Convert.ToDouble(line_in.START.X);
            double B = Convert.ToDouble(line_in.START.Y);
            double A_1 = Convert.ToDouble(line_in.FINAL.X);
            double B_1 = Convert.ToDouble(line_in.FINAL.Y);         
            //区域有效性判断
            int bank_start = cal_bank_num(line_in.START.X, line_in.START.Y);
            int bank_final = cal_bank_num(line_in.FINAL.X, line_in.FINAL.Y);
            if (bank_start > bank_final)
            {
                int temp1 = bank_start;
                bank_start = bank_final;
                bank_final = temp1;
            }
           
            //平行0点
            if (line_in.START.X == line_in.FINAL.X && line_in.START.Y == line_in.FINAL.Y)
            {
                flag = false;
                // Identical endpoints yield a single point.
                lp.Add(new Point(line_in.START.X, line_in.START.Y));
            }
            else
            {                
                //直线为竖直线
                if (line_in.START.X == line_in.FINAL.X)
                {
                    flag = false;
                    if (line_in.START.X == 0)
                    {
                        lp.Add(new Point(line_in.START.X, line_in.START.Y));
                        lp.Add(new Point(line_in.FINAL.X, line_in.FINAL.Y));
                    }
                    else if (bank_final - bank_start <= 1)
                    {
                        lp.Add(new Point(line_in.START.X, line_in.START.Y));
                        lp.Add(new Point(line_in.FINAL.X, line_in.FINAL.Y));
                    }
                    else
                    {
                        for (int i = 0; i < bank_final - bank_start - 1; i++)
                        {
                            int Y = Convert.ToInt32(Math.Tan(REGION_POINT_Temp[bank_start + 1 + i].DEG * 3.1415926535897932 / 180) * A);
                            lp.Add(new Point(line_in.START.X, Y));
                        }
                        lp.Add(new Point(line_in.START.X, line_in.START.Y));
                        lp.Add(new Point(line_in.FINAL.X, line_in.FINAL.Y)); 
                    }
                }
            
                //直线存在斜率
                if (flag == true)
                {
                    flag = false;
                    double Y_2;
                    double X_2;
                    double K = (B_1 - B) / (A_1 - A);
                    double B_2 = B - K * A;
                    if (B_2 == 0)//保证直线不经过原点
                    {
                        lp.Add(new Point(line_in.START.X, line_in.START.Y));
                        lp.Add(new Point(line_in.FINAL.X, line_in.FINAL.Y)); 
                    }
                    else
                    {
                        if (bank_final - bank_start <= 1)
                        {
                            lp.Add(new Point(line_in.START.X, line_in.START.Y));
                            lp.Add(new Point(line_in.FINAL.X, line_in.FINAL.Y)); 
                        }
                        else
                        {
                            // Each pass adds one crossing for a slot strictly between the
                            // endpoints, using the y-intercept at slot 270 and x = B_2 / (tan θ −
                            // K) elsewhere.
                            for (int i = 0; i < bank_final - bank_start - 1; i++)
                            {
                                if (bank_start + 1 + i == 270)
                                {
                                    lp.Add(new Point(0, Convert.ToInt32(B_2)));
                                }
                                else
                                {
                                    X_2 = B_2 / (Math.Tan(REGION_POINT_Temp[bank_start + 1 + i].DEG * 3.1415926535897932 / 180) - K);
                                    Y_2 = ((K) * X_2) + B_2;
                                    lp.Add(new Point(Convert.ToInt32(X_2), Convert.ToInt32(Y_2)));
                                }
                            }
                            lp.Add(new Point(line_in.START.X, line_in.START.Y));
                            lp.Add(new Point(line_in.FINAL.X, line_in.FINAL.Y));
                        }
                    }
                }
            }
            return lp;
        }
        #endregion
        #region 计算图形转换为区域点
        internal static Class_REGION cal_add_graph(Class_graph graph_in, Class_REGION cr)
        {
            // Neither argument is read; the result is always a newly constructed region.
            Class_REGION R = new Class_REGION(0, region_type.protect);
            return R;
        }
        #endregion
        #region 计算坐标之间的距离
        public static int distance_of_two_point(Point p1, Point p2)
        {
            double A=Convert.ToDouble(p1.X);
            double B=Convert.ToDouble(p1.Y);
            double A_1 = Convert.ToDouble(p2.X);
            double B_1 = Convert.ToDouble(p2.Y);
            // Euclidean distance computed in doubles and rounded by Convert.ToInt32 with midpoints
            // to even; (0,0) and (3,4) give 5.
            return Convert.ToInt32(Math.Sqrt((A - A_1) * (A - A_1) + (B - B_1) * (B - B_1)));
        }
        #endregion

        #region 立即数转换函数
        public static byte[] int_to_byte(int data)
        {
            // Keeps only the low 16 bits, high byte first: 0x1234 gives {0x12, 0x34} and 0x12345
            // gives {0x23, 0x45}. The indexes assume BitConverter's little-endian order.
            byte[] byte_Data = new byte[2] { 0, 0 };
            byte[] byte_tmp = System.BitConverter.GetBytes(data);
            byte_Data[0] = byte_tmp[1];
            byte_Data[1] = byte_tmp[0];
            return byte_Data;
        }
        public static int byte_to_int(byte[] b)
        {
            // Reverses int_to_byte: b[0] is the high byte and b[1] the low, giving 0..65535. b
            // needs at least two elements, and any further ones are ignored.
            byte[] byte_Data = new byte[4] { 0, 0, 0, 0 };
            byte_Data[0] = b[1];
            byte_Data[1] = b[0];
            return System.BitConverter.ToInt32(byte_Data, 0);
        }
        public static int byte_to_int(byte byte_high, byte byte_low)
        {
            byte[] byte_Data = new byte[4] { 0, 0, 0, 0 };
            // Same order as the array overload: (0x12, 0x34) yields 0x1234.
            byte_Data[0] = byte_low;
            byte_Data[1] = byte_high;
            return System.BitConverter.ToInt32(byte_Data, 0);
        }
        public static byte[] string_to_byte(string s)
        {
            // Encoding.UTF32 is little-endian and GetBytes writes no byte-order mark, so each code
            // point becomes four bytes ("AB" gives 8), and byte_to_string reverses this.
            return System.Text.Encoding.UTF32.GetBytes(s);
        }
        public static string byte_to_string(byte[] b)
        {
            return System.Text.Encoding.UTF32.GetString(b);
        }
        #endregion
    }
}
