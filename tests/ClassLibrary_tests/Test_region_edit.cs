using System.Drawing;
using ClassLibrary_common;
using Xunit;

namespace ClassLibrary_tests
{
    /// <summary>
    /// Class_REGION.edit_graph and the region operations, called as Class_Bank_Items calls them.
    /// Sample n lies at 225 - 0.5n degrees (n up to 450), so 270 is straight ahead (90°), 200 is
    /// 125° and 100 is 175°. Radii are kept in 10 mm steps, and each line end is first moved onto
    /// its sample ray, so a hand-worked radius may come out one step off.
    /// </summary>
    public class Test_region_edit
    {
        static Class_graph graph(graph_type type, graph_operate operate, params Point[] points)
        {
            Class_graph g = new Class_graph();
            g.TYPE = type;
            g.OPERATE = operate;
            g.point_group.AddRange(points);
            return g;
        }

        static Class_REGION filled(int r)
        {
            Class_RegionPoint[] data = new Class_RegionPoint[Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < data.Length; i++)
                data[i] = new Class_RegionPoint(i, r);
            Class_REGION region = new Class_REGION(0, region_type.protect);
            region.copy(data);
            return region;
        }

        static void near(int expected, Class_REGION region, int n)
        {
            Assert.InRange(region.REGION_POINT_GROUP[n].R, expected - 10, expected + 10);
        }

        static Class_REGION rectangle()
        {
            Class_REGION region = new Class_REGION(0, region_type.protect);
            Assert.True(region.edit_graph(graph(graph_type.rectangle, graph_operate.add, new Point(-1000, 1000), new Point(1000, 3000))));
            return region;
        }

        [Fact]
        public void Rectangle_add_reaches_far_edge_and_delete_cuts_at_near_edge()
        {
            // Add: 90° meets the top edge at 3000; 125° leaves through the left edge x = -1000 at
            // 1000 / cos 55° = 1743; 175° misses the rectangle.
            Class_REGION added = rectangle();
            near(3000, added, 270);
            near(1740, added, 200);
            Assert.Equal(0, added.REGION_POINT_GROUP[100].R);
            Assert.Equal(region_status.normal, added.STATUS);

            // Delete from a 5000 mm zone: 90° enters at the bottom edge, 1000; 125° enters at the
            // bottom edge too, 1000 / sin 125° = 1221; 175° keeps 5000.
            Class_REGION cut = filled(5000);
            Assert.True(cut.edit_graph(graph(graph_type.rectangle, graph_operate.delete, new Point(-1000, 1000), new Point(1000, 3000))));
            near(1000, cut, 270);
            near(1220, cut, 200);
            Assert.Equal(5000, cut.REGION_POINT_GROUP[100].R);
        }

        [Fact]
        public void Circle_add_reaches_far_side_and_delete_cuts_at_near_side()
        {
            // Centre (0, 2000), radius 1000 (second click). Along 100° the ray meets it at
            // 2000 sin 100° ± sqrt(1000² - (2000 cos 100°)²) = 1969.6 ± 937.8; 125° misses it.
            Point[] clicks = { new Point(0, 2000), new Point(1000, 2000) };
            Class_REGION added = new Class_REGION(0, region_type.protect);
            Assert.True(added.edit_graph(graph(graph_type.circular, graph_operate.add, clicks)));
            near(3000, added, 270);
            near(2910, added, 250);
            Assert.Equal(0, added.REGION_POINT_GROUP[200].R);

            Class_REGION cut = filled(5000);
            Assert.True(cut.edit_graph(graph(graph_type.circular, graph_operate.delete, clicks)));
            near(1000, cut, 270);
            near(1030, cut, 250);
            Assert.Equal(5000, cut.REGION_POINT_GROUP[200].R);
        }

