/*
 * Keeps one bank's region settings and a fixed-length array of sample points, and converts those
 * points into a GDI+ Region for filling. data_to_draw_region walks the points in index order. It
 * joins each run of points whose R is above zero into a closed fan that starts and ends at (0,0).
 * COLOR picks a translucent fill from the region's type. The array is allocated once in the
 * constructor and REGION_POINT_GROUP hands out that same array, so callers edit the points in
 * place before drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace ClassLibrary_Print
{
    class Class_REGION
    {
        private int bank_num;
        private region_type type;
        private bool display;
        private Class_RegionPoint[] region_point_group;
        private region_status status;
        public Class_REGION(int num, region_type rt)
        {
            // The length comes from the shared SAMPLE_NUM constant, and the loop fills every slot,
            // so no entry is left null.
            region_point_group = new Class_RegionPoint[ClassLibrary_common.Class_REGION.SAMPLE_NUM];
            for (int j = 0; j < region_point_group.Length; j++)
            {
                region_point_group[j] = new Class_RegionPoint(j, 0);
            }

            // A new region starts visible with status region_null, and bank_num can only be set
            // here.
            display = true;
            status = region_status.region_null;
            type = rt;
            bank_num = num;
        }
        public int BANK_NUM { get { return bank_num; } }
        public region_type TYPE { get { return type; } set { type = value; } }
        public bool DISPLAY { get { return display; } set { display = value; } }
        public Class_RegionPoint[] REGION_POINT_GROUP { get { return region_point_group; } }
        public region_status STATUS { get { return status; } set { status = value; } }
        

            /// <summary>
            /// Protect, warn1 and warn2 get red, yellow and cyan at alpha 100, and any other type
            /// falls back to a fainter red at alpha 80.
            /// </summary>
            public Color COLOR
        {
            get
            {
                if (type == region_type.protect)
                {
                    return Color.FromArgb(100, 255, 0, 0);
                }
                else if (type == region_type.warn1)
                {
                    return Color.FromArgb(100, 255, 255, 0);
                }
                else if (type == region_type.warn2)
                {
                    return Color.FromArgb(100, 0, 255, 255);
                }
                else
                {
                    return Color.FromArgb(80, 255, 0, 0);
                }
            }
        }
        public Region data_to_draw_region()
        {
            GraphicsPath path = new GraphicsPath();

            path.Reset();

            // first_find is true while inside a run of points with R above zero. For example, R
            // values 0, 5, 6, 0 give a line from (0,0) to point 1, then point 1 to point 2, then
            // point 2 back to (0,0).
            bool first_find = false;

            for (int i = 0; i < region_point_group.Length; i++)
            {
                if (!first_find)
                {
                    if (region_point_group[i].R > 0)
                    {
                        first_find = true;
                        path.AddLine(0, 0, region_point_group[i].X, region_point_group[i].Y);
                        // A run that reaches the last index is closed here, because no later zero
                        // point exists to close it.
                        if (i == region_point_group.Length - 1)
                        {
                            path.AddLine(region_point_group[i].X, region_point_group[i].Y, 0, 0);
                        }
                    }
                }
                else
                {

                    if (region_point_group[i].R > 0)
                    {
                        path.AddLine(region_point_group[i - 1].X, region_point_group[i - 1].Y, region_point_group[i].X, region_point_group[i].Y);
                        if (i == region_point_group.Length - 1)
                        {
                            path.AddLine(region_point_group[i].X, region_point_group[i].Y, 0, 0);
                        }
                    }
                    else
                    {
                        path.AddLine(region_point_group[i - 1].X, region_point_group[i - 1].Y, 0, 0);
                        first_find = false;
                    }
                }
            }
            // If no point has R above zero, the path stays empty. The path is disposed once the
            // Region has been built from it, and the caller receives the new Region.
            Region reg = new Region(path);
            path.Dispose();
            return reg;
        }

    }
}
