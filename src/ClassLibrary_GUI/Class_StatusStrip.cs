/*
 * Builds and keeps up a white status bar panel on a host form, with labels for serial port state,
 * login state, current bank and region, live cursor position and drawing details. The constructor
 * creates the panel and its labels but leaves the panel hidden, and init resets the labels and
 * shows it. The switch_to_page_* methods choose which labels are visible and set the flag that the
 * Paint handler reads to decide how many separator lines to draw. The renew_* methods rewrite
 * label text from values the caller passes in. For graph edits, renew_draw_status reads from its
 * own graph instance, which is refilled through copy on each update.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    class Class_StatusStrip
    {
        /// <summary>
        /// Chooses how renew_draw_location formats the position. It is set through
        /// set_coordinate_type, and both the constructor and init reset it to right_angle.
        /// </summary>
        private ClassLibrary_DRAWING.CoordinateType coordinate_type;
        /// <summary>
        /// Counter that rises by one on each edit_graph update in renew_draw_status; the
        /// constructor and init reset it to zero.
        /// </summary>
        private uint cs_data;
        /// <summary>
        /// True only between switch_to_page_region and the next switch to another page; Paint draws
        /// three extra separators while it is set.
        /// </summary>
        private bool flag_in_page_region;
        /// <summary>
        /// Holds every label as a child, so the label locations are offsets inside this panel.
        /// </summary>
        private Panel panel_statusStrip;
        private Label Label_com;
        private Label Label_log;
        private Label Label_current_bank;
        private Label Label_current_region;
        private Label Label_location;
        private Label Label_draw_message;

        /// <summary>
        /// Holds the last draw method passed to renew_draw_status.
        /// </summary>
        private ClassLibrary_DRAWING.draw_method_TYPE draw_method;
        /// <summary>
        /// Created once and refilled by copy on every edit_graph update, so the label text is built
        /// from this instance and not from the caller's graph object.
        /// </summary>
        private ClassLibrary_common.Class_graph draw_graph;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Class_StatusStrip(Form parent_in,Point location_in, Size size_in)
        {
            // The panel starts hidden and only init shows it, so a caller has to call init before
            // the bar appears.
            this.panel_statusStrip = new System.Windows.Forms.Panel();
            this.panel_statusStrip.Hide();

            this.Label_com = new System.Windows.Forms.Label();
            this.Label_log = new System.Windows.Forms.Label();
            this.Label_current_bank = new System.Windows.Forms.Label();
            this.Label_current_region = new System.Windows.Forms.Label();
            this.Label_location = new System.Windows.Forms.Label();
            this.Label_draw_message = new System.Windows.Forms.Label();
            this.draw_graph = new ClassLibrary_common.Class_graph();

            // Setting Parent adds the panel to the form's controls, which is what makes it render
            // on that form.
            this.panel_statusStrip.Parent = parent_in;
            this.panel_statusStrip.Location = location_in;
            this.panel_statusStrip.Name = "statusStrip1";
            this.panel_statusStrip.Size = size_in;
            this.panel_statusStrip.TabIndex = 2;
            this.panel_statusStrip.Text = "statusStrip1";
            this.panel_statusStrip.BackColor = System.Drawing.Color.White;
            // Separators are drawn in Paint rather than as controls, so any change to visible
            // columns needs an Invalidate to redraw them.
            this.panel_statusStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_statusStrip_Paint);


            // Label x positions of 10, 95, 165, 265, 390 and 590 sit just right of the separators
            // Paint draws at 80, 160, 260, 380 and 580. Moving a label means moving its matching
            // line.
            this.Label_com.Parent = this.panel_statusStrip;
            this.Label_com.Location = new System.Drawing.Point(10, 3);
            this.Label_com.Name = "toolStripStatusLabel_com";
            this.Label_com.Size = new System.Drawing.Size(60, 17);
            this.Label_com.AutoSize =true;
            // This is the exact string renew_com_status tests for, so it starts red, the same as
            // that method would colour it.
            this.Label_com.Text = "COM未打开";
            this.Label_com.ForeColor = System.Drawing.Color.Red;



            this.Label_log.Parent = this.panel_statusStrip;
            this.Label_log.Location = new System.Drawing.Point(95, 3);
            this.Label_log.Name = "toolStripStatusLabel_log";
            this.Label_log.Size = new System.Drawing.Size(50, 17);
            this.Label_log.AutoSize = true;
            // This is the exact string renew_log_status tests for, so it starts red, the same as
            // that method would colour it.
            this.Label_log.Text = "未登录";
            this.Label_log.ForeColor = System.Drawing.Color.Red;

            this.Label_current_bank.Parent = this.panel_statusStrip;
            this.Label_current_bank.Location = new System.Drawing.Point(165, 3);
            this.Label_current_bank.Size = new System.Drawing.Size(150, 17);
            this.Label_current_bank.AutoSize = true;
            this.Label_current_bank.Text = "编辑区域组：0";
            // The bank, region, location and drawing-info labels start hidden; only
            // switch_to_page_region shows them.
            this.Label_current_bank.Hide();

            this.Label_current_region.Parent =          this.panel_statusStrip;
            this.Label_current_region.Location =        new System.Drawing.Point(265, 3);
            this.Label_current_region.Size =            new System.Drawing.Size(150, 17);
            this.Label_current_region.AutoSize =        true;
            this.Label_current_region.Text =            "编辑区域：保护区域";
            this.Label_current_region.Hide();

            this.Label_location.Parent =    this.panel_statusStrip;
            this.Label_location.Location =  new System.Drawing.Point(390, 3);
            this.Label_location.Name =      "toolStripStatusLabel_location";
            this.Label_location.Size =      new System.Drawing.Size(200, 17);
            this.Label_location.AutoSize =  true;
            this.Label_location.Text =      "实时位置：";
            this.Label_location.Hide();

            this.Label_draw_message.Parent =    this.panel_statusStrip;
            this.Label_draw_message.Location =  new System.Drawing.Point(590, 3);
            this.Label_draw_message.Name =      "toolStripStatusLabel_draw_message";
            this.Label_draw_message.AutoSize =  true;
            this.Label_draw_message.Text = "图形信息：";
            this.Label_draw_message.Hide();

            this.coordinate_type = ClassLibrary_DRAWING.CoordinateType.right_angle;
            this.flag_in_page_region = false;

            this.cs_data = 0;
        }

        /// <summary>
        /// Returns the bar to its starting state and shows it. The panel keeps the parent set by
        /// the constructor; only its location and size change here.
        /// </summary>
        public void init(Form parent_in, Point location_in, Size size_in)
        {
            this.panel_statusStrip.Location = location_in;
            this.panel_statusStrip.Size = size_in;


            // These texts match the constructor's, so calling init after use clears old bank,
            // region, position and drawing info. Label_com and Label_log keep their current text
            // and colour.
            this.Label_current_bank.Text = "编辑区域组：0";
            this.Label_current_bank.Hide();

            this.Label_current_region.Text = "编辑区域：保护区域";
            this.Label_current_region.Hide();

            this.Label_location.Text = "实时位置：";
            this.Label_location.Hide();

            this.Label_draw_message.Text = "图形信息：";
            this.Label_draw_message.Hide();

            // Restoring right_angle means a polar setting from earlier use does not carry over.
            this.coordinate_type = ClassLibrary_DRAWING.CoordinateType.right_angle;
            this.flag_in_page_region = false;

            this.cs_data = 0;

            // Show comes last, so the panel appears with its contents already reset.
            this.panel_statusStrip.Show();
        }

        /// <summary>
        /// Draws vertical separators between the label columns. The first two always stand between
        /// the COM, login and bank columns.
        /// </summary>
        private void panel_statusStrip_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen bp = Pens.Black;
            g.DrawLine(bp, new Point(80, 0), new Point(80, panel_statusStrip.Width));
            g.DrawLine(bp, new Point(160, 0), new Point(160, panel_statusStrip.Width));

                // The other three separators divide the region, location and drawing-info columns,
                // which are only visible on the region page. Without this check they would split
                // empty space on the other pages.
                if (this.flag_in_page_region == true)
                {
                    g.DrawLine(bp, new Point(260, 0), new Point(260, panel_statusStrip.Width));
                    g.DrawLine(bp, new Point(380, 0), new Point(380, panel_statusStrip.Width));
                    g.DrawLine(bp, new Point(580, 0), new Point(580, panel_statusStrip.Width));
                }

        }


        /// <summary>
        /// Moves and resizes only the panel. Labels keep their fixed offsets inside it, so a narrow
        /// panel can clip the right-hand columns.
        /// </summary>
        public void renew_size(Point location_in, Size size_in)
        {
            this.panel_statusStrip.Location = location_in;
            this.panel_statusStrip.Size = size_in;
        }

        public void renew_com_status(String s)
        {
            this.Label_com.Text = s;
            // This is an exact string comparison. Only that text turns the label red, and any
            // other text, empty included, turns it blue.
            if (s == "COM未打开")
            {
                this.Label_com.ForeColor = Color.Red;
            }
            else
            {
                this.Label_com.ForeColor = Color.Blue;
            }
        }

        public void renew_log_status(String s)
        {
            this.Label_log.Text = s;
            // The test reads the label after assignment, which gives the same result as testing s:
            // only the exact not-logged-in text is red.
            if (this.Label_log.Text == "未登录")
            {
                this.Label_log.ForeColor = Color.Red;
            }
            else
            {
                this.Label_log.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// 设置坐标类型
        /// </summary>
        public void set_coordinate_type(ClassLibrary_DRAWING.CoordinateType coordinate_type_in)
        {
            // Takes effect on the next renew_draw_location call; the position text already shown
            // is not reformatted.
            this.coordinate_type = coordinate_type_in;
        }

        /// <summary>
        /// 绘图过程中实时坐标变化
        /// </summary>
        public void renew_draw_location(int x, int y,int r, double deg)
        {
            // Only x and y are used for right_angle, and only r and deg for polar. Any other
            // coordinate type leaves the text unchanged. For example, x=12 and y=-5 give
            // "实时位置：X:12mm Y:-5mm".
            if (this.coordinate_type == ClassLibrary_DRAWING.CoordinateType.right_angle)
            {
                this.Label_location.Text = "实时位置：X:" + x.ToString() + "mm Y:" + y.ToString() + "mm";
            }
    
            if (this.coordinate_type == ClassLibrary_DRAWING.CoordinateType.polar)
            {
                // deg is written with double.ToString and no format, so 30.5 shows as "30.5", but
                // a computed angle can show many decimal places.
                this.Label_location.Text = "实时位置：θ:" + deg.ToString() + "° R" + r.ToString() + "mm";
            }


        }

        /// <summary>
        /// Sets the drawing-info label for the given draw method. The four simple methods replace
        /// the text with a fixed phrase. edit_graph rebuilds it from a fresh copy of the graph: an
        /// add or delete prefix, then the shape name, then whatever coordinates the current point
        /// count allows. The label therefore grows as points are added. Methods not listed leave
        /// the previous text.
        /// </summary>
        public void renew_draw_status(ClassLibrary_DRAWING.draw_method_TYPE draw_method_in, ClassLibrary_common.Class_graph graph)
        {
            this.draw_method = draw_method_in;
            switch (this.draw_method)
            {
                case ClassLibrary_DRAWING.draw_method_TYPE.add_edit_point:
                    this.Label_draw_message.Text = "图形信息：添加编辑点";
                    break;
                case ClassLibrary_DRAWING.draw_method_TYPE.arrow:
                    this.Label_draw_message.Text = "图形信息：选择编辑点";
                    break;
                case ClassLibrary_DRAWING.draw_method_TYPE.ruler:
                    this.Label_draw_message.Text = "图形信息：标尺";
                    break;
                case ClassLibrary_DRAWING.draw_method_TYPE.no:
                    this.Label_draw_message.Text = "图形信息：无";
                    break;
                case ClassLibrary_DRAWING.draw_method_TYPE.edit_graph:
                    this.cs_data++;
                    this.draw_graph.copy(graph);
                    // Any operation other than add is labelled as a delete.
                    if (this.draw_graph.OPERATE == ClassLibrary_common.graph_operate.add)
                    {
                        this.Label_draw_message.Text = "图形信息：添加 ";
                    }
                    else
                    {
                        this.Label_draw_message.Text = "图形信息：删除 ";
                    }
                    switch (this.draw_graph.TYPE)
                    {
                        case ClassLibrary_common.graph_type.line:
                            // A list Count is never negative, so this test always passes and the
                            // shape name is always appended after the prefix.
                            if (this.draw_graph.point_group.Count >= 0)
                            {
                                this.Label_draw_message.Text += "线段--";
                            }
                            // With one point the text ends at the end-point caption, ready for the
                            // second point. The end point is appended only when there are exactly
                            // two points, so a count above two shows the start point alone. Points
                            // (0,0) and (10,5) with add give "图形信息：添加 线段--起点：(0mm,0mm)
                            // 终点：(10mm,5mm)".
                            if (this.draw_graph.point_group.Count >= 1)
                            {
                                this.Label_draw_message.Text += "起点："
                                + "(" + this.draw_graph.point_group[0].X.ToString() + "mm," + this.draw_graph.point_group[0].Y.ToString() + "mm)" + " 终点：";
                            }
                            if (this.draw_graph.point_group.Count == 2)
                            {
                                this.Label_draw_message.Text += "("
                                + this.draw_graph.point_group[1].X.ToString() + "mm," + this.draw_graph.point_group[1].Y.ToString() + "mm)";
                            }
                            break;
                        // Uses the same staged pattern as a line. Point 0 is shown as the top-left
                        // corner and point 1 as the bottom-right corner, but only when the count
                        // is exactly two.
                        case ClassLibrary_common.graph_type.rectangle:
                            if (this.draw_graph.point_group.Count >= 0)
                            {
                                this.Label_draw_message.Text += "矩形--";
                            }
                            if (this.draw_graph.point_group.Count >= 1)
                            {
                                this.Label_draw_message.Text += "左上角坐标：" + "(" +
                                    this.draw_graph.point_group[0].X.ToString() + "mm," +
                                    this.draw_graph.point_group[0].Y.ToString() + "mm)"
                                    + " 右下角坐标：";
                            }
                            if (this.draw_graph.point_group.Count == 2)
                            {
                                this.Label_draw_message.Text += "(" +
                                    this.draw_graph.point_group[1].X.ToString() + "mm," +
                                    this.draw_graph.point_group[1].Y.ToString() + "mm)";
                            }
                            break;
                        // Only the most recent point is shown, at index Count-1, which is point 0
                        // when there is just one point.
                        case ClassLibrary_common.graph_type.polygon:
                            if (this.draw_graph.point_group.Count >= 0)
                            {
                                this.Label_draw_message.Text += "多边形--";
                            }
                            if (this.draw_graph.point_group.Count >= 1)
                            {
                                this.Label_draw_message.Text += "上一点坐标："
                                    + "(" + this.draw_graph.point_group[this.draw_graph.point_group.Count - 1].X.ToString() + "mm, "
                                    + this.draw_graph.point_group[this.draw_graph.point_group.Count - 1].Y.ToString() + "mm)";
                            }
                            break;
                        // Follows the polygon case: only the most recent point is shown.
                        case ClassLibrary_common.graph_type.free_line:
                            if (this.draw_graph.point_group.Count >= 0)
                            {
                                this.Label_draw_message.Text += "自由曲线--";
                            }
                            if (this.draw_graph.point_group.Count >= 1)
                            {
                                this.Label_draw_message.Text += "上一点坐标：" + "(" +
                                    this.draw_graph.point_group[this.draw_graph.point_group.Count - 1].X.ToString() + "mm,"
                                + this.draw_graph.point_group[this.draw_graph.point_group.Count - 1].Y.ToString() + "mm)";
                            }
                            break;
                        // Point 0 is the centre. The radius is the Class_CAL distance from point 0
                        // to point 1, shown only when there are exactly two points.
                        case ClassLibrary_common.graph_type.circular:
                            if (this.draw_graph.point_group.Count >= 0)
                            {
                                this.Label_draw_message.Text += "圆形--";
                            }
                            if (this.draw_graph.point_group.Count >= 1)
                            {
                                this.Label_draw_message.Text += "圆心：" + "(" +
                                    this.draw_graph.point_group[0].X.ToString() + "mm,"
                                + this.draw_graph.point_group[0].Y.ToString() + "mm)" + " 半径：";
                            }
                            if (this.draw_graph.point_group.Count == 2)
                            {
                                this.Label_draw_message.Text += ClassLibrary_common.Class_CAL.distance_of_two_point(
                                    this.draw_graph.point_group[0],
                                    this.draw_graph.point_group[1]).ToString() + "mm";
                            }
                            break;
                        // Unlike the other shapes, these tests use >=, so each stage stays shown
                        // however many points follow. Point 0 is the centre, point 1 sets the
                        // radius, and points 2 and 3 give the start and end angles.
                        case ClassLibrary_common.graph_type.sector:
                            if (this.draw_graph.point_group.Count >= 0)
                            {
                                this.Label_draw_message.Text += "扇形--";
                            }
                            if (this.draw_graph.point_group.Count >= 1)
                            {
                                this.Label_draw_message.Text += "圆心：" + "(" +
                                    this.draw_graph.point_group[0].X.ToString() + "mm,"
                                + this.draw_graph.point_group[0].Y.ToString() + "mm)" + " 半径：";
                            }
                            if (this.draw_graph.point_group.Count >= 2)
                            {
                                this.Label_draw_message.Text += ClassLibrary_common.Class_CAL.distance_of_two_point(
                                    this.draw_graph.point_group[0],
                                    this.draw_graph.point_group[1]).ToString() + "mm  起始角度:";
                            }
                            if (this.draw_graph.point_group.Count >= 3)
                            {
                                // A temporary sector holds only the centre, so that return_deg can
                                // give the angle of point 2 around it. Its result is joined into
                                // the text as returned.
                                ClassLibrary_common.Class_sector temp_sector = new ClassLibrary_common.Class_sector();
                                temp_sector.CIRCULAR_CENTER = new Point(this.draw_graph.point_group[0].X, this.draw_graph.point_group[0].Y);
                                this.Label_draw_message.Text += temp_sector.return_deg(this.draw_graph.point_group[2]) + "°  截止角度:";
                            }
                            if (this.draw_graph.point_group.Count >= 4)
                            {
                                // A separate temporary sector with the same centre gives the end
                                // angle from point 3.
                                ClassLibrary_common.Class_sector temp_sector = new ClassLibrary_common.Class_sector();
                                temp_sector.CIRCULAR_CENTER = new Point(this.draw_graph.point_group[0].X, this.draw_graph.point_group[0].Y);
                                this.Label_draw_message.Text += temp_sector.return_deg(this.draw_graph.point_group[3]) + "° ";
                            }
                            
                            
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;

            }
            
        }

        /// <summary>
        /// With only the start point set, the start coordinates are appended to the current text,
        /// and each call in that state appends them again. This relies on the text being reset
        /// beforehand, for example by renew_draw_status with ruler. With both points set, the whole
        /// text is replaced. In any other state it is left unchanged.
        /// </summary>
        public void renew_ruler_message(ClassLibrary_DRAWING.Class_ruler ruler)
        {
            if (ruler.START_POINT_STATUS == true && ruler.FINAL_POINT_STATUS == false)
            {
                this.Label_draw_message.Text += "起点：" + ruler.START_POINT.X.ToString() + "," + ruler.START_POINT.Y.ToString();
            }
            if (ruler.START_POINT_STATUS == true && ruler.FINAL_POINT_STATUS == true)
            {
                this.Label_draw_message.Text = "图形信息：标尺:起点：" + ruler.START_POINT.X.ToString() + "," + ruler.START_POINT.Y.ToString()
                    + "终点：" + ruler.FINAL_POINT.X.ToString() + "," + ruler.FINAL_POINT.Y.ToString();
            }
        }

        /// <summary>
        /// Releases the panel and all six labels. init and the renew methods reuse these same
        /// controls, so the bar cannot be shown again afterwards.
        /// </summary>
        public void Dispose()
        {
            this.panel_statusStrip.Dispose();
            this.Label_com.Dispose();
            this.Label_log.Dispose();
            this.Label_current_bank.Dispose();
            this.Label_current_region.Dispose();
            this.Label_location.Dispose();
            this.Label_draw_message.Dispose(); ;
        }

        /// <summary>
        /// 转到设置页，变换提示语
        /// </summary>
        public void switch_to_page_config()
        {
            // Hides the four region-page labels and clears the flag. Invalidate forces a repaint
            // so the three region-only separators disappear.
            this.Label_current_bank.Hide();
            this.Label_current_region.Hide();
            this.Label_location.Hide();
            this.Label_draw_message.Hide();

            this.flag_in_page_region = false;
            this.panel_statusStrip.Invalidate();
        }

        /// <summary>
        /// Makes the same changes as switch_to_page_config, so this page shows only the COM and
        /// login columns.
        /// </summary>
        public void switch_to_page_safe()
        {
            this.Label_current_bank.Hide();
            this.Label_current_region.Hide();
            this.Label_location.Hide();
            this.Label_draw_message.Hide();

            this.flag_in_page_region = false;

            this.panel_statusStrip.Invalidate();
        }

        /// <summary>
        /// Makes the same changes as switch_to_page_config.
        /// </summary>
        public void switch_to_page_bank()
        {
            this.Label_current_bank.Hide();
            this.Label_current_region.Hide();
            this.Label_location.Hide();
            this.Label_draw_message.Hide();

            this.flag_in_page_region = false;

            this.panel_statusStrip.Invalidate();
        }

        /// <summary>
        /// Shows the four region-page labels and sets the flag. Invalidate makes Paint draw the
        /// three extra separators between them.
        /// </summary>
        public void switch_to_page_region()
        {
            this.Label_current_bank.Show();
            this.Label_current_region.Show();
            this.Label_location.Show();
            this.Label_draw_message.Show();

            this.flag_in_page_region = true;

            this.panel_statusStrip.Invalidate();
        }

        

        /// <summary>
        /// Makes the same changes as switch_to_page_config.
        /// </summary>
        public void switch_to_page_unsafe()
        {
            this.Label_current_bank.Hide();
            this.Label_current_region.Hide();
            this.Label_location.Hide();
            this.Label_draw_message.Hide();

            this.flag_in_page_region = false;

            this.panel_statusStrip.Invalidate();
        }


        /// <summary>
        /// Updates the bank and region labels. A bank of -1 shows none, and any other number is
        /// shown as it is. A region of -1, 0, 1 or 2 maps to none, the protected region, warning
        /// region 1 or warning region 2. Any other region value leaves the previous text.
        /// </summary>
        public void renew_current_bank_region(int current_bank_num_in, int current_region_num_in)
        {
            if (current_bank_num_in == -1)
            {
                this.Label_current_bank.Text = "编辑区域组:无";
            }
            else
            {
                this.Label_current_bank.Text = "编辑区域组:" + current_bank_num_in.ToString();
            }

            if (current_region_num_in == -1)
            {
                this.Label_current_region.Text = "编辑区域:无";
            }
            if (current_region_num_in == 0)
            {
                this.Label_current_region.Text = "编辑区域:保护区域";
            }
            if (current_region_num_in == 1)
            {
                this.Label_current_region.Text = "编辑区域:警戒区域1";
            }
            if (current_region_num_in == 2)
            {
                this.Label_current_region.Text = "编辑区域:警戒区域2";
            }
        }
    }
}