        [Fact]
        public void Sector_add_and_delete_follow_the_side_chosen_by_the_fifth_click()
        {
            // Centre (0, 1000), radius 1000, rays towards 0° and 180°: the fifth click above the
            // centre picks the upper half disc, below it the lower half.
            Point centre = new Point(0, 1000), radius = new Point(1000, 1000);
            Point start = new Point(1000, 1000), final = new Point(-1000, 1000);

            // Upper half: 90° reaches the arc at 2000; 120° reaches it at 2 * 1000 sin 120° = 1732;
            // 175° stays empty (the circle there is below the centre).
            Class_REGION upper = new Class_REGION(0, region_type.protect);
            Assert.True(upper.edit_graph(graph(graph_type.sector, graph_operate.add, centre, radius, start, final, new Point(0, 1500))));
            near(2000, upper, 270);
            near(1730, upper, 210);
            Assert.Equal(0, upper.REGION_POINT_GROUP[100].R);

            // Lower half: 90° ends at the straight side, 1000.
            Class_REGION lower = new Class_REGION(0, region_type.protect);
            Assert.True(lower.edit_graph(graph(graph_type.sector, graph_operate.add, centre, radius, start, final, new Point(0, 500))));
            near(1000, lower, 270);

            // Deleting the upper half from a 5000 mm zone cuts at its straight side: 1000 at 90°,
            // 1000 / sin 120° = 1155 at 120°.
            Class_REGION cut = filled(5000);
            Assert.True(cut.edit_graph(graph(graph_type.sector, graph_operate.delete, centre, radius, start, final, new Point(0, 1500))));
            near(1000, cut, 270);
            near(1150, cut, 210);
            Assert.Equal(5000, cut.REGION_POINT_GROUP[100].R);

            // Lower half of a disc centred (0, 3000), radius 1000, cut from a 2800 mm zone: at 71°
            // and 109° the ray meets the arc at 2622 and again at 3051, beyond the zone, so the
            // zone is cut at 2622 on both sides.
            Class_REGION far = filled(2800);
            Point far_centre = new Point(0, 3000);
            Assert.True(far.edit_graph(graph(graph_type.sector, graph_operate.delete, far_centre, new Point(1000, 3000), new Point(1000, 3000), new Point(-1000, 3000), new Point(0, 2500))));
            near(2620, far, 308);
            near(2620, far, 232);
        }

        [Fact]
        public void Mirror_swaps_left_and_right()
        {
            // 125° (sample 200) mirrors to 55° (sample 340).
            Class_REGION source = rectangle();
            Class_REGION mirrored = new Class_REGION(0, region_type.protect);
            mirrored.copy_swap_left_right(source.REGION_POINT_GROUP);
            for (int n = 0; n < Class_REGION.SAMPLE_NUM; n++)
                Assert.Equal(source.REGION_POINT_GROUP[540 - n].R, mirrored.REGION_POINT_GROUP[n].R);
            Assert.Equal(source.REGION_POINT_GROUP[200].R, mirrored.REGION_POINT_GROUP[340].R);
        }

        [Fact]
        public void Rotate_shifts_samples_from_the_source_without_wrapping()
        {
            Class_REGION source = rectangle();
            Class_REGION region = rectangle();

            // +20 samples is 10° clockwise: sample 290 takes sample 270's 3000, the first 20 empty.
            region.rotate(20, source.REGION_POINT_GROUP);
            Assert.Equal(source.REGION_POINT_GROUP[270].R, region.REGION_POINT_GROUP[290].R);
            Assert.Equal(source.REGION_POINT_GROUP[180].R, region.REGION_POINT_GROUP[200].R);
            for (int n = 0; n < 20; n++)
                Assert.Equal(0, region.REGION_POINT_GROUP[n].R);

            // Each value starts again from the source: -20 is 10° the other way.
            region.rotate(-20, source.REGION_POINT_GROUP);
            Assert.Equal(source.REGION_POINT_GROUP[270].R, region.REGION_POINT_GROUP[250].R);

            region.rotate(0, source.REGION_POINT_GROUP);
            for (int n = 0; n < Class_REGION.SAMPLE_NUM; n++)
                Assert.Equal(source.REGION_POINT_GROUP[n].R, region.REGION_POINT_GROUP[n].R);
        }

        [Fact]
        public void Move_shifts_the_outline_by_the_offset()
        {
            // A line at y = 2000 moved up by 1000 lies at 3000 straight ahead.
            Class_REGION source = new Class_REGION(0, region_type.protect);
            Assert.True(source.edit_graph(graph(graph_type.line, graph_operate.add, new Point(-1000, 2000), new Point(1000, 2000))));
            near(2000, source, 270);

            Class_REGION region = new Class_REGION(0, region_type.protect);
            region.copy(source.REGION_POINT_GROUP);
            region.move(0, 1000, source.REGION_POINT_GROUP);
            near(3000, region, 270);

            region.move(0, 0, source.REGION_POINT_GROUP);
            Assert.Equal(source.REGION_POINT_GROUP[270].R, region.REGION_POINT_GROUP[270].R);
        }

        [Fact]
        public void Magnify_or_reduce_scales_from_the_source_and_zero_deletes()
        {
            Class_REGION source = rectangle();
            Class_REGION region = rectangle();

            region.magnify_or_reduce(50, source.REGION_POINT_GROUP);
            Assert.Equal(source.REGION_POINT_GROUP[270].R / 2, region.REGION_POINT_GROUP[270].R);
            region.magnify_or_reduce(200, source.REGION_POINT_GROUP);
            Assert.Equal(source.REGION_POINT_GROUP[270].R * 2, region.REGION_POINT_GROUP[270].R);

            region.magnify_or_reduce(0, source.REGION_POINT_GROUP);
            Assert.Equal(region_status.region_null, region.STATUS);
            foreach (Class_RegionPoint p in region.REGION_POINT_GROUP)
                Assert.Equal(0, p.R);
        }
    }
}
