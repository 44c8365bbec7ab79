/*
 * Builds grey masks that shade the parts of the drawing square where a region may not be drawn,
 * and paints them while a region is being edited. At construction it makes a fixed dark mask below
 * two lines from the origin. For protect and for warn1 it also fills five outer-limit regions from
 * Class_parameter distances, and turns each into a mask by cutting its shape out of the square.
 * set_protect_notdraw and set_warn_notdraw pick one mask of each kind by index. draw paints the
 * dark mask plus the mask that matches the edited region's type, and renew_current_edit_region
 * switches drawing on or off and sets that type.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_parameter;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_prohibit_draw
    {
        Class_parameter my_parameter;    

        bool draw_flag;
        region_type my_region_type;

        /////////////////////////////////
        
        SolidBrush SolidBrush_common_prohibit_draw;
        SolidBrush SolidBrush_prohibit_draw;
        
        /// <summary>
        /// The square from -DRAW_RANGE_RADIUS to +DRAW_RANGE_RADIUS on both axes; every mask is cut
        /// from it.
        /// </summary>
        Region all_draw_region;
        Region rg_notdraw_right;
        
        Region rg_right_protect_notdraw_30;
        Region rg_right_protect_notdraw_40;
        Region rg_right_protect_notdraw_50;
        Region rg_right_protect_notdraw_70;
        Region rg_right_protect_notdraw_150;
        /// <summary>
        /// Indices 0 to 4 hold the masks built from the _30, _40, _50, _70 and _150 limit regions,
        /// in that order; set_protect_notdraw selects from them by code.
        /// </summary>
        public Region[] rg_protect_notdraw_data;
        /// <summary>
        /// Refers to one element of rg_protect_notdraw_data rather than holding a separate region;
        /// it is index 3 until set_protect_notdraw changes it.
        /// </summary>
        Region rg_protect_notdraw;

        Region rg_right_warn_notdraw_30;
        Region rg_right_warn_notdraw_40;
        Region rg_right_warn_notdraw_50;
        Region rg_right_warn_notdraw_70;
        Region rg_right_warn_notdraw_150;
        public Region[] rg_warn_notdraw_data;
        Region rg_warn_notdraw;

        Class_REGION max_protect_region_30;
        Class_REGION max_protect_region_40;
        Class_REGION max_protect_region_50;
        Class_REGION max_protect_region_70;
        Class_REGION max_protect_region_150;

        Class_REGION max_warn_region_30;
        Class_REGION max_warn_region_40;
        Class_REGION max_warn_region_50;
        Class_REGION max_warn_region_70;
        Class_REGION max_warn_region_150;

        public Class_coverage_prohibit_draw(Class_LASERSCAN laser_scan_in, int DRAW_RANGE_RADIUS)
        {
            my_parameter = new Class_parameter();

            // Dark brush (alpha 200) for the fixed mask; light brush (alpha 150) for the selected
            // protect or warn mask painted on top.
            SolidBrush_common_prohibit_draw = new SolidBrush(Color.FromArgb(200, 50, 50, 50));
            SolidBrush_prohibit_draw = new SolidBrush(Color.FromArgb(150, 230, 230, 230));

            /////////////////////////////////////////////////找禁止進入之保護圍及警告一圍最外圍資料

            //畫保護範圍 及 警告一範圍外圍之 區域
            GraphicsPath SolidRegion2 = new GraphicsPath();
            SolidRegion2.AddLine(-(DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS));
            SolidRegion2.AddLine(-(DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS));
            SolidRegion2.AddLine((DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS));
            SolidRegion2.AddLine((DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS));
            all_draw_region = new Region(SolidRegion2);
            SolidRegion2.Dispose();

            //畫右邊不畫的區域
            GraphicsPath SolidRegion = new GraphicsPath();
            // With R = DRAW_RANGE_RADIUS this traces origin, (-R, -SCAN_RANGE_Y), (-R, -R), (R,
            // -R), (R, -SCAN_RANGE_Y) and back to the origin: the part of the square below the two
            // lines from the origin to the sides at y = -SCAN_RANGE_Y.
            SolidRegion.AddLine(0, 0, -(DRAW_RANGE_RADIUS), -(my_parameter.SCAN_RANGE_Y));
            SolidRegion.AddLine(-(DRAW_RANGE_RADIUS), -(my_parameter.SCAN_RANGE_Y), -(DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS));
            // This segment has zero length, but AddLine joins its start to the previous end point
            // (-R, -R), so the bottom edge is still added.
            SolidRegion.AddLine((DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS));
            SolidRegion.AddLine((DRAW_RANGE_RADIUS), -(DRAW_RANGE_RADIUS), (DRAW_RANGE_RADIUS), -(my_parameter.SCAN_RANGE_Y));
            SolidRegion.AddLine((DRAW_RANGE_RADIUS), -(my_parameter.SCAN_RANGE_Y), 0, 0);
            rg_notdraw_right = new Region(SolidRegion);
            SolidRegion.Dispose();

            //範圍外圍
            max_protect_region_30 = new Class_REGION(0, region_type.protect);
            // Each limit region gets the _Min value of a pair on its outer index ranges and the
            // other value in between; pairs 0 to 4 feed the _30 to _150 regions.
            set_max_region_data(max_protect_region_30, my_parameter.Safe_Min_Check_Distance_MM_Min[0], my_parameter.Safe_Min_Check_Distance_MM[0]);

            max_protect_region_40 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_40, my_parameter.Safe_Min_Check_Distance_MM_Min[1], my_parameter.Safe_Min_Check_Distance_MM[1]);

            max_protect_region_50 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_50, my_parameter.Safe_Min_Check_Distance_MM_Min[2], my_parameter.Safe_Min_Check_Distance_MM[2]);

            max_protect_region_70 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_70, my_parameter.Safe_Min_Check_Distance_MM_Min[3], my_parameter.Safe_Min_Check_Distance_MM[3]);

            max_protect_region_150 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_150, my_parameter.Safe_Min_Check_Distance_MM_Min[4], my_parameter.Safe_Min_Check_Distance_MM[4]);

            max_warn_region_30 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_30, my_parameter.Warn_Min_Check_Distance_MM_Min[0], my_parameter.Warn_Min_Check_Distance_MM[0]);

            max_warn_region_40 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_40, my_parameter.Warn_Min_Check_Distance_MM_Min[1], my_parameter.Warn_Min_Check_Distance_MM[1]);

            max_warn_region_50 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_50, my_parameter.Warn_Min_Check_Distance_MM_Min[2], my_parameter.Warn_Min_Check_Distance_MM[2]);

            max_warn_region_70 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_70, my_parameter.Warn_Min_Check_Distance_MM_Min[3], my_parameter.Warn_Min_Check_Distance_MM[3]);

            max_warn_region_150 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_150, my_parameter.Warn_Min_Check_Distance_MM_Min[4], my_parameter.Warn_Min_Check_Distance_MM[4]);

            /////////////////////////////////////////////////
            //////
            /////建立禁止進入之保護圍 法規行為
            rg_right_protect_notdraw_30 = bulid_not_draw_region(max_protect_region_30);

            rg_right_protect_notdraw_40 = bulid_not_draw_region(max_protect_region_40);

            rg_right_protect_notdraw_50 = bulid_not_draw_region(max_protect_region_50);

            rg_right_protect_notdraw_70 = bulid_not_draw_region(max_protect_region_70);

            rg_right_protect_notdraw_150 = bulid_not_draw_region(max_protect_region_150);

            rg_protect_notdraw_data = new Region[5]{
                  rg_right_protect_notdraw_30  
                , rg_right_protect_notdraw_40  
                ,rg_right_protect_notdraw_50  
                ,rg_right_protect_notdraw_70  
                ,rg_right_protect_notdraw_150  

            }; 
            // Default selection; the constructor replaces it right after from laser_scan_in's
            // codes.
            rg_protect_notdraw = rg_protect_notdraw_data[3];
            /////////////
            ////////
            //////
            /////建立警告一圍 法規行為
            rg_right_warn_notdraw_30 = bulid_not_draw_region(max_warn_region_30);

            rg_right_warn_notdraw_40 = bulid_not_draw_region(max_warn_region_40);

            rg_right_warn_notdraw_50 = bulid_not_draw_region(max_warn_region_50);

            rg_right_warn_notdraw_70 = bulid_not_draw_region(max_warn_region_70);

            rg_right_warn_notdraw_150 = bulid_not_draw_region(max_warn_region_150);

            rg_warn_notdraw_data = new Region[5]{
                  rg_right_warn_notdraw_30  
                , rg_right_warn_notdraw_40  
                ,rg_right_warn_notdraw_50  
                ,rg_right_warn_notdraw_70  
                ,rg_right_warn_notdraw_150  
            };
            rg_warn_notdraw = rg_warn_notdraw_data[3];
 
            /////////////
            /////
            set_protect_notdraw(laser_scan_in.SAFE_MIN_CHECK_OBJECT_CODE);
            set_warn_notdraw(laser_scan_in.WARN_MIN_CHECK_OBJECT_CODE);

            

            // With no region under edit, draw returns at once; the type is set to protect only so
            // that it holds a value.
            if (laser_scan_in.BankItems.get_current_edit_region() == null)
            {
                draw_flag = false;
                my_region_type = region_type.protect;
            }
            else
            {
                draw_flag = true;
                my_region_type = laser_scan_in.BankItems.get_current_edit_region().TYPE;
            }


        }

        /// <summary>
        /// Releases the brushes and all regions; the object must not be drawn after this.
        /// </summary>
        public void Dispose()
        {
            SolidBrush_common_prohibit_draw.Dispose();
            SolidBrush_prohibit_draw.Dispose();

            all_draw_region.Dispose();
            rg_notdraw_right.Dispose();

            rg_right_protect_notdraw_30.Dispose();
            rg_right_protect_notdraw_40.Dispose();
            rg_right_protect_notdraw_50.Dispose();
            rg_right_protect_notdraw_70.Dispose();
            rg_right_protect_notdraw_150.Dispose();
            rg_protect_notdraw.Dispose();

            rg_right_warn_notdraw_30.Dispose();
            rg_right_warn_notdraw_40.Dispose();
            rg_right_warn_notdraw_50.Dispose();
            rg_right_warn_notdraw_70.Dispose();
            rg_right_warn_notdraw_150.Dispose();
            rg_warn_notdraw.Dispose();
        }

        public void draw(Class_draw_plane draw_plan)
        {
            if (draw_flag == false) 
            {
                return;
            }

            // The dark mask goes first so the light mask for the region type is painted over it
            // where the two overlap.
            draw_plan.transform();
            draw_plan.g.FillRegion(SolidBrush_common_prohibit_draw, rg_notdraw_right);

            // warn1 and warn2 share the warn mask; any other type gets only the dark mask.
            switch (my_region_type)
            {
                case region_type.protect:
                    draw_plan.g.FillRegion(SolidBrush_prohibit_draw, rg_protect_notdraw);
                    break;
                case region_type.warn1:
                    draw_plan.g.FillRegion(SolidBrush_prohibit_draw, rg_warn_notdraw);
                    break;
                case region_type.warn2:
                    draw_plan.g.FillRegion(SolidBrush_prohibit_draw, rg_warn_notdraw);
                    break;
            }

        } 

        /// <summary>
        /// Called when the edited region changes; passing false stops the masks from being drawn.
        /// </summary>
        public void renew_current_edit_region(bool draw_flag_in, region_type region_type_in)
        {
            draw_flag = draw_flag_in;
            my_region_type = region_type_in;
        }

        /// <summary>
        /// protect_region_code selects index 0 to 4; outside that range the array access throws and
        /// the previous selection stays.
        /// </summary>
        public void set_protect_notdraw(int protect_region_code)
        {
            rg_protect_notdraw = rg_protect_notdraw_data[protect_region_code];
        }

        public void set_warn_notdraw(int warn_region_code)
        {
            rg_warn_notdraw = rg_warn_notdraw_data[warn_region_code];
        }

        /// <summary>
        /// Sets only R on each point: indices 0–89 and from 451 to the end get r1, indices 90–450
        /// get r2. Example: r1 = 300, r2 = 1000 gives 300 at index 0, 1000 at indices 90 and 450,
        /// and 300 at index 451. The array needs at least 451 points or the middle loop throws.
        /// </summary>
        private void set_max_region_data(Class_REGION r, int r1, int r2)
        {
            for (int i = 0; i < 90; ++i)
            {//0到量測範圍角度
                r.REGION_POINT_GROUP[i].R = r1;
            }
            for (int i = 90; i < 451; ++i)//量測範圍角度到360度
            {// 夾
                r.REGION_POINT_GROUP[i].R = r2;
            }
            for (int i = 451; i < r.REGION_POINT_GROUP.Length; ++i)
            {  //360到0
                r.REGION_POINT_GROUP[i].R = r1;
            }

        }

        /// <summary>
        /// Traces origin → each point's X, Y in index order → origin as one closed path, then Xors
        /// it with the square. Where the path lies inside the square, the result is the square with
        /// that shape cut out; any part of the shape outside the square is kept as well.
        /// </summary>
        private Region bulid_not_draw_region(Class_REGION r_in)
        {            
            //邊緣外圍 及 法規行為 相減得到保護圍
            GraphicsPath SolidRegion = new GraphicsPath();
            // Runs Length + 1 times: the first pass adds origin to point 0, the middle passes join
            // point i-1 to point i, and the last pass adds the closing line back to the origin.
            for (int i = 0; i < r_in.REGION_POINT_GROUP.Length + 1; ++i)
            {
                if (i == 0)
                {
                    SolidRegion.AddLine(0, 0, r_in.REGION_POINT_GROUP[0].X, r_in.REGION_POINT_GROUP[0].Y);
                }
                else if (i == r_in.REGION_POINT_GROUP.Length)
                {
                    SolidRegion.AddLine(r_in.REGION_POINT_GROUP[i - 1].X, r_in.REGION_POINT_GROUP[i - 1].Y, 0, 0);
                }
                else
                {
                    SolidRegion.AddLine(r_in.REGION_POINT_GROUP[i - 1].X, r_in.REGION_POINT_GROUP[i - 1].Y, r_in.REGION_POINT_GROUP[i].X, r_in.REGION_POINT_GROUP[i].Y);
                }
            }

            Region rg_notdraw = new Region(SolidRegion);
            SolidRegion.Dispose();
            // Xor changes rg_notdraw in place; all_draw_region is left unchanged and is reused by
            // every call.
            rg_notdraw.Xor(all_draw_region);

            return rg_notdraw;
        }
    }
}
