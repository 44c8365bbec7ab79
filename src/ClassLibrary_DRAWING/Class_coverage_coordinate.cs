/*
 * Draws a rectangular or polar grid with blue axes and black numeric labels onto the graphics of a
 * Class_draw_plane. Each draw call rebuilds the label font against the current scale, draws grid
 * lines and axes under the plane's own transform, and then sets an explicit translate, scale and
 * rotate transform before writing the labels. Grid spacing and coordinate type can be changed
 * between draws through the two setters. Dispose releases both pens and the last font that was
 * created.
 */
using System;
using System.Drawing;

namespace ClassLibrary_DRAWING
{
    class Class_coverage_coordinate
    {
        /// <summary>
        /// The loops divide the range radius by this value, so it must be greater than zero.
        /// </summary>
        int space_grid;
        CoordinateType coordinate_type;
        private Pen pen_coordinate_axis;
        private Pen pen_grid;
        /// <summary>
        /// This font is made in draw rather than in the constructor because its size depends on the
        /// current scale, so it stays null until the first draw.
        /// </summary>
        private Font font_space;
        public Class_coverage_coordinate(int space_grid_in,CoordinateType coordinate_type_in)
        {
            space_grid = space_grid_in;
            coordinate_type = coordinate_type_in;
            pen_coordinate_axis = new Pen(Color.Blue, 1f);
            pen_grid = new Pen(Color.Gray, 1f);
        }
        public void Dispose()
        {
            pen_coordinate_axis.Dispose();
            pen_grid.Dispose();
            // A font exists only if draw has run at least once.
            if (font_space != null)
                font_space.Dispose();
        }
        public void draw(Class_draw_plane draw_plan)
        {
            // The previous font is released before a new one is built, so repeated draws don't
            // pile up font handles.
            if (font_space != null)
                font_space.Dispose();
            // Dividing by the scale factor keeps labels near 8 points on screen once
            // ScaleTransform enlarges them: at SF.value 2 the font is 4 units and shows at 8.
            font_space = new Font("Arial", 8f / draw_plan.SF.value);
            // Grid lines and axes are drawn under whatever transform the plane applies here, while
            // the labels later use a transform set explicitly.
            draw_plan.transform();
            switch (coordinate_type)
            {
                case CoordinateType.right_angle://直角坐标系绘制
                    //绘制网格
                    for (int i = 0; i < draw_plan.DRAW_RANGE_RADIUS * 2 / space_grid + 1; ++i)
                    {
                        // Each pass draws one horizontal and one vertical line at the same offset,
                        // stepping from -R toward +R; with R 100 and spacing 20 the count is
                        // 200/20+1 = 11 lines each way, and the last one lands exactly on +100.
                        draw_plan.g.DrawLine(pen_grid,
                            -draw_plan.DRAW_RANGE_RADIUS,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid,
                            draw_plan.DRAW_RANGE_RADIUS,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid);
                        draw_plan.g.DrawLine(pen_grid,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid,
                            -draw_plan.DRAW_RANGE_RADIUS,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid,
                            draw_plan.DRAW_RANGE_RADIUS);
                    }
                    //绘坐标轴
                    draw_plan.g.DrawLine(pen_coordinate_axis, 
                        -draw_plan.DRAW_RANGE_RADIUS, 
                        0, 
                        draw_plan.DRAW_RANGE_RADIUS, 
                        0);
                    draw_plan.g.DrawLine(pen_coordinate_axis, 
                        0, 
                        -draw_plan.DRAW_RANGE_RADIUS,
                        0,
                        draw_plan.DRAW_RANGE_RADIUS);
                    // The transform is rebuilt for the labels, and because each call prepends by
                    // default, points are rotated by the negated angle first, then scaled, then
                    // shifted by the origin offset.
                    draw_plan.g.ResetTransform();
                    draw_plan.g.TranslateTransform(draw_plan.ORIGIN_SHIFT_X, draw_plan.ORIGIN_SHIFT_Y);//平移
                    draw_plan.g.ScaleTransform(draw_plan.SF.value, draw_plan.SF.value);//缩放
                    draw_plan.g.RotateTransform(-draw_plan.ROTATE_DEG);//旋转
                    //绘制坐标数字
                    for (int i = 0; i < draw_plan.DRAW_RANGE_RADIUS / space_grid + 1; ++i)
                    {
                        // Labels step by twice the grid spacing, so only every other grid line
                        // gets a number: with R 100 and spacing 20 the loop runs 100/20+1 = 6
                        // times and writes -100, -60, -20, 20, 60, 100.
                        draw_plan.g.DrawString((-draw_plan.DRAW_RANGE_RADIUS + i * space_grid * 2).ToString(),
                            font_space,
                            Brushes.Black,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid * 2,
                            0);
                        // The vertical labels count downward as y increases, so at i 0 the text
                        // 100 sits at y -100, which is the top of the axis in screen space.
                        draw_plan.g.DrawString((draw_plan.DRAW_RANGE_RADIUS - i * space_grid * 2).ToString(),
                            font_space,
                            Brushes.Black,
                            0,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid * 2);
                    }
                    break;
                case CoordinateType.polar://极坐标系绘制
                    //绘制网格
                    for (int i = 0; i < 360 / 5; ++i)
                    {
                        // This draws 72 spokes from the origin, one every 5 degrees, out to the
                        // range radius, with endpoints truncated to int.
                        draw_plan.g.DrawLine(pen_grid,
                            0,
                            0,
                            (int)(draw_plan.DRAW_RANGE_RADIUS * (Math.Cos(5 * i * Math.PI / 180))),
                            (int)(draw_plan.DRAW_RANGE_RADIUS * (Math.Sin(5 * i * Math.PI / 180))));
                    }
                    draw_plan.g.DrawLine(pen_coordinate_axis, -draw_plan.DRAW_RANGE_RADIUS, 0, draw_plan.DRAW_RANGE_RADIUS, 0);
                    draw_plan.g.DrawLine(pen_coordinate_axis, 0, -draw_plan.DRAW_RANGE_RADIUS, 0, draw_plan.DRAW_RANGE_RADIUS);

                    for (int i = 0; i < draw_plan.DRAW_RANGE_RADIUS / space_grid + 1; ++i)
                    {
                        // Circles of radius i·spacing are centred on the origin, starting with a
                        // zero-size ellipse at i 0 and ending at the largest multiple of the
                        // spacing that does not exceed R.
                        draw_plan.g.DrawEllipse(pen_grid, 
                            -i * space_grid,
                            -i * space_grid,
                            2 * i * space_grid,
                            2 * i * space_grid);
                    }
                    draw_plan.g.ResetTransform();
                    draw_plan.g.TranslateTransform(draw_plan.ORIGIN_SHIFT_X, draw_plan.ORIGIN_SHIFT_Y);//平移
                    draw_plan.g.ScaleTransform(draw_plan.SF.value, draw_plan.SF.value);//缩放
                    draw_plan.g.RotateTransform(-draw_plan.ROTATE_DEG);//旋转
                    //绘制坐标数字
                    for (int i = 0; i < draw_plan.DRAW_RANGE_RADIUS / space_grid + 1; ++i)
                    {
                        draw_plan.g.DrawString((-draw_plan.DRAW_RANGE_RADIUS + i * space_grid * 2).ToString(),
                            font_space,
                            Brushes.Black,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid * 2,
                            0);
                        draw_plan.g.DrawString((draw_plan.DRAW_RANGE_RADIUS - i * space_grid * 2).ToString(),
                            font_space,
                            Brushes.Black,
                            0,
                            -draw_plan.DRAW_RANGE_RADIUS + i * space_grid * 2);
                    }
                    for (int i = 0; i < 360 / 15; ++i)
                    {
                        // These angle labels appear every 15 degrees, 24 in all, near the rim; y
                        // is negated so that angles increase counterclockwise on screen, and both
                        // coordinates are pushed 30 units outward.
                        draw_plan.g.DrawString((15 * i).ToString(),
                            font_space,
                            Brushes.Black,
                            (int)(draw_plan.DRAW_RANGE_RADIUS * (Math.Cos(15 * i * Math.PI / 180)) + 30),
                            (int)(-draw_plan.DRAW_RANGE_RADIUS * (Math.Sin(15 * i * Math.PI / 180))) + 30);
                    }
                    break;
            }
        }
        /// <summary>
        /// The new spacing only takes effect on the next draw, and no check is made here.
        /// </summary>
        public void set_Grid_Space(int space_grid_in)
        {
            space_grid = space_grid_in;
        }
        public void set_coordinate_type(CoordinateType coordinate_type_in)
        {
            coordinate_type = coordinate_type_in;
        }
    }
}
