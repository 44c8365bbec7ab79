using System.Drawing;
using System.Windows.Forms;
using ClassLibrary_common;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_ruler
    {
        Class_ruler ruler;
        bool display_flag;

        Color c_ruler;
        SolidBrush b_ruler;
        Pen p_ruler;

        public Class_coverage_ruler()
        {
            ruler = new Class_ruler();
            display_flag = false;

            c_ruler = Color.FromArgb(200, 0, 255, 64);
            b_ruler = new SolidBrush(c_ruler);
            p_ruler = new Pen(b_ruler, 20);
        }

        public void draw(Class_draw_plane draw_plan)
        {          
            // Returns only when both statuses are false; with just one set, the line is drawn
            // using whatever the other point last held.
            if ((ruler.START_POINT_STATUS || ruler.FINAL_POINT_STATUS) == false)
            {
                return;
            }

            draw_plan.transform();

            draw_plan.g.DrawLine(p_ruler, ruler.START_POINT, ruler.FINAL_POINT);

        }

        public void place_ruler(Class_ruler ruler_in)
        {
            ruler.START_POINT_STATUS = ruler_in.START_POINT_STATUS;
            ruler.START_POINT = ruler_in.START_POINT;
            ruler.FINAL_POINT_STATUS = ruler_in.FINAL_POINT_STATUS;
            ruler.FINAL_POINT = ruler_in.FINAL_POINT;

            display_flag = true;        
        }

        public void clear_ruler()
        {
            ruler.START_POINT_STATUS = false;
            ruler.FINAL_POINT_STATUS = false;
        }
    }
}
