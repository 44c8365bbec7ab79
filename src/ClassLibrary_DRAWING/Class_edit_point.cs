/*
 * Describes a small square edit marker around a centre point: an inner rectangle and a larger
 * region, both sized from a fixed width of 10 divided by sf, plus display and selection flags. The
 * constructor builds both shapes with selection cleared. renew rebuilds them for a new centre, sf
 * and flags while keeping the same width.
 */
namespace ClassLibrary_DRAWING
{
    // 类  名  小黄点绘制 ： Class_edit_point
    // 属  性  此类为childlayer 中的child 
    // 功　 能  1. 用于绘制小黄点 ，输入数据中心点，显示标志， 
    class Class_edit_point
    {
        //  中心点 按ｘ＂，，及按照屏幕坐标系 
        System.Drawing.Point center_point;
        //  宽度  固定值  十像素 
        int width;
        //  长方形区域
        System.Drawing.Rectangle rectangle;
        //  长方形区域 绘制区域
        System.Drawing.Region region;
        //  显示标志 trun是红  false 是蓝色
        bool display_flag;
        // （选中标志）
        bool select_status;
        //  构造函数  点击  宽度 是否显示
        public
        Class_edit_point(System.Drawing.Point center_point_in, float sf, bool display_flag_in)
        {
            // Width stays 10 for the object's life; only the constructor sets it.
            width = 10;
            // The rectangle uses width - 4 and the region uses the full width, so the region is
            // the larger square. With sf 2 and centre (100,100), the rectangle is (99,99,3,3) and
            // the region is (98,98,5,5). The int casts cut 6/4 = 1.5 down to 1 and 10/4 = 2.5 down
            // to 2.
            rectangle = new System.Drawing.Rectangle(
                center_point_in.X - (int)((width - 4) / (2 * sf)),
                center_point_in.Y - (int)((width - 4) / (2 * sf)),
                (int)((width - 4) / (sf)), (int)((width - 4) / (sf)));
            System.Drawing.Rectangle r =
                  new System.Drawing.Rectangle(
                      center_point_in.X - (int)(width / (2 * sf)), center_point_in.Y - (int)(width / (2 * sf)),
                      (int)(width / (sf)), (int)(width / (sf)));
            region =
                new System.Drawing.Region(r);
            select_status = false;
            display_flag = display_flag_in;
            center_point = center_point_in;
        }

        //  get the center point 
        public System.Drawing.Point CENTER_POINT
        {
            get
            {
                return center_point;
            }
        }

        //  get the start width 
        public int WIDTH
        {
            get { return width; }
        }
        //  get the start rectangle 
        public System.Drawing.Rectangle RECTANGLE
        {
            get { return rectangle; }
        }

        //  get the start region 
        public System.Drawing.Region REGION
        {
            get { return region; }
        }

        //  get display flag
        public bool DISPLAY_FLAG
        {
            get { return display_flag; }
            set { display_flag = value; }
        }
        //  get select status
        public bool SELECT_STATUS
        {
            get { return select_status; }
            set { select_status = value; }
        }
       //  re_new data and display 
        public void renew(System.Drawing.Point center_point_in, float sf,
            bool display_flag_in, bool select_flag_in)
        {

            System.Drawing.Rectangle r =
                 new System.Drawing.Rectangle(
                     center_point_in.X - (int)(width / (2 * sf)), center_point_in.Y - (int)(width / (2 * sf)),
                     (int)(width / (sf)), (int)(width / (sf)));
            rectangle = new System.Drawing.Rectangle(
                center_point_in.X - (int)((width - 4) / (2 * sf)),
                center_point_in.Y - (int)((width - 4) / (2 * sf)),
                (int)((width - 4) / (sf)), (int)((width - 4) / (sf)));
            // The old Region is disposed before it is replaced, so a Region taken earlier from
            // REGION must not be used after renew.
            region.Dispose();
            region =
                new System.Drawing.Region(r);
            // Unlike the constructor, renew sets the selection flag from its argument instead of
            // clearing it.
            display_flag = display_flag_in;
            select_status = select_flag_in;
            center_point = center_point_in;
        }
    }
}
