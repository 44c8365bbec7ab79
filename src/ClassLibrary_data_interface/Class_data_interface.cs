/*
 * Holds one project's whole configuration as plain serializable fields, sized for 16 banks of 541
 * samples each. Value-type arrays start filled with zeros and false, but a string array starts
 * with null entries, so the constructor only has to fill the bank notes.
 */
using System;

namespace ClassLibrary_data_interface
{
    /// <summary>
    /// 数据接口: 一个工程的全部配置, 用于保存文件, 打印和与设备通讯.
    /// Public fields, not properties: the project file is written by BinaryFormatter, which stores
    /// the field names. A fresh object has every array at full size and every string "".
    /// </summary>
    [Serializable]
    public class Class_data_interface
    {
        // 版本
        public int version_year;
        public int version_main;
        public int version_minor;
        public int version_edit;

        public int type;                    // 型号: bank数量 1/4/8/16
        public int protect_check_object;    // 保护区域最小检测物体代码
        public int warn_check_object;       // 警戒区域最小检测物体代码
        public int aux1;
        public int aux2;
        public int aux3;
        public int display_light;
        public int scan_time;
        public int reset_mode;
        public int reset_delay_flag;
        public int reset_time;
        public int edm_flag;
        public int send_light_flag;
        public int stop_send_light_num;
        public int max_bank_num;
        public int use_bank_num;
        public int bank_switch_time;

        public string document_name = "";
        public string user_name = "";
        public string note = "";
        public string[] bank_note = new string[16];

        /// <summary>
        /// Each of these arrays has one entry per bank, 16 in all, matching the first dimension of
        /// the region arrays below.
        /// </summary>
        public bool[] bank_switch_enable_1 = new bool[16];
        public bool[] bank_switch_enable_2 = new bool[16];
        public bool[] bank_switch_enable_3 = new bool[16];
        public int[] bank_switch_num_1 = new int[16];
        public int[] bank_switch_num_2 = new int[16];
        public int[] bank_switch_num_3 = new int[16];

        // 区域状态
        public int[] bank_protect_region_status = new int[16];
        public int[] bank_warn1_region_status = new int[16];
        public int[] bank_warn2_region_status = new int[16];

        // 区域数据 [bank, 采样点] mm, 及各点状态
        public int[,] bank_protect_region_data = new int[16, 541];
        public int[,] bank_warn1_region_data = new int[16, 541];
        public int[,] bank_warn2_region_data = new int[16, 541];
        public int[,] bank_protect_region_data_status = new int[16, 541];
        public int[,] bank_warn1_region_data_status = new int[16, 541];
        public int[,] bank_warn2_region_data_status = new int[16, 541];

        public Class_data_interface()
        {
            // Bounded by bank_note.Length rather than 16, so if the array is resized every entry
            // still gets filled.
            for (int i = 0; i < bank_note.Length; i++)
            {
                bank_note[i] = "";
            }
        }
    }
}
