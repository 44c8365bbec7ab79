/*
 * Stores one minimum detectable target: its diameter plus three matching contamination distances,
 * one in metres and two in millimetres (normal and small), set only through a constructor and read
 * through getters.
 */
namespace ClassLibrary_common
{
    public class Class_MinCheckObject
    {
        /// <summary>
        /// 目标的直径
        /// </summary>
        private int diameter;
        /// <summary>
        /// 目标对应的污染区域(M)
        /// </summary>
        private float Distance_m;
        /// <summary>
        /// 目标对应的污染区域(MM_Normal)
        /// </summary>
        private int Distance_mm;
        /// <summary>
        /// Millimetre distance for the small case, taken from the constructor's fourth argument.
        /// </summary>
        private int Distance_mm_small;
 
        public Class_MinCheckObject(int d_in, float Distance_m_in, int Distance_mm_in, int Distance_mm_small_in)
        {
            this.diameter = d_in;

            this.Distance_m = Distance_m_in;
            this.Distance_mm = Distance_mm_in;
            this.Distance_mm_small = Distance_mm_small_in;

        }

        /// <summary>
        /// The parameterless form gives a target with diameter 0 and all three distances 0.
        /// </summary>
        public Class_MinCheckObject()
        {
            this.diameter = 0;
            this.Distance_m = 0;

            this.Distance_mm = 0;
            this.Distance_mm_small = 0;
        }

        public int DIAMETER
        {
            get { return this.diameter; }
        }

        public float DISTANCE_M
        {
            get { return this.Distance_m; }
        }

        public int DISTANCE_MM
        {
            get { return this.Distance_mm; }
        }

        public int DISTANCE_MM_SMALL
        {
            get { return this.Distance_mm_small; }
        }
    }
}
