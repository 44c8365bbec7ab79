/*
 * Fills a translucent orange disc of radius 80 plane units, centred on the plane origin, after
 * resetting the shared Graphics to plane coordinates.
 */
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary_common;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_laserscan
    {
        Color c_ls;
        SolidBrush b_ls;

        public Class_coverage_laserscan()
        {
            c_ls = Color.FromArgb(200, 255, 128, 0);
            b_ls = new SolidBrush(c_ls);
        }

        public void draw(Class_draw_plane draw_plan)
        {
            draw_plan.transform();
            draw_plan.g.FillEllipse(b_ls, -80, -80, 160, 160);
        }
    }
}
