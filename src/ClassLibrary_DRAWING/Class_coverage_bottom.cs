/*
 * Fills the whole drawing surface of a Class_draw_plane with one background color, white unless
 * BOTTOM_COLOR sets another before draw is called.
 */
using System.Drawing;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_bottom
    {
        private Color bottom_color;

        public Class_coverage_bottom(Class_draw_plane draw_plan_in)
        {
            bottom_color = Color.White;
        }
        public void Dispose()
        {
        }
        public void draw(Class_draw_plane draw_plan)
        {
            draw_plan.g.Clear(bottom_color);
        }
        //设置颜色
        public Color BOTTOM_COLOR
        {
            set { bottom_color = value; }
        }
    }
}
