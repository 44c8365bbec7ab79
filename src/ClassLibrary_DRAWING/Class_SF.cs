using System;
namespace ClassLibrary_DRAWING
{
    //缩放系数类
    public class Class_SF
    {
        private const int sfxs_min = 1;//最小档
        private const int sfxs_max = 20;//最大档
        private int sfxs;//缩放档位

        //构造函数
        public Class_SF(int sfxs_in)
        {
            SFXS = sfxs_in;
        }
        /// <summary>
        /// 缩放档位; 5 是整体显示. Values outside the range are clamped.
        /// </summary>
        public int SFXS
        {
            get { return sfxs; }
            set { sfxs = Math.Max(sfxs_min, Math.Min(sfxs_max, value)); }
        }
        /// <summary>
        /// 缩放系数, 每mm的像素数. Step 5 gives 0.03, about a 10 m field in 300 pixels, and each
        /// step zooms by 1.25.
        /// </summary>
        public float value
        {
            get { return (float)(0.03 * Math.Pow(1.25, sfxs - 5)); }
        }
        //放大一档
        public void ADD()
        {
            SFXS = sfxs + 1;
        }
        //缩小一档
        public void REDUCE()
        {
            SFXS = sfxs - 1;
        }
        // 没有需要释放的资源
        public void Dispose()
        {
        }
    }
}
