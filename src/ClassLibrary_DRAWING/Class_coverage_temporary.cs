/*
 * Draws a live preview of a shape while it is being edited, working from a private copy of the
 * shape's type and points. renew_coverage_temporara_data replaces that copy. draw transforms the
 * drawing plane and paints the copy with a blue pen and a translucent blue brush. Sector previews
 * are built in stages as points are added: the centre, radius and angles worked out at one stage
 * are stored on a shared sector object and read back at later stages. So draw must run at each
 * point count in turn for the final stage to use current values.
 */
namespace ClassLibrary_DRAWING
{
    // 类名  分区临时图层: Class_coverage_temporary
    // 功  能 exism the temporary draw when you edit data on  the coverage 
    internal class Class_coverage_temporary
    {
        //  save the temporary graph  
        ClassLibrary_common.Class_graph draw_graph;
        //  refer the bank items 
        ClassLibrary_common.Class_Bank_Items bank_items;
        //  the =>  real x 
        int real_x;
        //  the =>  real y
        int real_y;
        //  当前分区 
        ClassLibrary_common.Class_REGION current_region;
        //  建立扇形计算的对象
        ClassLibrary_common.Class_sector sector;

        public Class_coverage_temporary(ClassLibrary_common.Class_Bank_Items bank_items_in)
        {
            draw_graph = new ClassLibrary_common.Class_graph();
            bank_items = bank_items_in;
            sector = new ClassLibrary_common.Class_sector();//初始化扇形计算的对象
        }

