/*
 * Draws the same kind of ruled table as Class_form, but places columns by a fixed 100-pixel
 * width_first_column rather than an equal split. draw_form rules the rows first, then column lines
 * at 100-pixel steps, then one extra line at twice width / column_num. Last it shades the first
 * two rows. draw_cell positions text on the same 100-pixel steps, so it should follow draw_form or
 * the fills cover the text.
 */
using System.Drawing;
namespace ClassLibrary_Print
{
    class Class_form_set
    {
        public Class_form_set(Point position_in, int width_in, int row_space_in, Font font_in, int row_num_in, int column_num_in)
        {
            position = position_in;
            width = width_in;
            row_space = row_space_in;
            font = font_in;
            row_num = row_num_in;
            column_num = column_num_in;
            second_row_color = Color.FromArgb(150, 180, 180, 180);
            second_row_brush = new SolidBrush(second_row_color);
            // This fixed pitch sets both the column lines and the x position of every cell's text,
            // and no property exposes it.
            width_first_column = 100;
        }
        public Point POSITION { get { return position; } set { position = value; } }
        public int WIDTH { get { return width; } set { width = value; } }
        public int HEIGHT { get { return row_num * (row_space + font.Height); } }
        public int ROW_SPACE { get { return row_space; } set { row_space = value; } }
        public Font FONT { get { return font; } set { font = value; } }
        public int ROW_NUM { get { return row_num; } set { row_num = value; } }
        public int COLUMN_NUM { get { return column_num; } set { column_num = value; } }
        public void draw_form(Graphics g)
        {
            int i;
            for (i = 0; i < row_num + 1; i++)
            {
                g.DrawLine(Pens.Black, new Point(position.X, position.Y + i * (font.Height + row_space)), new Point(position.X + width, position.Y + i * (font.Height + row_space)));
            }

            // Only column_num lines are drawn, at X + 0, 100, 200 and so on, so with 3 columns
            // they fall at X, X + 100 and X + 200 whatever the width.
            for (i = 0; i < column_num; i++)
            {
                g.DrawLine(Pens.Black, new Point(position.X + i * width_first_column, position.Y), new Point(position.X + i * width_first_column, position.Y + row_num * (row_space + font.Height)));
            }

            // This line ignores width_first_column, so with width 600 and 3 columns it is drawn at
            // X + 400. column_num 0 throws DivideByZeroException.
            g.DrawLine(Pens.Black, new Point(position.X + 2 * (width / column_num), position.Y), new Point(position.X + 2 * (width / column_num), position.Y + row_num * (row_space + font.Height)));
            g.FillRectangle(Brushes.Black, new Rectangle(position.X, position.Y, width, row_space + font.Height));                               //画第一行的底色
            g.FillRectangle(second_row_brush, new Rectangle(position.X, position.Y + font.Height + row_space, width, row_space + font.Height)); //画第二行的底色
        }
        public void draw_cell(Graphics g, int row_in, int column_in, string s_in, Brush b)
        {
            // Column 3 text starts at X + 200 regardless of width, while the y position matches
            // Class_form.draw_cell.
            g.DrawString(s_in, font, b, position.X + (column_in - 1) * width_first_column, position.Y + row_space / 2 + (row_in - 1) * (row_space + font.Height));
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
        private int width_first_column;

    }
}
