/*
 * Draws one monitored region as a translucent blue fill with an outline, in plane coordinates.
 * Nothing is painted until set_use_flag(true) is called. renew_draw_data loads new points into a
 * region object that this class creates and keeps. Each draw call then repaints that region
 * through draw_region_method, which needs draw_plan.g to be assigned already.
 */
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary_common;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_monit
    {
        Color c;
        SolidBrush b_rg;
        Pen p_rg;

        Class_REGION monit_region;
        
        bool coverage_use_flag;

        public Class_coverage_monit()
        {
            // The region starts as a protect-type region, and renew_draw_data passes only the
            // point array into it.
            monit_region = new Class_REGION(0, region_type.protect);

            coverage_use_flag = false;
        }

        public void draw(Class_draw_plane draw_plan)
        {
            if (coverage_use_flag == false)
            {
                return;
            }

            draw_plan.transform();

            draw_region_method(draw_plan.g, monit_region);
        }

        public void set_use_flag(bool f)
        {
            coverage_use_flag = f;
        }

        public void renew_draw_data(Class_REGION monit_region_in)
        {
            monit_region.copy(monit_region_in.REGION_POINT_GROUP);
        }

        #region //方法類

        //--------------class_draw

        private void draw_region_method(Graphics g_in, Class_REGION rg)
        {

            //讀取繪圖資料
            Color c = Color.FromArgb(50, 0, 0, 200);
            // The brush and pen of the previous call are released before new ones replace them.
            if (b_rg != null) b_rg.Dispose();
            if (p_rg != null) p_rg.Dispose();
            b_rg = new SolidBrush(c);
            p_rg = new Pen(c);

            // Only a displayed, non-null region that is not being edited is painted; otherwise the
            // call only renews the brush and pen.
            if (rg.DISPLAY && (rg.STATUS != region_status.region_null) && rg.EDIT_FLAG == false)
            {
                using (Region fill_region = rg.data_to_draw_region())
                    g_in.FillRegion(b_rg, fill_region);

                // Points with R > 0 form runs drawn as wedges: origin to the run's first point,
                // neighbour to neighbour, then back to the origin at the first point with R <= 0
                // or at the last index. Example R = 0,5,5,0: origin–p1, p1–p2, p2–origin.
                bool have_pt_already = false;
                for (int j = 0; j < rg.REGION_POINT_GROUP.Length; ++j)
                {
                    if (have_pt_already == false)
                    {
                        if (rg.REGION_POINT_GROUP[j].R > 0)
                        {
                            have_pt_already = true;
                            g_in.DrawLine(p_rg, 0, 0, rg.REGION_POINT_GROUP[j].X, rg.REGION_POINT_GROUP[j].Y);
                            if (j == rg.REGION_POINT_GROUP.Length - 1)
                            {
                                g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[j].X, rg.REGION_POINT_GROUP[j].Y, 0, 0);
                            }
                        }
                    }
                    else
                    {
                        if (rg.REGION_POINT_GROUP[j].R > 0)
                        {
                            g_in.DrawLine(p_rg,
                            rg.REGION_POINT_GROUP[j - 1].X, rg.REGION_POINT_GROUP[j - 1].Y,
                            rg.REGION_POINT_GROUP[j + 0].X, rg.REGION_POINT_GROUP[j + 0].Y);

                            if (j == rg.REGION_POINT_GROUP.Length - 1)
                            {
                                g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[j].X, rg.REGION_POINT_GROUP[j].Y, 0, 0);
                            }
                        }
                        else
                        {
                            // j is at least 1 here because have_pt_already is set only after an
                            // earlier point.
                            g_in.DrawLine(p_rg, rg.REGION_POINT_GROUP[j - 1].X, rg.REGION_POINT_GROUP[j - 1].Y, 0, 0);
                            have_pt_already = false;
                        }
                    }
                }
            }
        }



        #endregion //方法類
        //---------
    }
}
