/*
 * Holds the Graphics object and view settings shared by the coverage drawers: origin shift, scale
 * SF and rotation. Each drawer calls transform before painting so it can work in plane units.
 * cal_draw_xy maps a screen pixel back into those units, stores X, Y, R and DEG, and raises
 * ChangeLocation. g must be assigned from outside before transform is called, and shift_move_start
 * and shift_move move the origin during a drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary_common;

namespace ClassLibrary_DRAWING
{
    class Class_draw_plane
    {
        //----------------------------------------------------------

        public class ChangeLocation_EventArgs : EventArgs
        {
            int x;
            int y;
            int r;
            double deg;
            /// <summary>
            /// Values are fixed at construction; the properties only read them.
            /// </summary>
            public ChangeLocation_EventArgs(int x_in, int y_in, int r_in, double deg_in)
            {
                x = x_in;
                y = y_in;
                r = r_in;
                deg = deg_in;
            }
            public int X
            {
                get
                {
                    return x;
                }
            }
            public int Y
            {
                get
                {
                    return y;
                }
            }
            public int R
            {
                get
                {
                    return r;
                }
            }
            public double DEG
            {
                get
                {
                    return deg;
                }
            }
        }

        public event EventHandler<ChangeLocation_EventArgs> ChangeLocation;
        public void OnChangeLocation(ChangeLocation_EventArgs e)
        {
            // Copying to a local means a handler removed on another thread between the null check
            // and the call cannot leave a null delegate.
            var handler = ChangeLocation;
            if (handler != null)
                handler(this, e);
        }

        //--------------------------------
        double deg;
        int r;

        int real_x;//mm
        int real_y;//mm
        //-----------class application here

        public Graphics g;//先在程式中宣告一個Graphics物件(全部Class共用)

        int draw_range_radius;

        public Class_SF SF;

        int origin_shift_x;
        int origin_shift_y;

        int rotate_deg;//順時針旋轉角度


        public Class_draw_plane(int draw_range_radius_in, int sfxs_IN, int origin_shift_x_in, int origin_shift_y_in, int rotate_deg_in)
        {
            SF = new Class_SF(sfxs_IN);

            origin_shift_x = origin_shift_x_in;
            origin_shift_y = origin_shift_y_in;

            rotate_deg = rotate_deg_in;

            draw_range_radius = draw_range_radius_in;
        }

        /// <summary>
        /// Releases SF and g; this object takes ownership of g once g is assigned.
        /// </summary>
        public void Dispose()
        {
            SF.Dispose();

            if (g != null)
            {
                g.Dispose();
            }
        }

        /// <summary>
        /// GDI+ prepends each call, so points go through them in reverse order: rotate, scale by
        /// SF.value, negate y, then shift to the origin. Example with SF.value 0.5, shift (400,
        /// 300), rotation 0: (100, 100) → (50, 50) → (50, -50) → (450, 250).
        /// </summary>
        public void transform()
        {
            // Resetting first stops repeated calls from each drawer from stacking transforms.
            g.ResetTransform();
            g.TranslateTransform(origin_shift_x, origin_shift_y);//座標轉置(原點)
            g.ScaleTransform(1, -1);//x,y反轉
            g.ScaleTransform(SF.value, SF.value);//座標縮放  
            g.RotateTransform(rotate_deg);//順時針旋轉
        }

        public int DRAW_RANGE_RADIUS
        {
            set
            {
                draw_range_radius = value;
            }
            get
            {
                return draw_range_radius;
            }
        }

        //origin_shift_x
        public int ORIGIN_SHIFT_X
        {
            set
            {
                origin_shift_x = value;
            }
            get
            {
                return origin_shift_x;
            }
        }

        //origin_shift_y
        public int ORIGIN_SHIFT_Y
        {
            set
            {
                origin_shift_y = value;
            }
            get
            {
                return origin_shift_y;
            }
        }

        //rotate_deg
        public int ROTATE_DEG
        {
            set
            {
                rotate_deg = value;
            }
            get
            {
                return rotate_deg;
            }
        }

        //X
        public int REAL_X
        {
            set
            {
                real_x = value;
            }
            get
            {
                return real_x;
            }
        }

        //Y
        public int REAL_Y
        {
            set
            {
                real_y = value;
            }
            get
            {
                return real_y;
            }
        }

        public void cal_draw_xy(int x_in, int y_in)
        {
            // Reverses transform without rotation: pixel (450, 250) with the values above gives
            // (100, 100). The casts truncate toward zero.
            real_x = (int)((x_in- origin_shift_x) / SF.value);
            real_y = (int)((origin_shift_y - y_in) / SF.value);

            // R is the distance from the origin, truncated to an integer.
            R = (int)Math.Sqrt(real_x * real_x + real_y * real_y);
            DEG = Class_CAL.cal_deg(real_x, real_y);

            // Rotation compensation: subtract rotate_deg from the screen angle, add 360 once if
            // the result is negative, then rebuild x and y from the unrounded radius R1. Example:
            // DEG 30, rotate_deg 45 → -15 → 345. R keeps the value computed above because turning
            // does not change the distance.
            if (rotate_deg != 0)//順時針旋轉 之角度補償
            { 
                double x1;
                double y1;
                double R1;
                double DEG1;
                        
                x1 = (x_in - origin_shift_x) / SF.value;
                y1 = (origin_shift_y - y_in) / SF.value;

                R1 = Math.Sqrt(x1 * x1 + y1 * y1);

                //機器原點旋轉角度
                DEG1 = DEG - rotate_deg;
                if (DEG1 < 0)
                {
                    DEG1 = (360 + DEG1);
                }

                x1 = R1*Math.Cos((DEG1 * Math.PI / 180));
                y1 = R1*Math.Sin((DEG1 * Math.PI / 180));

                real_x = (int)x1;
                real_y = (int)y1;

                // DEG is recomputed from the truncated coordinates so that it matches the X and Y
                // sent in the event.
                DEG = Class_CAL.cal_deg(real_x, real_y);
            }

            ChangeLocation_EventArgs e = new ChangeLocation_EventArgs(real_x, real_y, R, DEG);
            OnChangeLocation(e);

        }

        
        int old_shift_x;
        int old_shift_y;

        /// <summary>
        /// Must be called at the start of each drag, because shift_move offsets from the values
        /// saved here.
        /// </summary>
        public void shift_move_start()
        {
            old_shift_x = origin_shift_x;
            old_shift_y = origin_shift_y;
        }

        /// <summary>
        /// Offsets are totals from the drag start, not steps: start (400, 300), move (10, -5) gives
        /// (410, 295), then move (20, 0) gives (420, 300).
        /// </summary>
        public void shift_move(int x_move_value, int y_move_value)
        {
            origin_shift_x = old_shift_x + x_move_value;
            origin_shift_y = old_shift_y + y_move_value;
        }

        public double DEG
        {
            set
            {
                deg = value;
            }
            get
            {
                return deg;
            }
        }

        public int R
        {
            set
            {
                r = value;
            }
            get
            {
                return r;
            }
        }
    }
}
