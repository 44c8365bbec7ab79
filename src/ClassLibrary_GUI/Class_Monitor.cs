/*
 * Builds a laser-scanner monitoring view from three side-by-side areas: a 90-pixel status column
 * on the left, a Class_draw_picture drawing area in the middle, and a 90-pixel button column on
 * the right. init_set must run before renew_monitor_data, new_size or the zoom buttons are used,
 * because it creates draw_picture and stores the scanner whose bank table supplies the zones. Each
 * renew_monitor_data call picks the bank's zones and hands them to the drawing. It also copies
 * eight status codes into fields and repaints the status column only when one of them changed. The
 * start and stop buttons only raise events, leaving the scanner work to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ClassLibrary_common;
using ClassLibrary_DRAWING;
using System.IO.Ports;

namespace ClassLibrary_GUI
{
    class Class_Monitor
    {
        //事件监控
        #region
        public event EventHandler<EventArgs> monitor_start_event;
        private void On_monitor_start(EventArgs e)
        {
            // Copying the delegate to a local before the null check means a subscriber removed
            // between the check and the call cannot leave a null delegate to invoke.
            EventHandler<EventArgs> evt = monitor_start_event;

            if (evt != null)
            {
                evt(this, e);
            }
        }

        public event EventHandler<EventArgs> monitor_stop_event;
        private void On_monitor_stop(EventArgs e)
        {
            // Same local-copy pattern as the start event, so the invoke never runs on a delegate
            // that became null after the check.
            EventHandler<EventArgs> evt = monitor_stop_event;

            if (evt != null)
            {
                evt(this, e);
            }
        }

        #endregion

        //声明
        private Panel panel_monitor;
        private Panel panel_status;
        private Panel panel_tool;
        private Button button_enlarge;
        private Button button_reduce;//适当缩小一点
        private Button button_NormalDisplay;
        private Button button_monitor_start;
        private Button button_monitor_stop;
        private TextBox TextBox_message;
        private Class_draw_picture draw_picture;
        /// <summary>
        /// The paint handler draws the WARN2 row only when this is exactly 2; the constructor sets
        /// it to 2.
        /// </summary>
        private int warn_region_num; //警告区是1，还是2,=0没有警告区
        //现场状态
        private bool work_status;//现场的工作状态
        private int bank_num; //当前的区域组
        /// <summary>
        /// These status fields hold the last codes read from monit_data, and renew_monitor_data
        /// compares against them to decide whether a repaint is needed.
        /// </summary>
        private int RESET_status;
        private int OSSD_status;
        private int WARN1_status;
        private int WARN2_status;
        private int AUX1_status;
        private int AUX2_status;
        private int AUX3_status;

        private List<Class_REGION> my_region_list; //绘当前组的区域，若处于扫描开区域变化则保持上个区域
        private Class_LASERSCAN my_laserscan; //为了获得区域组的信息

        /// <summary>
        /// Reset to false at each renew_monitor_data call and set by any changed status code, so
        /// one call invalidates the status panel at most once.
        /// </summary>
        private bool renew_status_flag;
        /// <summary>
        /// Alpha 100 of 255 makes both brushes translucent, so whatever lies under them stays
        /// visible.
        /// </summary>
        private SolidBrush sb_red; //制造亮区使用
        private SolidBrush sb_blue; //制造亮区使用

        /// <summary>
        /// Every status row is placed at a multiple of this height: row 1 at y 30 for the bank,
        /// rows 2 to 7 for the outputs, and the message box from row 8 (y 240) down.
        /// </summary>
        private int status_item_height; //每一行的高度
        private Font status_item_font;

        //方法
        //构造
        public Class_Monitor()
        {
            //成员定义
            sb_red = new SolidBrush(Color.FromArgb(100, 255, 0, 0));
            sb_blue = new SolidBrush(Color.FromArgb(100, 0, 0, 255));
            status_item_height = 30;
            status_item_font = new Font("Arial",10);
            warn_region_num = 2;
            work_status = true;
            // Starting at bank 0 means the status shows bank 0 until the first update.
            bank_num = 0;
            RESET_status = 0;
            OSSD_status = 0;
            WARN1_status = 0;
            WARN2_status = 0;
            AUX1_status = 0;
            AUX2_status = 0;
            AUX3_status = 0;
            // The controls are only created here; init_set sets their parents, positions and click
            // handlers, so none of them shows until it runs.
            panel_monitor = new Panel();
            panel_status = new Panel();
            panel_tool = new Panel();
            button_enlarge = new Button();
            button_reduce = new Button();
            button_NormalDisplay = new Button();
            button_monitor_start = new Button();
            button_monitor_stop = new Button();
            TextBox_message = new TextBox();
    
        }

        //确定面板位置
        public void init_set(Panel parent_in,Point location_in, Size size_in, Class_LASERSCAN laserscan_in)
        {
            // The outer panel starts hidden, so the caller has to call Show after init_set to make
            // the view visible.
            panel_monitor.Hide();
            //对象关联
            panel_monitor.Parent = parent_in;
            panel_monitor.Location = location_in;
            panel_monitor.Size = size_in;

            panel_status.Parent = panel_monitor;
            panel_status.Location = new Point(0, 0);
            panel_status.Size = new Size(90, panel_monitor.Height);
            panel_status.Paint += new PaintEventHandler(panel_status_Paint);

            TextBox_message.Parent = panel_status;
            TextBox_message.Location = new Point(0, status_item_height*8);
            // The message box fills the column below the eight rows, e.g. a 600-pixel-high panel
            // leaves 600 − 240 = 360 pixels for it.
            TextBox_message.Size = new Size(panel_status.Width, panel_status.Height-status_item_height*8);
            TextBox_message.Multiline = true;
            TextBox_message.Font = new Font("宋体", 10);


            panel_tool.Parent = panel_monitor;
            panel_tool.Size = new Size(90, panel_monitor.Height);
            // The tool column is anchored to the right edge, e.g. an 800-wide panel puts it at x
            // 710.
            panel_tool.Location = new Point(panel_monitor.Width - panel_tool.Width, 0);
            
            // The five buttons are 30 pixels high and stacked at y 0, 30, 60, 90 and 120, each
            // offset being a multiple of button_enlarge's height.
            button_enlarge.Parent = panel_tool;
            button_enlarge.Size = new Size(panel_tool.Width, 30);
            button_enlarge.Location = new Point(0, 0);
            button_enlarge.Text = "放大";
            button_enlarge.Click += new EventHandler(button_enlarge_Click);

            button_reduce.Parent = panel_tool;
            button_reduce.Size = new Size(panel_tool.Width, 30);
            button_reduce.Location = new Point(0, button_enlarge.Height);
            button_reduce.Text = "缩小";
            button_reduce.Click += new EventHandler(button_reduce_Click);

            button_NormalDisplay.Parent = panel_tool;
            button_NormalDisplay.Size = new Size(panel_tool.Width, 30);
            button_NormalDisplay.Location = new Point(0, button_enlarge.Height * 2);
            button_NormalDisplay.Text = "正常显示";
            button_NormalDisplay.Click +=new EventHandler(button_NormalDisplay_Click);

            button_monitor_start.Parent = panel_tool;
            button_monitor_start.Size = new Size(panel_tool.Width, 30);
            button_monitor_start.Location = new Point(0, button_enlarge.Height * 3);
            button_monitor_start.Text = "监控开始";
            button_monitor_start.Click += new EventHandler(button_monitor_start_Click);

            button_monitor_stop.Parent = panel_tool;
            button_monitor_stop.Size = new Size(panel_tool.Width, 30);
            button_monitor_stop.Location = new Point(0, button_enlarge.Height * 4);
            button_monitor_stop.Text = "监控停止";
            button_monitor_stop.Click += new EventHandler(button_monitor_stop_Click);

            // The drawing area takes the width left between the two 90-pixel columns, e.g. 800 −
            // 90 − 90 = 620 pixels starting at x 90, and the full panel height.
            draw_picture = new Class_draw_picture(panel_monitor, 
                new Point(panel_status.Width, 0), 
                new Size(panel_monitor.Width - panel_status.Width - panel_tool.Width, panel_monitor.Height),
                laserscan_in);
            draw_picture.open_monit_coverage();

            // The scanner reference is kept so that renew_monitor_data can look up each bank's
            // protect, warn1 and warn2 zones by index.
            my_laserscan = laserscan_in;

            //画区域初始化
            my_region_list = new List<Class_REGION>();

        }
    
        //正常显示
        private void button_NormalDisplay_Click(object sender, EventArgs e)
        {
            this.draw_picture.display_all();
        }


        //区域缩小
        private void button_reduce_Click(object sender, EventArgs e)
        {
            this.draw_picture.reduce();
        }

        //区域放大
        private void button_enlarge_Click(object sender, EventArgs e)
        {
            this.draw_picture.magnify();
        }

        //监控结束按钮
        private void button_monitor_stop_Click(object sender, EventArgs e)
        {
            // Stopping only raises monitor_stop_event; any work on the scanner is left to the
            // handlers attached to it.
            On_monitor_stop(new EventArgs());
        }

        //监控开始按钮
        private void button_monitor_start_Click(object sender, EventArgs e)
        {
            On_monitor_start(new EventArgs()); //开始监控激光扫描仪

        }
            //更新监控数据
        public void renew_monitor_data(Class_REGION region,int [] monit_data)
        {
            //获得显示的扫描区间,先清空
            my_region_list.Clear();
            // The zones are chosen from the bank code of this update, so the drawing and the
            // status show the same bank.
            int data_bank_num = monit_data[547];
            // Bank codes 0 to 15 index BankGroup directly, so BankGroup needs an entry at each
            // index that arrives; the range checks keep other codes from being used as indices.
            if (data_bank_num >= 0 && data_bank_num <= 15)
            {
                my_region_list.Add(my_laserscan.BankItems.BankGroup[data_bank_num].protect_region);
                my_region_list.Add(my_laserscan.BankItems.BankGroup[data_bank_num].warn1_region);
                my_region_list.Add(my_laserscan.BankItems.BankGroup[data_bank_num].warn2_region);
            }
            // Codes 100 to 115 map to the same bank minus 100, e.g. 103 draws BankGroup[3]; any
            // other code, such as 203 or 91, adds nothing and an empty list is handed to the
            // drawing.
            if (data_bank_num >= 100 && data_bank_num <= 115)
            {
                my_region_list.Add(my_laserscan.BankItems.BankGroup[data_bank_num - 100].protect_region);
                my_region_list.Add(my_laserscan.BankItems.BankGroup[data_bank_num - 100].warn1_region);
                my_region_list.Add(my_laserscan.BankItems.BankGroup[data_bank_num - 100].warn2_region);
            }

            // The zones are pushed to the drawing on every call, even when the bank is unchanged,
            // because the list was cleared at the start of this method.
            draw_picture.renew_coverage_region_draw_data(my_region_list,null,null,graph_operate.add);//绘相应的区域组的区域
            // The region argument goes to the drawing separately from the bank zones and is not
            // kept in any field.
            draw_picture.renew_coverage_monit_region_draw_data(region);//画亮区

            //再产生文本信息
            renew_status_flag = false;
            // The array has to hold at least 549 values, because indices 541 to 548 are read here
            // and below. A shorter array throws before the status panel is invalidated.
            if (bank_num != monit_data[547]) //切换区域组
            {
                bank_num = monit_data[547];
                renew_status_flag = true;
            }
            if (OSSD_status != monit_data[541])
            {
                OSSD_status = monit_data[541];
                renew_status_flag = true;
            }
            if (WARN1_status != monit_data[542])
            {
                WARN1_status = monit_data[542];
                renew_status_flag = true;
            }
            if (WARN2_status != monit_data[543])
            {
                WARN2_status = monit_data[543];
                renew_status_flag = true;
            }
            if (AUX1_status != monit_data[544])
            {
                AUX1_status = monit_data[544];
                renew_status_flag = true;
            }
            if (AUX2_status != monit_data[545])
            {
                AUX2_status = monit_data[545];
                renew_status_flag=true;
            }
            if (AUX3_status != monit_data[546])
            {
                AUX3_status = monit_data[546];
                renew_status_flag = true;
            }
            if (RESET_status != monit_data[548])
            {
                RESET_status = monit_data[548];
                renew_status_flag = true;
            }
            if (renew_status_flag == true)
            {
                // Invalidate only schedules a repaint; panel_status_Paint then redraws every row
                // from the fields just updated.
                panel_status.Invalidate();
            }
        }

        //重置size
        public void new_size(Size size_in)
        {
            panel_monitor.Size = size_in;

            // The side columns stay 90 pixels wide, so all of a resize goes to the drawing area.
            // Only the message box size is set here; its position is set again on each status
            // paint.
            panel_status.Size = new Size(90,panel_monitor.Height);
            TextBox_message.Size = new Size(panel_status.Width, panel_status.Height - status_item_height * 8);

            panel_tool.Size = new Size(90, panel_monitor.Height);
            // The tool column is moved back to the new right edge; without this it would stay at
            // the old x position after a width change.
            panel_tool.Location = new Point(panel_monitor.Width - panel_tool.Width, 0);
            button_enlarge.Size = new Size(panel_tool.Width, 30);
            button_enlarge.Location = new Point(0, 0);
            button_reduce.Size = new Size(panel_tool.Width, 30);
            button_reduce.Location = new Point(0, button_enlarge.Height);
            button_NormalDisplay.Size = new Size(panel_tool.Width, 30);
            button_NormalDisplay.Location = new Point(0, button_enlarge.Height * 2);

            // The drawing is given the same position and the remaining width as in init_set,
            // recomputed from the new panel size.
            draw_picture.renew_size(new Point(panel_status.Width, 0),
                new Size(panel_monitor.Width - panel_status.Width - panel_tool.Width, panel_monitor.Height));
        }

        public void Hide()
        {
            panel_monitor.Hide();
        }

        public void Show()
        {
            panel_monitor.Show();
        }
        public void Dispose()
        {
            // Disposing panel_monitor also disposes its child controls. The separate calls below
            // cover the same controls again and release the brushes and fonts.
            panel_monitor.Dispose();
            panel_status.Dispose();
            panel_tool.Dispose();
            button_enlarge.Dispose();
            button_reduce.Dispose();
            button_NormalDisplay.Dispose();
            // The message box's font was created in init_set and belongs to this class, so it is
            // released here along with the box.
            TextBox_message.Font.Dispose();
            TextBox_message.Dispose();
            sb_red.Dispose();
            sb_blue.Dispose();
            status_item_font.Dispose();
        }

        //状态显示区的内容服务器
        private void panel_status_Paint(object sender, PaintEventArgs e)
        {
            //加载绘图对象
            BufferedGraphicsContext currentContext = BufferedGraphicsManager.Current;
            // A fresh buffer is allocated on every paint and drawn off-screen, which keeps the
            // rows from flickering while they are redrawn one by one.
            BufferedGraphics myBuffer = currentContext.Allocate(e.Graphics, panel_status.DisplayRectangle);
            Graphics g = myBuffer.Graphics;
            g.Clear(Color.White);

            //显示区域组
            if (bank_num >= 0 && bank_num <= 15)
            {
                g.DrawString("区域组:" + bank_num.ToString(), status_item_font, Brushes.Black, new Point(0,status_item_height));
            }
            if (bank_num >= 100 && bank_num <= 115)
            {
                g.DrawString("区域组:" + (bank_num - 100).ToString() + "输入中", status_item_font, Brushes.Black, new Point(0, status_item_height));
            }
            if (bank_num >= 200 && bank_num <= 215)
            {
                g.DrawString("区域组:" + (bank_num - 200).ToString() + "停止", status_item_font, Brushes.Black, new Point(0, status_item_height));
            }
            if (bank_num == 91)
            {
                g.DrawString("区域组:等待", status_item_font, Brushes.Black, new Point(0, status_item_height));
            }
            if (bank_num == 92)
            {
                g.DrawString("区域组:UNCODE",status_item_font, Brushes.Black, new Point(0, status_item_height));
            }
            if (bank_num == 93)
            {
                g.DrawString("区域组:UNUSE", status_item_font, Brushes.Black, new Point(0, status_item_height));
            }
             if (bank_num == 94)
            {
                g.DrawString("区域组:UNORDER", status_item_font, Brushes.Black, new Point(0, status_item_height));
            }

            //现在OSSD状态
            if(OSSD_status==1)
            {
                g.DrawString("OSSD:ON", status_item_font, Brushes.Black, new Point(0,status_item_height*2));
            }
            else
            {
                g.DrawString("OSSD：OFF", status_item_font, Brushes.Black, new Point(0,status_item_height*2));
            }

            //显示WARN1状态
            if (WARN1_status == 1)
            {
                g.DrawString("WARN1:ON",  status_item_font, Brushes.Black, new Point(0,status_item_height*3));
            }
            else
            {
                g.DrawString("WARN1：OFF", status_item_font, Brushes.Black, new Point(0,status_item_height*3));
            }

            //显示WARN2状态
            if (warn_region_num == 2)
            {
                if (WARN2_status == 1)
                {
                    g.DrawString("WARN2:ON", status_item_font, Brushes.Black, new Point(0,status_item_height*4));
                }
                else
                {
                    g.DrawString("WARN2：OFF", status_item_font, Brushes.Black, new Point(0,status_item_height*4));
                }
            }
         
            //显示 AUX1
            if (AUX1_status == 1)
            {
                g.DrawString("AUX1:ON", status_item_font, Brushes.Black, new Point(0,status_item_height*5));
            }
            else
            {
                g.DrawString("AUX1：OFF", status_item_font, Brushes.Black, new Point(0,status_item_height*5));
            }

            //显示 AUX2
            if (AUX2_status == 1)
            {
                g.DrawString("AUX2:ON", status_item_font, Brushes.Black, new Point(0,status_item_height*6));
            }
            else
            {
                g.DrawString("AUX2：OFF", status_item_font, Brushes.Black, new Point(0,status_item_height*6));
            }

            //显示 AUX3
            if (AUX3_status == 1)
            {
                g.DrawString("AUX3:ON",status_item_font, Brushes.Black,new Point(0,status_item_height*7));
            }
            else
            {
                g.DrawString("AUX3：OFF", status_item_font, Brushes.Black, new Point(0,status_item_height*7));
            }

            //显示 reset   
            this.TextBox_message.Location = new Point(0,status_item_height*8);
            this.TextBox_message.Size = new Size(panel_status.Width, panel_status.Height - status_item_height * 8); ;
            // RESET codes 0 to 3 choose a fixed text, and 100 to 160 show the code minus 100, e.g.
            // 105 gives "RESET:5". Any other code leaves the previous text in place.
            if (RESET_status == 0)
            {
                this.TextBox_message.Text="RESET:---";
            }
            if (RESET_status == 1)
            {
                this.TextBox_message.Text = "RESET:异常复位";
            }
            if (RESET_status == 2)
            {
                this.TextBox_message.Text = "RESET:启动信号";
            }
            if (RESET_status == 3)
            {
                this.TextBox_message.Text = "RESET:重启动信号";
            }
            if (RESET_status >= 100 && RESET_status <= 160)
            {
                this.TextBox_message.Text = "RESET:" + (RESET_status - 100).ToString();
            }
            // Render copies the finished buffer onto the panel's Graphics, and the buffer is
            // disposed at once because each paint allocates a new one.
            myBuffer.Render();
            myBuffer.Dispose();
        }
   

    }
}
