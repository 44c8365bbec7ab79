/*
 * Draws a ruled table with GDI+ and writes text into its cells by 1-based row and column. Each row
 * is font.Height + row_space pixels tall, and the columns split width equally by integer division.
 * draw_form paints the grid and the shading of the first two rows, so it must run before draw_cell
 * or the fills would cover the text.
 */
using System.Drawing;
namespace ClassLibrary_Print
{
   public class Class_form
    {
        public Class_form(Point position_in, int width_in, int row_space_in, Font font_in, int row_num_in, int column_num_in)
        {
            position = position_in;
            width = width_in;
            row_space = row_space_in;
            font = font_in;
            row_num = row_num_in;
            column_num = column_num_in;
            second_row_color = Color.FromArgb(150, 180,180, 180);  
            second_row_brush =new SolidBrush( second_row_color);
        }
        public Point POSITION { get { return position; } set { position = value; } }
        public int WIDTH { get { return width; } set { width = value; } }
        /// <summary>
        /// For example, font.Height 12 and row_space 8 give a 20-pixel row pitch, so 5 rows make
        /// HEIGHT 100.
        /// </summary>
        public int HEIGHT { get { return row_num * (row_space + font.Height); } }
        public int ROW_SPACE { get { return row_space; } set { row_space = value; } }
        public Font FONT { get { return font; } set { font = value; } }
        public int ROW_NUM { get { return row_num; } set { row_num = value; } }
        public int COLUMN_NUM { get { return column_num; } set { column_num = value; } }
        public void draw_form(Graphics g)
        {
            int i;
            // row_num + 1 horizontal lines frame row_num rows, including the top and bottom edges.
            for (i = 0; i < row_num +1; i++)
            {
                g.DrawLine(Pens.Black, new Point(position.X, position.Y + i * ( font.Height + row_space)), new Point(position.X + width, position.Y + i * (font.Height + row_space)));
            }

            for (i = 0; i < column_num+1; i++)
            {
                // width / column_num truncates, so width 500 with 3 columns gives a 166-pixel
                // pitch and a last line at X + 498. column_num 0 throws DivideByZeroException.
                g.DrawLine(Pens.Black, new Point(position.X + i * (width / column_num), position.Y), new Point(position.X + i * (width / column_num), position.Y + row_num * ( row_space + font.Height)));
            }
            // The fills run after the lines, so they paint over the grid inside the first two
            // rows, and text in the black first row needs a light brush in draw_cell.
            g.FillRectangle(Brushes.Black , new Rectangle (position.X, position.Y, width , row_space + font.Height ));   //画第一行的底色
            g.FillRectangle(second_row_brush, new Rectangle(position.X, position.Y +  font.Height + row_space , width , row_space + font.Height));  //画第二行的底色
        }

          public void draw_cell(Graphics g, int row_in, int column_in, string s_in, Brush b)
          {
              // Text sits row_space / 2 below the row's top line, so row 2, column 3 lands at X +
              // 2 * (width / column_num), Y + row_space / 2 + one row pitch.
              g.DrawString(s_in, font, b, position.X + (column_in - 1) * (width / column_num), position.Y + row_space / 2 + (row_in - 1) * (row_space + font.Height));
          }
        private Point position;
        private int width;
        private int height;
        private int row_space;
        private Font font;
        private int row_num;
        private int column_num;
        private Color second_row_color;
        private SolidBrush second_row_brush;

    }
}
