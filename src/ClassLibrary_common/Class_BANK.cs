/*
 * Holds one signal light's settings: its number, an incoming warning number, an in-use flag, three
 * switch outputs (each with an enable flag and a switch point count) and three regions (protect,
 * first warning and second warning) built for the same number. Light 0, the self-scrolling light,
 * starts in use with every switch count set to 1. Every other number starts not in use with counts
 * of 0. get_bank_status reads the state of the three regions, and copy_all_region_data moves
 * region contents from one light to another.
 */
namespace ClassLibrary_common
{
    /// <summary>
    /// 本信号灯的类对象定义，根据自滚信号灯还是底座信号灯来区分使用
    /// </summary>
    public class Class_BANK
    {
        /// <summary>
        /// 本信号灯的编号
        /// </summary>
        private int num;
        /// <summary>
        /// 传入的警戒编号
        /// </summary>
        private int warn_num;
        /// <summary>
        /// 本信号灯的名称,--->后台输入
        /// <remarks>目前取消</remarks>
        /// </summary>
        private string note;
        /// <summary>
        /// 名称的最大长度
        /// <remarks>目前取消</remarks>
        /// </summary>
        private int note_length_max;
        /// <summary>
        /// 本信号灯是否有效
        /// </summary>
        private bool use_flag;
        /// <summary>
        /// 开关量1的有效控制
        /// </summary>
        private bool switch_enable_1;
        /// <summary>
        /// 开关量1的切换点数
        /// </summary>
        private int switch_num_1;
        /// <summary>
        /// 开关量2的有效控制
        /// </summary>
        private bool switch_enable_2;
        /// <summary>
        /// 开关量2的切换点数
        /// </summary>
        private int switch_num_2;
        /// <summary>
        /// 开关量3的有效控制
        /// </summary>
        private bool switch_enable_3;
        /// <summary>
        /// 开关量3的切换点数
        /// </summary>
        private int switch_num_3;
        /// <summary>
        /// 内置的保护区域属性
        /// </summary>
        public Class_REGION protect_region;
        /// <summary>
        /// 内置的一级警戒区域属性
        /// </summary>
        public Class_REGION warn1_region;
        /// <summary>
        /// 内置的二级警戒区域属性
        /// </summary>
        public Class_REGION warn2_region;

        public Class_BANK(int bank_num, int warn_num_in)
        {
            this.warn_num = warn_num_in;
            this.num = bank_num;
            // All three switches start disabled whatever the number; only the in-use flag and the
            // switch counts below depend on it.
            this.switch_enable_1 = false;
            this.switch_num_1 = 0;
            this.switch_enable_2 = false;
            this.switch_num_2 = 0;
            this.switch_enable_3 = false;
            this.switch_num_3 = 0;

            //自滚信号灯
            if (this.num == 0)
            {
                // Only light 0 starts in use: new Class_BANK(0, w) has USE_FLAG true, while new
                // Class_BANK(3, w) has it false.
                this.use_flag = true;
            }
            else
            {
                this.use_flag = false;
            }

            if(this.num == 0)     //自滚信号灯才进行赋值，(不是自滚信号灯赋值无效)
            {
                // Light 0 starts with a count of 1 on each switch, and any other number keeps 0.
                this.switch_num_1 = 1;
                this.switch_num_2 = 1;
                this.switch_num_3 = 1;
            }
            else
            {
                this.switch_num_1 = 0;
                this.switch_num_2 = 0;
                this.switch_num_3 = 0;
            }

            // Each region gets the constructor's bank_num and its own region_type, so the light
            // starts with three separate region objects, one per type.
            this.protect_region = new Class_REGION(bank_num, region_type.protect);
            this.warn1_region = new Class_REGION(bank_num, region_type.warn1);
            this.warn2_region = new Class_REGION(bank_num, region_type.warn2);

            this.note = "";
            this.note_length_max = 10;
        }

        public int NUM
        {
            get { return this.num; }
            // Setting NUM only stores the number; USE_FLAG, the switch counts and the regions keep
            // the values derived from the constructor's number.
            set { this.num = value; } 
        }
        public int WARN_NUM
        {
            // There is no setter, so the warning number stays as the constructor set it.
            get { return this.warn_num; }
        }
        public string NOTE
        {
            get { return this.note; }
            set { this.note = value; }
        }
        /// <remarks>目前取消</remarks>
        int NOTE_LENGTH_MAX
        {
            get { return this.note_length_max; }
        }
        public bool USE_FLAG
        {
            get { return this.use_flag; }
            set { this.use_flag = value; }
        }

        public bool get_bank_status()
        {
            // Returns true as soon as any one of the three regions has a status other than
            // region_null, and false only when all three are region_null.
            if (this.protect_region.STATUS != region_status.region_null || this.warn1_region.STATUS != region_status.region_null || this.warn2_region.STATUS != region_status.region_null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool SWITCH_ENABLE_1
        {
            get { return this.switch_enable_1; }
            set { this.switch_enable_1 = value; }
        }
        public int SWITCH_NUM_1
        {
            get { return this.switch_num_1; }
            set { this.switch_num_1 = value; }
        }
        public bool SWITCH_ENABLE_2
        {
            get { return this.switch_enable_2; }
            set { this.switch_enable_2 = value; }
        }
        public int SWITCH_NUM_2
        {
            get { return this.switch_num_2; }
            set { this.switch_num_2 = value; }
        }
        public bool SWITCH_ENABLE_3
        {
            get { return this.switch_enable_3; }
            set { this.switch_enable_3 = value; }
        }
        public int SWITCH_NUM_3
        {
            get { return this.switch_num_3; }
            set { this.switch_num_3 = value; }
        }

        /// <summary>
        /// 把传入编队的所有区域数据复制到本编队
        /// </summary>
        /// <param name="bank_in"></param>
        public void copy_all_region_data(Class_BANK bank_in)
        {
            // Copies into the region objects this light already holds rather than replacing them,
            // so references to its protect_region and warning regions stay valid; a null bank_in
            // throws NullReferenceException on the first line.
            this.protect_region.copy_region(bank_in.protect_region);
            this.warn1_region.copy_region(bank_in.warn1_region);
            this.warn2_region.copy_region(bank_in.warn2_region);
        }
    }
}
