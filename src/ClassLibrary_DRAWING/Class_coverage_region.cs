/*
 * Keeps its own list of region copies and draws each one, filled and outlined in the region's own
 * COLOR, in plane coordinates. The constructor reads the first USE_BANK_NUM bank groups. From each
 * it copies the protect and warn1 regions, plus warn2 when MAX_BANK_NUM exceeds 4, as long as the
 * region is displayed and not being edited. renew_draw_data replaces the list from a given list
 * without that filter, so draw_region_method checks each copy's display and edit state again when
 * painting.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary_common;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_region
    {
        Color c;
        SolidBrush b_rg;
        Pen p_rg;
 
        /// <summary>
        /// Holds Class_REGION objects created here; from the caller's regions only the type and the
        /// point array are passed in.
        /// </summary>
        List<Class_REGION> region_list;

        public Class_coverage_region(Class_Bank_Items bank_items_in)
        {
            region_list = new List<Class_REGION>();
            
            for (int j = 0; j < bank_items_in.USE_BANK_NUM; ++j)
            {
                if ((bank_items_in.BankGroup[j].protect_region.DISPLAY == true) && (bank_items_in.BankGroup[j].protect_region.EDIT_FLAG == false))
                {
                    region_list.Add(new Class_REGION(0,region_type.protect));
                    // The entry just added is the last one, so Count - 1 addresses it.
                    region_list[region_list.Count-1].copy(bank_items_in.BankGroup[j].protect_region.REGION_POINT_GROUP);
                }

                if ((bank_items_in.BankGroup[j].warn1_region.DISPLAY == true) && (bank_items_in.BankGroup[j].warn1_region.EDIT_FLAG == false))
                {
                    region_list.Add(new Class_REGION(0,region_type.warn1));
                    region_list[region_list.Count-1].copy(bank_items_in.BankGroup[j].warn1_region.REGION_POINT_GROUP);
                }

                // warn2 regions are read only when MAX_BANK_NUM is above 4.
                if (bank_items_in.MAX_BANK_NUM > 4)
                {
                    if ((bank_items_in.BankGroup[j].warn2_region.DISPLAY == true) && (bank_items_in.BankGroup[j].warn2_region.EDIT_FLAG == false))
                    {
                        region_list.Add(new Class_REGION(0,region_type.warn2));
                        region_list[region_list.Count-1].copy(bank_items_in.BankGroup[j].warn2_region.REGION_POINT_GROUP);
                    }
                }

            }
        }

        public void draw(Class_draw_plane draw_plan)
        {
            // The transform is set once, and every region in the list is drawn in the same
            // coordinates.
            draw_plan.transform();

            for (int i = 0; i < region_list.Count; ++i)
            {
                draw_region_method(draw_plan.g, region_list[i]);
            }
        }

        public void renew_draw_data(List<Class_REGION> region_list_in)
        {
            // Clearing first keeps region_list[i] aligned with region_list_in[i] in the loop
            // below.
            region_list.Clear();

            for (int i = 0; i < region_list_in.Count; ++i)
            {
                region_list.Add(new Class_REGION(0,region_list_in[i].TYPE));
                region_list[i].copy(region_list_in[i].REGION_POINT_GROUP);
            }
        } 

        #region //方法類

        //--------------class_draw

        private void draw_region_method(Graphics g_in, Class_REGION rg)
        {
           
            //讀取繪圖資料
            Color c = rg.COLOR;
            // The brush and pen of the previous call are released before new ones replace them.
            if (b_rg != null) b_rg.Dispose();
            if (p_rg != null) p_rg.Dispose();
            b_rg = new SolidBrush(c);
            p_rg = new Pen(c);

            // Only a displayed, non-null region that is not being edited is painted; a new brush
            // and pen are still made in every case.
            if (rg.DISPLAY && (rg.STATUS != region_status.region_null) && rg.EDIT_FLAG == false)
            {
                using (Region fill_region = rg.data_to_draw_region())
                    g_in.FillRegion(b_rg, fill_region);

                // Points with R > 0 form runs drawn as wedges: origin to the run's first point,
                // neighbour to neighbour, then back to the origin at the first point with R <= 0
                // or at the last index. Example R = 4,4,0,6: origin–p0, p0–p1, p1–origin,
                // origin–p3, p3–origin.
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
