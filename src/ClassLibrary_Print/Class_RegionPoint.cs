/*
 * Holds one measurement point in two forms: an index-derived angle with a distance rounded to
 * tens, and integer x, y coordinates. It also carries edit and selection flags. Setting R rounds
 * the value and recomputes x and y from the stored angle. Setting N only recomputes the angle, so
 * N must be set before R for the coordinates to match. The DEG, X and Y setters store raw values
 * without touching the other fields.
 */
using System;

namespace ClassLibrary_Print
{
    /// <summary>  /// 測定ポイントから見た検知エリアの定義する各ポイント  /// </summary>    
    class Class_RegionPoint
    {
        // 各測定ポイントのプライベート変数  
        // ポイント番号   
        int n;
        // 角度の度数法表記  
        double deg;
        // 距離（原点からポイントまで）  
        int r;
        // 座標  
        int x;
        int y;

        // 編集中フラグ（true:編集中 false:編集中でない）
        bool edit_flag;

        // 選択中フラグ（true:選択中 false:選択中でない）
        bool select_flag;

        // コンストラクタ  
        public Class_RegionPoint(int n_in, int r_in)
        {
            // ポイント番号
            n = n_in;

            // 距離  
            if (r_in - r_in / 10 * 10 >= 5)
            {
                // Rounds to the nearest ten with halves up: 47 leaves remainder 7 and becomes 50,
                // and 44 becomes 40. A negative value gives a negative remainder, so -47 becomes
                // -40.
                r = (r_in / 10) * 10 + 10;
            }
            else
            {
                r = (r_in / 10) * 10;
            }

            // 角度を定義  
            if (n <= 450)
            {
                // Each index step lowers the angle by 0.5 degrees: n 0 gives 225, n 450 gives 0,
                // and n 451 wraps to 359.5.
                deg = 225.0 - n * 0.5;
            }
            else
            {
                deg = 360.0 - (n - 450) * 0.5;
            }

            // 単位ベクトルと距離から座標を定義  
            x = (int)(r * Math.Cos(deg * Math.PI / 180));
            // The cast truncates toward zero, so r 100 at 225 degrees gives x and y of -70 rather
            // than -71.
            y = (int)(r * Math.Sin(deg * Math.PI / 180));

            // 編集中なし。
            edit_flag = false;

            // 選択中なし。
            select_flag = false;
        }

        // プロパティ  
        // 測定ポイント変数には読み込みと変更は法変ながら、外部から行えるようにする  
        // 読み込みのみの場合はGet文のみ、変更のみはSet文のみ、読み込みと変更はGet文とSet文の両方  
        public int N
        { // 測定ポイント  
            get { return this.n; }
            set
            {
                // Only the angle follows the new index; x and y keep their old values until R is
                // set again.
                this.n = value;
                // 角度を定義  
                if (n <= 450)
                {
                    deg = 225.0 - n * 0.5;
                }
                else
                {
                    deg = 360.0 - (n - 450) * 0.5;
                }
            }
        }

        // プロパティ  
        // 角度変数  
        public double DEG
        { // 角度表記  
            get { return this.deg; }
            set
            {
                this.deg = value;
            }
        }

        // プロパティ  
        // 距離およびその座標変数  
        public int R
        { // 距離  
            get
            {
                return this.r;
            }
            set
            {
                // Same rounding as the constructor, applied before the coordinates are rebuilt.
                if (value - value / 10 * 10 >= 5)
                {
                    this.r = (value / 10) * 10 + 10;
                }
                else
                {
                    this.r = (value / 10) * 10;
                }

                // 角度情報と距離情報から座標を更新
                this.x = (int)(this.r * Math.Cos(this.deg * Math.PI / 180));
                this.y = (int)(this.r * Math.Sin(this.deg * Math.PI / 180));

                // 距離情報値が０であれば編集中を解除
                if (r == 0) { 
                    // A zero distance ends editing; nothing here sets the flag back to true.
                    edit_flag = false;
                }

            }
        }
        public int X
        { // xの座標  
            get
            {
                return this.x;
            }
            set
            {
                // Stored as given, without updating R or DEG.
                this.x = value;
            }
        }
        public int Y
        { // yの座標  
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        // プロパティ  
        // 編集中フラグ  
        public bool EDIT_FLAG
        {
            get
            {
                return this.edit_flag;
            }
            set
            {
                this.edit_flag = value;
            }
        }

        // プロパティ  
        // 選択中フラグ  
        public bool SELECT_FLAG
        {
            get
            {
                return this.select_flag;
            }
            set
            {
                this.select_flag = value;
            }
        }



    }
}
