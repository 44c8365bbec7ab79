/*
 * Holds a single measurement region and paints it as a translucent gray fill plus an outline.
 * renew_draw_data and clear_draw_data change the held region's points, and draw paints whatever
 * they last left. draw transforms the drawing plane before any painting, so the fill and lines use
 * its coordinates.
 */
namespace ClassLibrary_DRAWING
{
    // 类名  分区测量距离图层: Class_coverage_measure_distance
    // 功  能  range the distance of some points in coverage  
    internal class Class_coverage_measure_distance
    {
        //  测量区域 
        ClassLibrary_common.Class_REGION measure_distance_region;
        //  区域画图设置 
        System.Drawing.Color c;
        System.Drawing.SolidBrush b_rg;
        System.Drawing.Pen p_rg;

        public Class_coverage_measure_distance()
        {
            measure_distance_region = new ClassLibrary_common.Class_REGION(0,
                ClassLibrary_common.region_type.protect);
            // Alpha 150 of 255 keeps the gray partly see-through. The brush and pen share this one
            // color, so the fill and outline match.
            c = System.Drawing.Color.FromArgb(150, 150, 150, 150);
            b_rg = new System.Drawing.SolidBrush(c);
            p_rg = new System.Drawing.Pen(c);
        }

        //  draw  the region  
        public void draw(Class_draw_plane draw_plan)
        {
            draw_plan.transform();
            draw_region_method(draw_plan.g, measure_distance_region);
        }

        private void draw_region_method(System.Drawing.Graphics g_in, 
            ClassLibrary_common.Class_REGION rg)
        {
            // The fill is painted first so the outline lines below are drawn over it.
            g_in.FillRegion(b_rg, rg.data_to_draw_region());
            // True while a run of consecutive points with R above zero is being traced. Each run
            // is opened and closed with a line to the origin (0,0).
            bool contain_zero_flag = false;
            for (int i = 0; i < rg.REGION_POINT_GROUP.Length; i++)
            {
                // Example: R values 0, 5, 6, 0 draw origin to point 1, then point 1 to point 2,
                // then point 2 back to origin. The first point draws nothing because no run is
                // open.
                if (!contain_zero_flag)
                    if (rg.REGION_POINT_GROUP[i].R > 0)
                    {
                        contain_zero_flag = true;
                        g_in.DrawLine(p_rg, 0, 0, rg.REGION_POINT_GROUP[i].X, 
                            rg.REGION_POINT_GROUP[i].Y);
                        // A run that reaches the end of the array is closed back to the origin
                        // here, so a one-point run at the end draws the same segment twice.
                        if (i == rg.REGION_POINT_GROUP.Length - 1)
                            g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[i].X, 
                                rg.REGION_POINT_GROUP[i].Y, 0, 0);
                    }
                    else
                        ;
                else
                    if (rg.REGION_POINT_GROUP[i].R > 0)
                    {
                        g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[i - 1].X, 
                            rg.REGION_POINT_GROUP[i - 1].Y, rg.REGION_POINT_GROUP[i].X, 
                            rg.REGION_POINT_GROUP[i].Y);
                        if (i == rg.REGION_POINT_GROUP.Length - 1)
                            g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[i].X, 
                                rg.REGION_POINT_GROUP[i].Y, 0, 0);
                    }
                    else
                    {
                        // A point with R not above zero ends the open run. The index i - 1 is
                        // valid because a run can only be open after an earlier point.
                        g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[i - 1].X, 
                            rg.REGION_POINT_GROUP[i - 1].Y, 0, 0);
                        contain_zero_flag = false;
                    }
            }
        }

        // renew の 测量区域
        public void renew_draw_data(ClassLibrary_common.Class_REGION measure_region_in)
        {
            // Only the input's point group is handed over; the held region object itself is kept
            // and reused by later draw calls.
            measure_distance_region.copy(measure_region_in.REGION_POINT_GROUP);
        }

        //  delete the date of measure  
        public void clear_draw_data()
        {
            measure_distance_region.delete();
        }
    }
}