        //  draw the temporary 
        public void draw(Class_draw_plane draw_plan)
        {
            current_region = bank_items.get_current_edit_region();
            //  set the picture 
            System.Drawing.Pen p_temporary = new System.Drawing.Pen(
                System.Drawing.Brushes.Blue, 2.0F);
            // Alpha 100 makes the sector fill translucent so what lies beneath stays visible.
            System.Drawing.Color c = System.Drawing.Color.FromArgb(100, 128, 128, 255);
            System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(c);
            // With fewer than two points nothing is drawn, but the pen and brush are still
            // disposed at the end. Each type below has its own if; only the one matching TYPE
            // runs.
            if (draw_graph.point_group.Count >= 2)
            {
                //  do the picture 
                draw_plan.transform();
                //  draw the line 
                if (draw_graph.TYPE == ClassLibrary_common.graph_type.line)
                {
                    if (draw_graph.point_group.Count >= 2)
                        draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[0].X,
                            draw_graph.point_group[0].Y,
                            draw_graph.point_group[1].X, draw_graph.point_group[1].Y);
                }
                //  draw the rectangle
                if (draw_graph.TYPE == ClassLibrary_common.graph_type.rectangle)
                {
                    // The two points are opposite corners. The edges run (x0,y0) to (x1,y0) to
                    // (x1,y1) to (x0,y1) and back, so the outline is right whichever corner was
                    // placed first.
                    draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[0].X,
                            draw_graph.point_group[0].Y,
                            draw_graph.point_group[1].X, draw_graph.point_group[0].Y);
                    draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[1].X,
                            draw_graph.point_group[0].Y,
                            draw_graph.point_group[1].X, draw_graph.point_group[1].Y);
                    draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[1].X,
                            draw_graph.point_group[1].Y,
                            draw_graph.point_group[0].X, draw_graph.point_group[1].Y);
                    draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[0].X,
                            draw_graph.point_group[1].Y,
                            draw_graph.point_group[0].X, draw_graph.point_group[0].Y);
                }
                //  draw the polygon 
                if (draw_graph.TYPE == ClassLibrary_common.graph_type.polygon)
                {
                    // Consecutive points are joined, but the last is not joined back to the first,
                    // so the preview stays an open outline until the shape is finished.
                    if (draw_graph.point_group.Count >= 1)
                        for (int i = 0; i < draw_graph.point_group.Count - 1; i++)
                        {
                            draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[i],
                                draw_graph.point_group[i + 1]);
                        }
                }
                //  draw the free_line
                if (draw_graph.TYPE == ClassLibrary_common.graph_type.free_line)
                {
                    for (int i = 0; i < draw_graph.point_group.Count - 1; i++)
                    {
                        draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[i],
                        draw_graph.point_group[i + 1]);
                    }
                }
                //  draw the circular
                if (draw_graph.TYPE == ClassLibrary_common.graph_type.circular)
                {
                    // The first point is the centre and its distance to the second is the radius.
                    // DrawEllipse takes a bounding square, so centre (10,10) with radius 5 gives
                    // the square at (5,5) with side 10.
                    int distance;//两个点间的距离
                    distance = ClassLibrary_common.Class_CAL.distance_of_two_point(
                        draw_graph.point_group[0], draw_graph.point_group[1]);
                    draw_plan.g.DrawEllipse(p_temporary, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2*distance, 2 * distance);
                }
                //  draw a sector 
                if (draw_graph.TYPE == ClassLibrary_common.graph_type.sector)
                {
                    //  放置第一个圆心
                    if (draw_graph.point_group.Count == 2)
                    {
                        // With two points, the centre is stored on the sector object and the full
                        // circle is shown.
                        sector.CIRCULAR_CENTER = draw_graph.point_group[0];//置圆心
                        int distance = ClassLibrary_common.Class_CAL.distance_of_two_point(
                        draw_graph.point_group[0], draw_graph.point_group[1]);
                        draw_plan.g.DrawEllipse(p_temporary, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2 * distance, 2 * distance);
                    }
                    //  放置第二个点
                    if (draw_graph.point_group.Count == 3)
                    {
                        //  draw the circular
                        int distance = ClassLibrary_common.Class_CAL.distance_of_two_point(
                        draw_graph.point_group[0], draw_graph.point_group[1]);
                        // With three points, the radius is stored on the sector object. A line is
                        // then drawn from the centre to the point the sector object returns for
                        // the third point.
                        sector.RADIUS = distance;
                        draw_plan.g.DrawEllipse(p_temporary, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2 * distance, 2 * distance);
                        //  draw the line 
                        draw_plan.g.DrawLine(p_temporary, draw_graph.point_group[0],
                            sector.get_interscetion(draw_graph.point_group[2]));
                    }
                    //  放置第三个角度
                    if (draw_graph.point_group.Count == 4)
                    {
                        // With four points, the third point's angle becomes the start angle. The
                        // fourth point's angle sets the end of a previewed pie.
                        sector.DEG_START = sector.return_deg(draw_graph.point_group[2]);
                        //  draw the circular
                        int distance = ClassLibrary_common.Class_CAL.distance_of_two_point(
                        draw_graph.point_group[0], draw_graph.point_group[1]);
                        draw_plan.g.DrawEllipse(p_temporary, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2 * distance, 2 * distance);
                        //  画出预览扇形
                        int deg = sector.return_deg(draw_graph.point_group[3]);

                        int sec_deg;
                        // The sweep runs forward from the start and wraps at 360, so it is never
                        // negative. For example, start 300 and end 30 give 360 - (300 - 30) = 90.
                        if (deg >= sector.DEG_START)
                        {
                            sec_deg = deg - sector.DEG_START;
                        }
                        else
                        {
                            sec_deg = 360 - (sector.DEG_START - deg);
                        }
                        // FillPie takes the start angle and sweep in degrees, measured clockwise
                        // from the x axis, inside the same bounding square as the circle.
                        draw_plan.g.FillPie(b, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2 * distance, 2 * distance, sector.DEG_START, 
                        sec_deg);
                    }
                    //  放置第四个角度
                    if (draw_graph.point_group.Count == 5)
                    {
                            // With five points, DEG_START is not recomputed here. It is the value
                            // stored when draw ran with four points.
                            int distance = ClassLibrary_common.Class_CAL.distance_of_two_point(
                        draw_graph.point_group[0], draw_graph.point_group[1]);
                        draw_plan.g.DrawEllipse(p_temporary, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2 * distance, 2 * distance);
                        //  计算扇形的参数
                        int deg = sector.return_deg(draw_graph.point_group[3]);
                        // The fourth point fixes DEG_WIDTH, using the same wrapped sweep as above.
                        if (deg >= sector.DEG_START)
                        {
                            sector.DEG_WIDTH = deg - sector.DEG_START;
                        }
                        else
                        {
                            sector.DEG_WIDTH = 360 - (sector.DEG_START - deg);
                        }
                        // The fifth point's sweep from the start decides which side of the circle
                        // is kept.
                        int deg1 = sector.return_deg(draw_graph.point_group[4]);
                        int sec_deg1;
                        if (deg1 >= sector.DEG_START)
                        {
                            sec_deg1 = deg1 - sector.DEG_START;
                        }
                        else
                        {
                            sec_deg1 = 360 - (sector.DEG_START - deg1);
                        }
                        int Startdeg;
                        int finallydeg;
                        // If the fifth point lies beyond the width, the complement is shown: from
                        // the fourth point's angle for 360 minus the width. Example: start 0,
                        // fourth point at 90 and fifth at 200 give width 90 and sweep 200, so the
                        // pie runs from 90 for 270 degrees. A fifth point at 45 keeps the pie from
                        // 0 for 90.
                        if (sec_deg1 > sector.DEG_WIDTH)
                        {
                            Startdeg = sector.return_deg(draw_graph.point_group[3]);
                            finallydeg = 360 - sector.DEG_WIDTH;
                        }
                        else
                        {
                            Startdeg = sector.DEG_START;
                            finallydeg = sector.DEG_WIDTH;
                        }
                        //  画出预览扇形
                        draw_plan.g.FillPie(b, draw_graph.point_group[0].X -
                        distance, draw_graph.point_group[0].Y - distance,
                        2 * distance, 2 * distance, Startdeg,
                        finallydeg);
                    }
                }
            }
            // The pen and brush are created on every call, so they are released here. No path
            // returns early, so every call reaches this point.
            p_temporary.Dispose();
            b.Dispose();
        }
        //    renew the data of temporary draw 
        public void renew_coverage_temporara_data(ClassLibrary_common.Class_graph graph)
        {
            // Type and operation are copied, and the old points are cleared before the new ones
            // are added, so a shorter shape leaves no stale points behind.
            draw_graph.TYPE = graph.TYPE;
            draw_graph.OPERATE = graph.OPERATE;
            draw_graph.point_group.Clear();
            for (int i = 0; i < graph.point_group.Count; i++)
            {
                draw_graph.point_group.Add(new System.Drawing.Point(
                    graph.point_group[i].X, graph.point_group[i].Y));
            }
        }
        //  the =>  real x 
        public int REAL_X
        {
            get { return real_x; }
            set { real_x = value; }
        }
        //  the =>  real y
        public int REAL_Y
        {
            get { return real_y; }
            set { real_y = value; }
        }
    }
}
