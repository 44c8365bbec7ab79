/*
 * Describes one boundary node by its index and radius. The index becomes an angle at half-degree
 * steps, and the radius, rounded to tens, becomes integer X and Y offsets. X and Y are recomputed
 * from the radius and angle only when R is set. Setting N changes only the angle, so R must be set
 * after N for X and Y to follow the new angle. X, Y and DEG can also be overwritten directly.
 */
using System;

namespace ClassLibrary_common
{
    /// <summary>
    /// 边界线上的节点类对象定义
    /// 包括从外部传入的节点编号(0-899个节点)
    /// 同一点的距离也可能是不一样的，所以需要要角度和距离
    /// 角度和距离成为一种标记,便于修改
    /// </summary>
    public class Class_RegionPoint
    {
        /// <summary>
        /// 本节点的编号
        /// </summary>
        private int n;
        /// <summary>
        /// 本节点的半径(cm)
        /// </summary>
        private int r;

        /// <summary>
        /// 本节点的X轴偏移
        /// </summary>
        private int x;
        /// <summary>
        /// 本节点的Y轴偏移
        /// </summary>
        private int y;

        /// <summary>
        /// 本节点的自转角(度)
        /// </summary>
        private double deg;
        /// <summary>
        /// 本节点的"编辑中"属性
        /// </summary>
        private bool edit_flag;
        /// <summary>
        /// 本节点的"选中"属性
        /// </summary>
        private bool select_flag;

        public Class_RegionPoint(int n_in, int r_in)
        {
            this.n = n_in;

            // Rounds the radius to the nearest multiple of 10, with halves going up: 47 becomes 50
            // and 43 becomes 40. Integer division truncates toward zero, so -47 leaves a remainder
            // of -7 and becomes -40.
            if (r_in - (r_in / 10) * 10 >= 5)          //大于5就进10
            {
                this.r = ((r_in / 10) * 10) + 10;
            }
            else                                //小于5设为0
            {
                this.r = (r_in / 10) * 10;
            }

            // Indices up to 450 step down from 225° by 0.5° each (0 gives 225°, 450 gives 0°);
            // higher indices continue downward from 360° (451 gives 359.5°, 899 gives 135.5°).
            if (this.n <= 450)
            {
                this.deg = 225 - (0.5 * this.n);
            }
            else
            {
                this.deg = 360 - (0.5 * (this.n - 450));
            }

            // The int cast truncates toward zero: with r = 100 at 225°, cos and sin are both about
            // -0.7071, so X = -70 and Y = -70.
            this.x = (int)(this.r * Math.Cos(this.deg * Math.PI / 180.0));
            this.y = (int)(this.r * Math.Sin(this.deg * Math.PI / 180.0));
            this.edit_flag = false;
            this.select_flag = false;
        }

        public int N
        {
            get { return this.n; }
            set
            {
                // Uses the same index-to-angle rule as the constructor but leaves X and Y
                // unchanged until R is assigned again.
                this.n = value;
                if (this.n <= 450)
                {
                    this.deg = 225 - (0.5 * this.n);
                }
                else
                {
                    this.deg = 360 - (0.5 * (this.n - 450));
                }
            }
        }

        public double DEG
        {
            get { return this.deg; }
            set { this.deg = value; }
        }

        public int R
        {
            get { return this.r; }
            set
            {
                if (value - (value / 10) * 10 >= 5)  //大于5就进10
                {
                    this.r = ((value / 10) * 10) + 10;
                }
                else                                //小于5设为0
                {
                    this.r = (value / 10) * 10;
                }

                this.x = (int)(this.r * Math.Cos(this.deg * Math.PI / 180.0));
                this.y = (int)(this.r * Math.Sin(this.deg * Math.PI / 180.0));

                // Any value from -9 to 4 rounds to 0, and a zero radius also clears EDIT_FLAG
                // while SELECT_FLAG is left as it was.
                if (this.r == 0)
                {
                    this.edit_flag = false;
                }
            }
        }


        public int X 
        {
            get { return this.x; }
            // Writing X or Y directly does not touch R or DEG, and the next R assignment
            // overwrites both.
            set { this.x = value; } 
        }
        public int Y
        {
            get { return this.y; }
            set { this.y = value; }
        }

        public bool EDIT_FLAG
        {
            get { return this.edit_flag; }
            set { this.edit_flag = value; } 
        }
        public bool SELECT_FLAG
        {
            get { return this.select_flag; }
            set { this.select_flag = value; }
        }

    }
}
