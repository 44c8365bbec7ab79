/*
 * Holds fixed option lists and limits for configuring device parameters, filled by field
 * initializers and the constructor and read through get-only properties. The array getters return
 * the arrays themselves, not copies, so a caller that writes an element changes the value every
 * other reader sees. Nothing inside this class changes a value after construction.
 */
namespace ClassLibrary_parameter
{
    public class Class_parameter
    {
        public Class_parameter()
        {
            // Ten allowed values, 1 through 10.
            this.all_scan_time = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };          //字符时发送时间间隔的可选值  above standard
            // Five object sizes, and each of the six distance tables below also has five entries.
            this.min_check_object = new int[] { 30, 40, 50, 70, 150 };                     // 最小检测物体 类型的可选值                   above standard
            // Only the two bounds, 2 and 60, are stored here, not a list of choices.
            this.reset_time_min = 2;                                                            //重启等待时间
            this.reset_time_max = 60;                                                            //重启等待时间
            // The metre and millimetre tables hold the same distances in two units, e.g. 1.8f here
            // and 1800 below, and the last two entries are both 4.2 m.
            this.safe_min_check_distance_m = new float[] { 1.8f, 2.4f, 3f, 4.2f, 4.2f };  // 安全功能的扫描距离                    above standard
            this.safe_min_check_distance_mm = new int[] { 1800, 2400, 3000, 4200, 4200 }; // 安全功能的扫描距离                    above standard
            // The _min table starts out equal to the mm table value for value, but it is a
            // separate array, so writing one does not change the other.
            this.safe_min_check_distance_mm_min = new int[] { 1800, 2400, 3000, 4200, 4200 };// 安全功能的扫描距离  
            // The warning distances follow the same pattern, with 4.5f matching 4500 mm and 10 m
            // appearing twice at the end.
            this.warn_min_check_distance_m = new float[] { 4.5f, 6f, 7.5f, 10f, 10f };        // 非安全全功能的扫描距离 检测物体类型不能大于30mm   above standard
            this.warn_min_check_distance_mm = new int[] { 4500, 6000, 7500, 10000, 10000 };         // 非安全全功能的扫描距离 检测物体类型不能大于30mm   above standard
            this.warn_min_check_distance_mm_min = new int[] { 4500, 6000, 7500, 10000, 10000 };
            // Ten display strings, where index 0 is the "not used" choice and the rest name output
            // functions.
            this.all_aux_fun = new string[]
            { "不使用",
              "OSSD状态输出",
              "保护区域检测输出",
              "警戒区域检测输出",
              "区域组输入错误，复位等待",
              "区域组输入等待",
              "联锁解除等待输出",
              "启动延时输出",
              "错误输出",
              "警告输出" 
            };//辅助功能的可选值    above standard
            // Eight allowed bank switch times, in ascending order from 0.02 to 5.
            this.all_bank_switch_time = new float[] { 0.02f, 0.05f, 0.1f, 0.25f, 0.5f, 1, 2.5f, 5 };//"BANK切换时间"的允许值
            this.scan_range = 200;                     // 远点与设备的间距
            this.scan_range_y= 2952;                    //标线的垂直长度
        }

        public int Draw_Range { get { return this.draw_range; } }
        public int Length_Project_Name { get { return this.length_project_name; } }
        public int Length_User_Name { get { return this.length_user_name; } }
        public int Length_Note { get { return this.length_note; } }
        public int Length_Bank_Note { get { return this.length_bank_note; } }
        public int[] All_Scan_Time { get { return this.all_scan_time; } }
        public int Reset_Time_Min { get { return this.reset_time_min; } }                                                            //重启等待时间
        public int Reset_Time_Max { get { return this.reset_time_max; } }                                                            //重启等待时间
        public string[] All_Aux_Fun{ get { return this.all_aux_fun; } }
        public int[] Min_Check_Object { get { return this.min_check_object; } }                     // 最小检测物体 类型的可选值                   above standard
        public float[] Safe_Min_Check_Distance_M{ get { return this.safe_min_check_distance_m; } }  // 安全功能的扫描距离                    above standard
        public int[] Safe_Min_Check_Distance_MM{ get { return this.safe_min_check_distance_mm; } } // 安全功能的扫描距离                    above standard
        public int[] Safe_Min_Check_Distance_MM_Min { get { return this.safe_min_check_distance_mm_min; } }// 安全功能的扫描距离  
        public float[] Warn_Min_Check_Distance_M{ get { return this.warn_min_check_distance_m; } }        // 非安全全功能的扫描距离 检测物体类型不能大于30mm   above standard
        public int[] Warn_Min_Check_Distance_MM { get { return this.warn_min_check_distance_mm; } }         // 非安全全功能的扫描距离 检测物体类型不能大于30mm   above standard
        public int[] Warn_Min_Check_Distance_MM_Min { get { return this.warn_min_check_distance_mm_min; } }
        public float[] All_Bank_Switch_Time { get { return this.all_bank_switch_time; } }

        public int SCAN_RANGE { get { return this.scan_range; } }
        public int SCAN_RANGE_Y { get { return this.scan_range_y; } }
        
        
        /// <summary>
        /// Field initializers like these run before the constructor body, so these five values are
        /// set even though the constructor never assigns them.
        /// </summary>
        private int draw_range = 17000;
        private int[] all_scan_time;           //字符时发送时间间隔的可选值 
        private int length_project_name = 10;
        private int length_user_name = 20;
        private int length_note = 30;
        private int length_bank_note = 10;
        private int reset_time_min;            //重启等待时间
        private int reset_time_max;            //重启等待时间  

        private int[] min_check_object;         // 最小检测物体 类型的可选值   
        private string[] all_aux_fun;           //辅助功能的可选值
        private float[] safe_min_check_distance_m;   // 安全功能的扫描距离 
        private int[] safe_min_check_distance_mm;   // 安全功能的扫描距离 
        private int[] safe_min_check_distance_mm_min;// 安全功能的扫描距离
        private float[] warn_min_check_distance_m;        // 非安全全功能的扫描距离 
        private int[] warn_min_check_distance_mm;         // 非安全全功能的扫描距离 
        private int[] warn_min_check_distance_mm_min; 
        /// <summary>
        /// The constructor fills this with eight values, and it is exposed through
        /// All_Bank_Switch_Time.
        /// </summary>
        private float[] all_bank_switch_time;



        private int scan_range;                        // 远点距离
        /// <summary>
        /// The constructor sets this to 2952 alongside scan_range 200, and both are read-only
        /// through SCAN_RANGE and SCAN_RANGE_Y.
        /// </summary>
        private int scan_range_y;
    }
}
