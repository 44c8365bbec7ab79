/*
 * Holds one laser scanner's full configuration: version numbers, project, user and note strings,
 * the model, the minimum detectable object sizes for the safety and warning regions, scan time,
 * reset behaviour, EDM, auxiliary outputs, display state, and a Class_Bank_Items collection of
 * region banks. One constructor builds defaults from a model value and sizes the bank collection
 * from it. The other rebuilds the whole state from a Class_data_interface record, and
 * ToDataInterface writes the same state into a new record, so these two must stay field-for-field
 * in step. Code-based setters look a value up by index, store both the value and its index, pass
 * the code to BankItems and then raise a change event. set_region_data overwrites one region of
 * one bank from raw arrays.
 */
using ClassLibrary_parameter;
using ClassLibrary_data_interface;
using System;

namespace ClassLibrary_common
{
    // 激光扫描雷达类
    public class Class_LASERSCAN
    {
        #region 字段
        // 项目名称
        private const int length_project_name = 10;
        // 用户名
        private const int length_user_name = 20;
        // 备注
        private const int length_note = 40;

        // 区域组
        public Class_Bank_Items BankItems;
        // 参数
        private Class_parameter my_parameter;
        #endregion

        #region 事件

        // 雷达安全最小物体尺寸修改时触发的事件
        public class protect_region_min_check_object_change_EventArgs : EventArgs
        {
            /// <summary>
            /// Set once by the constructor and exposed through a getter only, so a handler cannot
            /// change the code it receives.
            /// </summary>
            private int protect_region_min_check_object_code;

            /// <summary>
            /// 雷达安全最小物体尺寸修改时传入的参数
            /// </summary>
            /// <param name="protect_region_min_check_object_code_in">
            /// 安全最小物体代码
            /// </param>
            public protect_region_min_check_object_change_EventArgs(
                int protect_region_min_check_object_code_in)
            {
                protect_region_min_check_object_code =
                protect_region_min_check_object_code_in;
            }

            /// <summary>
            /// 安全最小物体代码
            /// </summary>
            public int PROTECT_REGION_MIN_CHECK_OBJECT_CODE
            {
                get { return (protect_region_min_check_object_code); }
            }
        }
        // 保存用来触发事件的委托对象
        private EventHandler<protect_region_min_check_object_change_EventArgs>
        protect_region_min_check_object_change_event_delegate_interface;
        // 声明事件
        public event
        EventHandler<protect_region_min_check_object_change_EventArgs>
        protect_region_min_check_object_change_event
        {
            // Explicit add and remove accessors store subscribers in the private delegate field
            // above. Delegate.Combine with a null field returns just the new handler, so the first
            // subscription needs no special case.
            add
            {
                // 将方法附加到委托以订阅事件的实现
                protect_region_min_check_object_change_event_delegate_interface =
                (EventHandler<protect_region_min_check_object_change_EventArgs>)
                Delegate.Combine(
                protect_region_min_check_object_change_event_delegate_interface,
                value);
            }

            remove
            {
                // Delegate.Remove returns null once the last handler is gone, which is why the
                // raiser below checks for null before calling.
                protect_region_min_check_object_change_event_delegate_interface =
                (EventHandler<protect_region_min_check_object_change_EventArgs>)
                Delegate.Remove(
                protect_region_min_check_object_change_event_delegate_interface,
                value);
            }
        }
        // 在这种情况下使用 OnEvent 作为引发事件的名称
        private void On_protect_region_min_check_object_change_event(
            protect_region_min_check_object_change_EventArgs e)
        {
            // The field is copied into a local before the null check, so a handler removed between
            // the check and the call cannot make this reference null at the moment of invocation.
            EventHandler<protect_region_min_check_object_change_EventArgs>
            protect_region_min_check_object_change_event_delegate_temp =
            this.protect_region_min_check_object_change_event_delegate_interface;

            // 验证是否附加了接收方，如果没有会导致空引用
            if (protect_region_min_check_object_change_event_delegate_temp != null)
            {
                // 使用引发此事件的实例作为 sender 引发事件
                protect_region_min_check_object_change_event_delegate_temp(
                this, e);
            }
        }




        // 雷达警告最小物体尺寸修改时触发的事件
        public class warn_region_min_check_object_change_EventArgs : EventArgs
        {
            /// <summary>
            /// Same pattern as the safety-region event arguments: the code is fixed at construction
            /// and read-only afterwards.
            /// </summary>
            private int warn_region_min_check_object_code;

            /// <summary>
            /// 雷达警告最小物体尺寸修改时传入的参数
            /// </summary>
            /// <param name="warn_region_min_check_object_code_in">
            /// 警告最小物体代码
            /// </param>
            public warn_region_min_check_object_change_EventArgs(
                int warn_region_min_check_object_code_in)
            {
                warn_region_min_check_object_code =
                warn_region_min_check_object_code_in;
            }

            /// <summary>
            /// 警告最小物体代码
            /// </summary>
            public int WARN_REGION_MIN_CHECK_OBJECT_CODE
            {
                get { return (warn_region_min_check_object_code); }
            }
        }
        // 保存用来触发事件的委托对象
        private EventHandler<warn_region_min_check_object_change_EventArgs>
        warn_region_min_check_object_change_event_delegate_interface;
        // 声明事件
        public event
        EventHandler<warn_region_min_check_object_change_EventArgs>
        warn_region_min_check_object_change_event
        {
            // Subscriptions are combined into the private warning delegate field, exactly as for
            // the safety-region event; the two events keep separate handler lists.
            add
            {
                // 将方法附加到委托以订阅事件的实现
                warn_region_min_check_object_change_event_delegate_interface =
                (EventHandler<warn_region_min_check_object_change_EventArgs>)
                Delegate.Combine(
                warn_region_min_check_object_change_event_delegate_interface,
                value);
            }

            remove
            {
                // Removing the last handler leaves the field null, which the raiser below guards
                // against.
                warn_region_min_check_object_change_event_delegate_interface =
                (EventHandler<warn_region_min_check_object_change_EventArgs>)
                Delegate.Remove(
                warn_region_min_check_object_change_event_delegate_interface,
                value);
            }
        }
        // 在这种情况下使用 OnEvent 作为引发事件的名称
        private void On_warn_region_min_check_object_change_event(
            warn_region_min_check_object_change_EventArgs e)
        {
            // Local copy before the null check, for the same reason as in the safety-region
            // raiser.
            EventHandler<warn_region_min_check_object_change_EventArgs>
            warn_region_min_check_object_change_event_delegate_temp =
            this.warn_region_min_check_object_change_event_delegate_interface;

            // 验证是否附加了接收方，如果没有会导致空引用
            if (warn_region_min_check_object_change_event_delegate_temp != null)
            {
                // 使用引发此事件的实例作为 sender 引发事件
                warn_region_min_check_object_change_event_delegate_temp(
                this, e);
            }
        }
        #endregion
        #region 属性
        // 程序版本年份
        private int version_year;
        /// <summary>
        /// The four version properties are plain unchecked storage: both constructors set them, and
        /// ToDataInterface copies them out unchanged.
        /// </summary>
        public int VERSION_YEAR
        {
            get { return (version_year); }
            set { version_year = value; }
        }
        // 程序主版本号
        private int version_main;
        public int VERSION_MAIN
        {
            get { return (version_main); }
            set { version_main = value; }
        }
        // 程序次版本号
        private int version_minor;
        public int VERSION_MINOR
        {
            get { return (version_minor); }
            set { version_minor = value; }
        }
        // 程序修订号
        private int version_edit;
        public int VERSION_EDIT
        {
            get { return (version_edit); }
            set { version_edit = value; }
        }

        // 项目名称
        private string project_name;
        /// <summary>
        /// Project name uses a getter and setter method pair instead of a property, so the setter
        /// can report rejection to the caller.
        /// </summary>
        public string get_project_name() { return (project_name); }
        /// <summary>
        /// Returns false and keeps the old value when the input is longer than length_project_name.
        /// For example, an 11-character string is refused while a 10-character one is stored. A
        /// null argument fails at the Length check.
        /// </summary>
        public bool set_project_name(string in_s)
        {
            if (in_s.Length > length_project_name)
            {
                return (false);
            }
            else
            {
                project_name = in_s;
                return (true);
            }
        }
        // 项目名称长度
        public int LENGTH_DOCUMENT
        {
            // Returns the project-name limit; callers can use it to cap input before calling
            // set_project_name.
            get
            {
                return (length_project_name);
            }
        }




        // 用户名
        private string user_name;
        public string get_USERNAME() { return (user_name); }
        /// <summary>
        /// Same rule as set_project_name, with a limit of length_user_name (20): a 21-character
        /// name returns false and user_name is left unchanged.
        /// </summary>
        public bool set_USERNAME(string in_s)
        {
            if (in_s.Length > length_user_name)
            {
                return (false);
            }
            else
            {
                user_name = in_s;
                return (true);
            }
        }
        // 用户名长度
        public int LENGTH_USERNAME
        {
            get
            {
                return (length_user_name);
            }
        }



        // 备注
        private string note;
        public string get_NOTE() { return (note); }
        /// <summary>
        /// Same rule with a limit of length_note (40): a 41-character note is refused and the
        /// previous note stays.
        /// </summary>
        public bool set_NOTE(string in_s)
        {
            if (in_s.Length > length_note)
            {
                return (false);
            }
            else
            {
                note = in_s;
                return (true);
            }
        }
        // 备注长度
        public int LENGTH_NOTE
        {
            get
            {
                return (length_note);
            }
        }



        // 雷达型号
        private laserscan_type lt;
        /// <summary>
        /// There is no setter: the model is fixed by the constructor, which also chooses the number
        /// of banks in BankItems from it.
        /// </summary>
        public laserscan_type LASERSCAN_TYPE
        {
            get { return (lt); }
        }

        
        // 安全最小物体尺寸
        public Class_SafeMinCheckObjectItems safe_min_check_object_items;
        /// <summary>
        /// Kept together with safe_min_check_object_code below; set_safe_min_check_object updates
        /// both. ToDataInterface exports a code recomputed from this object's DIAMETER, not the
        /// stored code.
        /// </summary>
        private Class_MinCheckObject safe_min_check_object;
        public Class_MinCheckObject SAFE_MIN_CHECK_OBJECT
        {
            get { return (safe_min_check_object); }
        }
        private int safe_min_check_object_code;
        public int SAFE_MIN_CHECK_OBJECT_CODE
        {
            get { return (safe_min_check_object_code); }
        }
        /// <summary>
        /// Order matters here. The list lookup comes first, so if it fails, the object, the code
        /// and the banks all stay as they were. Next the banks are updated through BankItems, and
        /// only then is the event raised, so handlers that read SAFE_MIN_CHECK_OBJECT or the banks
        /// already see the new size.
        /// </summary>
        public void set_safe_min_check_object(int safe_min_check_object_code_in)
        {
            safe_min_check_object =
            safe_min_check_object_items.
            SafeMinCheckObject_List[safe_min_check_object_code_in];
            safe_min_check_object_code = safe_min_check_object_code_in;

            // 设置各个区域组中的安全最小物体尺寸
            BankItems.set_safe_min_check_object(
            safe_min_check_object_code_in);

            // The event carries only the code; a handler that needs the size itself reads
            // SAFE_MIN_CHECK_OBJECT.
            protect_region_min_check_object_change_EventArgs e =
            new protect_region_min_check_object_change_EventArgs(
            safe_min_check_object_code_in);
            On_protect_region_min_check_object_change_event(e);
        }




        // 警告最小物体尺寸
        public Class_WarnMinCheckObjectItems warn_min_check_object_items;
        private Class_MinCheckObject warn_min_check_object;
        public Class_MinCheckObject WARN_MIN_CHECK_OBJECT
        {
            get { return (warn_min_check_object); }
        }
        private int warn_min_check_object_code;
        public int WARN_MIN_CHECK_OBJECT_CODE
        {
            get { return (warn_min_check_object_code); }
        }
        /// <summary>
        /// Mirrors set_safe_min_check_object for the warning list, the banks' warning setting and
        /// the warning event. The two settings are independent, so changing one never touches the
        /// other.
        /// </summary>
        public void set_warn_min_check_object(int warn_min_check_object_code_in)
        {
            warn_min_check_object =
            warn_min_check_object_items.
            WarnMinCheckObject_List[warn_min_check_object_code_in];
            warn_min_check_object_code = warn_min_check_object_code_in;

            // 设置各个区域组中的警告最小物体尺寸
            BankItems.set_warn_min_check_object(
            warn_min_check_object_code_in);

            // Raised after the stored fields and the banks are updated, so handlers see consistent
            // state.
            warn_region_min_check_object_change_EventArgs e =
            new warn_region_min_check_object_change_EventArgs(
            warn_min_check_object_code_in);
            On_warn_region_min_check_object_change_event(e);
        }



        // 雷达扫描时间
        private int scan_time;
        /// <summary>
        /// Derived value: only set_scan_time or a constructor changes it, and always together with
        /// scan_time_code.
        /// </summary>
        public int SCAN_TIME
        {
            get { return (scan_time); }
        }
        // 雷达扫描时间代码
        private int scan_time_code;
        public int SCAN_TIME_CODE
        {
            get { return (scan_time_code); }
        }
        /// <summary>
        /// Looks the time up in my_parameter.All_Scan_Time by code and stores both. The lookup runs
        /// first, so a failing index leaves both fields unchanged. ToDataInterface exports only the
        /// code, and the data constructor repeats this lookup to rebuild the time.
        /// </summary>
        public void set_scan_time(int scan_time_code_in)
        {
            scan_time = my_parameter.All_Scan_Time[scan_time_code_in];
            scan_time_code = scan_time_code_in;
        }




        // 复位模式
        private reset_mode_type reset_mode;
        public reset_mode_type RESET_MODE
        {
            get { return (reset_mode); }
        }
        /// <summary>
        /// Codes 0, 1 and 2 select auto_auto, manul_auto and manul_manul, the same numbers
        /// ToDataInterface writes and the data constructor reads. Any other code leaves reset_mode
        /// unchanged. Code 2 also clears reset_delay_flag, so switching to manul_manul through this
        /// method always turns the delay flag off.
        /// </summary>
        public void set_reset_mode(int reset_mode_code)
        {
            if (reset_mode_code == 0)
            {
                reset_mode = reset_mode_type.auto_auto;
            }
            if (reset_mode_code == 1)
            {
                reset_mode = reset_mode_type.manul_auto;
            }
            if (reset_mode_code == 2)
            {
                reset_mode = reset_mode_type.manul_manul;
                // 手动复位同时启用会导致误操作
                reset_delay_flag = false;
            }
        }

        // 复位自动唤醒使能
        private bool reset_delay_flag;
        public bool RESET_DELAY_FLAG
        {
            get { return (reset_delay_flag); }
        }
        /// <summary>
        /// Code 1 turns the flag on only when the current mode is not manul_manul; in that mode a
        /// request of 1 is ignored and the flag keeps its current value. Any code other than 1,
        /// such as 0 or 5, clears the flag. Because the check reads reset_mode, call set_reset_mode
        /// first when changing both.
        /// </summary>
        public void set_reset_delay_flag(int reset_delay_flag_code)
        {
            if (reset_delay_flag_code == 1)
            {
                if (reset_mode != reset_mode_type.manul_manul)
                {
                    reset_delay_flag = true;
                }
            }
            else
            {
                reset_delay_flag = false;
            }
        }
        // 自动复位时间（s）
        private int reset_time;
        /// <summary>
        /// Out-of-range values are dropped silently, not clamped. The bounds are inclusive: with a
        /// minimum of 2 and a maximum of 60, setting 60 stores it, while 61 or 1 leaves reset_time
        /// as it was.
        /// </summary>
        public int RESET_TIME
        {
            get { return (reset_time); }
            set
            {
                if ((value <= reset_time_max)
                    && (value >= reset_time_min))
                {
                    reset_time = value;
                }
            }
        }
        // 自动复位时间最小值（s）
        private int reset_time_min;
        /// <summary>
        /// Neither bound has a setter; both constructors fix them at 2 and 60 seconds.
        /// </summary>
        public int RESET_TIME_MIN
        {
            get { return (reset_time_min); }
        }
        // 自动复位时间最大值（s）
        private int reset_time_max;
        public int RESET_TIME_MAX
        {
            get { return (reset_time_max); }
        }

        // 是否使用EDM信号
        private bool edm_flag;
        /// <summary>
        /// Stored as a bool here and exported as 1 or 0 by ToDataInterface; the data constructor
        /// treats only 1 as true.
        /// </summary>
        public bool EDM_FLAG
        {
            get { return (edm_flag); }
            set { edm_flag = value; }
        }

        // 辅助输出1
        private int aux1;
        /// <summary>
        /// The three aux properties accept any int with no range check; both constructors and
        /// ToDataInterface pass them through as they are.
        /// </summary>
        public int AUX1
        {
            get { return (aux1); }
            set { aux1 = value; }
        }
        // 辅助输出2
        private int aux2;
        public int AUX2
        {
            get { return (aux2); }
            set { aux2 = value; }
        }
        // 辅助输出3
        private int aux3;
        public int AUX3
        {
            get { return (aux3); }
            set { aux3 = value; }
        }
        // 所有辅助输出功能
        private string[] all_aux_fun;
        /// <summary>
        /// Returns the array itself, so a caller that writes into it changes the labels this
        /// instance holds.
        /// </summary>
        public string[] ALL_AUX_FUN
        {
            get { return (all_aux_fun); }
        }


        // 激光雷达显示屏是否开启
        private bool display_light;
        /// <summary>
        /// Exported as 1 or 0, and loaded back as true only for 1.
        /// </summary>
        public bool DISPLAY_LIGHT
        {
            get { return (display_light); }
            set { display_light = value; }
        }
        #endregion
        #region 方法

        // 设置区域数据
        public void set_region_data(
            int bank_num_in,
            int region_num_in,
            int region_status_in,
            int[] region_point_length_in,
            bool[] region_point_edit_in)
        {
            // 引用区域
            Class_REGION this_region = null;
            // region_num_in picks which region of bank bank_num_in to write: 0 is the protect
            // region, 1 is warn1 and 2 is warn2. bank_num_in indexes BankGroup directly.
            switch (region_num_in)
            {
                case 0:
                    this_region =
                        BankItems.BankGroup[bank_num_in].protect_region;
                    break;
                case 1:
                    this_region =
                        BankItems.BankGroup[bank_num_in].warn1_region;
                    break;
                case 2:
                    this_region =
                        BankItems.BankGroup[bank_num_in].warn2_region;
                    break;
                default:
                    break;
            }





            // 是否启用
            switch (region_status_in)
            {
                // Status codes 0, 1 and 2 map to region_null, normal and error, the same numbering
                // ToDataInterface uses. Any other code keeps the region's current status, while
                // the point data below is still written.
                case 0:
                    this_region.STATUS = region_status.region_null;
                    break;
                case 1:
                    this_region.STATUS = region_status.normal;
                    break;
                case 2:
                    this_region.STATUS = region_status.error;
                    break;
                default:
                    break;
            }


            // 特定区域数据
            for (int i = 0; i < Class_REGION.SAMPLE_NUM; i++)
            {
                // Both input arrays must hold at least Class_REGION.SAMPLE_NUM entries. Point i
                // takes element i of region_point_length_in, and each R is overwritten whether or
                // not its edit flag is set.
                this_region.REGION_POINT_GROUP[i].R =
                    region_point_length_in[i];
            }


            // 特定区域数据是否被编辑
            for (int i = 0; i < Class_REGION.SAMPLE_NUM; i++)
            {
                // Edit flags are copied in a separate pass with the same index rule, so flag i
                // always pairs with length i.
                this_region.REGION_POINT_GROUP[i].EDIT_FLAG =
                    region_point_edit_in[i];
            }
        }

        // 导出数据接口文件对象
        public Class_data_interface ToDataInterface()
        {
            // A fresh record is built on each call, and values are copied into it one by one, so
            // later edits to this instance do not change a record already returned.
            Class_data_interface data =
                new Class_data_interface();

            data.version_year = VERSION_YEAR;
            data.version_main = VERSION_MAIN;
            data.version_minor = VERSION_MINOR;
            data.version_edit = VERSION_EDIT;



            // project_name is read from the field while user name and note go through their
            // getters; the getters return the fields unchanged, so the result is the same.
            data.document_name = project_name;
            data.user_name = get_USERNAME();
            data.note = get_NOTE();



            // The model is written as its bank count: LS1B gives 1, LS4B 4, LS8B 8 and LS16B 16.
            // The data constructor maps this back to the model and also passes it to
            // Class_Bank_Items. For any other model, data.type keeps whatever the new record
            // holds.
            switch (LASERSCAN_TYPE)
            {
                case (laserscan_type.LS1B):
                    data.type = 1;
                    break;
                case (laserscan_type.LS4B):
                    data.type = 4;
                    break;
                case (laserscan_type.LS8B):
                    data.type = 8;
                    break;
                case (laserscan_type.LS16B):
                    data.type = 16;
                    break;
                default:
                    break;
            }



            // The exported code is recomputed from the object's DIAMETER: 30, 40, 50, 70 and 150
            // become 0 to 4 in that order, so a diameter of 70 gives 3. The data constructor then
            // uses that code as the list index. Any other diameter leaves the field as the new
            // record holds it.
            switch (SAFE_MIN_CHECK_OBJECT.DIAMETER)
            {
                case (30):
                    data.protect_check_object = 0;
                    break;
                case (40):
                    data.protect_check_object = 1;
                    break;
                case (50):
                    data.protect_check_object = 2;
                    break;
                case (70):
                    data.protect_check_object = 3;
                    break;
                case (150):
                    data.protect_check_object = 4;
                    break;
                default:
                    break;
            }


            // Same diameter-to-code table, applied to the warning object.
            switch (WARN_MIN_CHECK_OBJECT.DIAMETER)
            {
                case (30):
                    data.warn_check_object = 0;
                    break;
                case (40):
                    data.warn_check_object = 1;
                    break;
                case (50):
                    data.warn_check_object = 2;
                    break;
                case (70):
                    data.warn_check_object = 3;
                    break;
                case (150):
                    data.warn_check_object = 4;
                    break;
                default:
                    break;
            }


            // Auxiliary outputs are copied as raw ints.
            data.aux1 = AUX1;
            data.aux2 = AUX2;
            data.aux3 = AUX3;



            // Booleans go out as 1 or 0. Because the data constructor reads only 1 as true, any
            // other stored number would load as false.
            if (DISPLAY_LIGHT)
            {
                data.display_light = 1;
            }
            else
            {
                data.display_light = 0;
            }



            // Only the code is exported; SCAN_TIME is rebuilt from All_Scan_Time when loading.
            data.scan_time = scan_time_code;


            // Reset mode uses the same 0, 1 and 2 codes as set_reset_mode and the data
            // constructor.
            switch (RESET_MODE)
            {
                case (reset_mode_type.auto_auto):
                    data.reset_mode = 0;
                    break;
                case (reset_mode_type.manul_auto):
                    data.reset_mode = 1;
                    break;
                case (reset_mode_type.manul_manul):
                    data.reset_mode = 2;
                    break;
                default:
                    break;
            }

            // The delay flag is exported as stored, with no check against the reset mode.
            if (RESET_DELAY_FLAG)
            {
                data.reset_delay_flag = 1;
            }
            else
            {
                data.reset_delay_flag = 0;
            }

            // The reset time goes out in seconds, not as a code.
            data.reset_time = RESET_TIME;

            if (EDM_FLAG)
            {
                data.edm_flag = 1;
            }
            else
            {
                data.edm_flag = 0;
            }

            // The send-light flag and the stop count live on BankItems rather than on this class,
            // and are loaded back there.
            if (BankItems.SEND_LIGHT_FLAG)
            {
                data.send_light_flag = 1;
            }
            else
            {
                data.send_light_flag = 0;
            }
            data.stop_send_light_num =
            BankItems.STOP_SEND_LIGHT_NUM;


            // The data constructor does not read max_bank_num back; it derives the bank collection
            // from data.type and restores only the used count.
            data.max_bank_num = BankItems.MAX_BANK_NUM;
            data.use_bank_num = BankItems.USE_BANK_NUM;

            // The switch time goes out as its code, and the data constructor assigns it back to
            // BANK_SWITCH_TIME_CODE.
            data.bank_switch_time = BankItems.BANK_SWITCH_TIME_CODE;

            // Bank arrays are always sized for 16 groups whatever the model. Only the first
            // MAX_BANK_NUM entries are filled; the other notes stay "" as the fresh record has
            // them, and the other arrays keep their defaults.
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_note[i] = BankItems.BankGroup[i].NOTE;
            }

            
            // Each per-bank array is replaced with a new 16-element array before filling, so slots
            // past MAX_BANK_NUM hold false or 0. For example, with four banks, slots 0 to 3 are
            // filled and slots 4 to 15 stay at the default.
            data.bank_switch_enable_1 = new bool[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_switch_enable_1[i] =
                BankItems.BankGroup[i].SWITCH_ENABLE_1;
            }

            data.bank_switch_num_1 = new int[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_switch_num_1[i] =
                BankItems.BankGroup[i].SWITCH_NUM_1;
            }

            data.bank_switch_enable_2 = new bool[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_switch_enable_2[i] =
                BankItems.BankGroup[i].SWITCH_ENABLE_2;
            }

            data.bank_switch_num_2 = new int[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_switch_num_2[i] =
                BankItems.BankGroup[i].SWITCH_NUM_2;
            }

            data.bank_switch_enable_3 = new bool[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_switch_enable_3[i] =
                BankItems.BankGroup[i].SWITCH_ENABLE_3;
            }

            data.bank_switch_num_3 = new int[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                data.bank_switch_num_3[i] =
                BankItems.BankGroup[i].SWITCH_NUM_3;
            }




            // A status outside the three named values leaves its slot at 0, which loads back as
            // region_null.
            data.bank_protect_region_status = new int[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                switch (BankItems.BankGroup[i].protect_region.STATUS)
                {
                    case region_status.region_null:
                        data.bank_protect_region_status[i] = 0;
                        break;
                    case region_status.normal:
                        data.bank_protect_region_status[i] = 1;
                        break;
                    case region_status.error:
                        data.bank_protect_region_status[i] = 2;
                        break;
                    default:
                        break;
                }

            }
            // Each region holds Class_REGION.SAMPLE_NUM points per group.
            data.bank_protect_region_data = new int[16, Class_REGION.SAMPLE_NUM];
            // Only rows below MAX_BANK_NUM are filled; the other rows stay 0.
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0;
                j < Class_REGION.SAMPLE_NUM;
                j++)
                {
                    // The array is indexed [bank, point], so row i holds bank i's point lengths in
                    // sample order.
                    data.bank_protect_region_data[i, j] =
                    BankItems.BankGroup[i].protect_region.REGION_POINT_GROUP[j].R;
                }
            }
            // 特定区域数据是否被编辑
            data.bank_protect_region_data_status = new int[16, Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0;
                j < Class_REGION.SAMPLE_NUM;
                j++)
                {
                    // Edit flags become 1 or 0 in a parallel [bank, point] array, so each length
                    // keeps its flag at the same indexes.
                    if (BankItems.BankGroup[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG)
                    {
                        data.bank_protect_region_data_status[i, j] = 1;
                    }
                    else
                    {
                        data.bank_protect_region_data_status[i, j] = 0;
                    }
                }
            }

            // The warn1 export repeats the protect-region steps: status codes, then point lengths,
            // then edit flags.
            data.bank_warn1_region_status = new int[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                switch (BankItems.BankGroup[i].warn1_region.STATUS)
                {
                    case region_status.region_null:
                        data.bank_warn1_region_status[i] = 0;
                        break;
                    case region_status.normal:
                        data.bank_warn1_region_status[i] = 1;
                        break;
                    case region_status.error:
                        data.bank_warn1_region_status[i] = 2;
                        break;
                    default:
                        break;
                }

            }
            data.bank_warn1_region_data = new int[16, Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0;
                j < Class_REGION.SAMPLE_NUM;
                j++)
                {
                    data.bank_warn1_region_data[i, j] =
                    BankItems.BankGroup[i].warn1_region.REGION_POINT_GROUP[j].R;
                }
            }
            // 特定区域数据是否被编辑
            data.bank_warn1_region_data_status = new int[16, Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0;
                j < Class_REGION.SAMPLE_NUM;
                j++)
                {
                    if (BankItems.BankGroup[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG)
                    {
                        data.bank_warn1_region_data_status[i, j] = 1;
                    }
                    else
                    {
                        data.bank_warn1_region_data_status[i, j] = 0;
                    }
                }
            }

            // warn2 is exported for every model, but the data constructor reads it back only when
            // data.type is 8 or more; for 1 or 4 banks these values are written and then ignored
            // on load.
            data.bank_warn2_region_status = new int[16];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                switch (BankItems.BankGroup[i].warn2_region.STATUS)
                {
                    case region_status.region_null:
                        data.bank_warn2_region_status[i] = 0;
                        break;
                    case region_status.normal:
                        data.bank_warn2_region_status[i] = 1;
                        break;
                    case region_status.error:
                        data.bank_warn2_region_status[i] = 2;
                        break;
                    default:
                        break;
                }

            }
            data.bank_warn2_region_data = new int[16, Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0;
                j < Class_REGION.SAMPLE_NUM;
                j++)
                {
                    data.bank_warn2_region_data[i, j] =
                    BankItems.BankGroup[i].warn2_region.REGION_POINT_GROUP[j].R;
                }
            }
            // 特定区域数据是否被编辑
            data.bank_warn2_region_data_status = new int[16, Class_REGION.SAMPLE_NUM];
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0;
                j < Class_REGION.SAMPLE_NUM;
                j++)
                {
                    if (BankItems.BankGroup[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG)
                    {
                        data.bank_warn2_region_data_status[i, j] = 1;
                    }
                    else
                    {
                        data.bank_warn2_region_data_status[i, j] = 0;
                    }
                }
            }
            // The record is fully filled for the used bank rows; the caller owns it.
            return (data);
        }
        #endregion
        #region 构造方法

        // 默认构造方法
        public Class_LASERSCAN(laserscan_type in_lt)
        {
            // my_parameter must exist before the scan-time lookup below, which reads All_Scan_Time
            // from it.
            my_parameter = new Class_parameter();


            // 初始化软件版本
            version_year = 0;
            version_main = 0;
            version_minor = 0;
            version_edit = 0;




            // 初始化字符串信息
            project_name = "未命名";
            user_name = "";
            note = "";



            // The model is stored here, and the bank collection is built from the same value at
            // the end of the constructor.
            lt = in_lt;



            // 初始化最小检测物体
            safe_min_check_object_items = new Class_SafeMinCheckObjectItems();
            // Both default minimum objects start at index 3 of their lists. The codes are set to
            // match, so object and code agree without going through the setters, and no change
            // event is raised during construction.
            safe_min_check_object =
                safe_min_check_object_items.SafeMinCheckObject_List[3];
            safe_min_check_object_code = 3;


            warn_min_check_object_items = new Class_WarnMinCheckObjectItems();
            warn_min_check_object =
                warn_min_check_object_items.WarnMinCheckObject_List[3];
            warn_min_check_object_code = 3;






                       
            // A fixed set of six labels, identical in both constructors.
            all_aux_fun = new string[6] {"不使用",
                                            "错误输出",
                                            "警告输出",
                                            "错误或警告输出",
                                            "OSSD状态输出",
                                            "联锁解除等待输出"};
            aux1 = 0;
            aux2 = 0;
            aux3 = 0;





            // The display starts on, which ToDataInterface exports as 1.
            display_light = true;




            // 扫描时间（ms）
            scan_time_code = 2;
            // The default scan-time code is 2, and the time is looked up from All_Scan_Time the
            // same way set_scan_time does it.
            scan_time = my_parameter.All_Scan_Time[scan_time_code];




            // 复位模式选择
            reset_mode = reset_mode_type.auto_auto;
            // 自动唤醒使能
            reset_delay_flag = false;



            // 自动复位时间最小值（s）
            reset_time_min = 2;
            // 自动复位时间最大值（s）
            reset_time_max = 60;
            // 自动复位时间
            reset_time = reset_time_min;



            // 是否打开EDM功能
            edm_flag = false;






            // 如果是LS1B型
            if (in_lt == laserscan_type.LS1B)
            {
                // Each of the four models passes its bank count (1, 4, 8 or 16), the same number
                // ToDataInterface writes as data.type.
                BankItems = new Class_Bank_Items(1);
            }
            // 如果是LS4B型
            if (in_lt == laserscan_type.LS4B)
            {
                BankItems = new Class_Bank_Items(4);
            }
            // 如果是LS8B型
            if (in_lt == laserscan_type.LS8B)
            {
                BankItems = new Class_Bank_Items(8);
            }
            // 如果是LS16B型
            if (in_lt == laserscan_type.LS16B)
            {
                BankItems = new Class_Bank_Items(16);
            }
        }
        // 通过数据接口文件构造
        public Class_LASERSCAN(Class_data_interface data)
        {
            // Reads back every field ToDataInterface writes, in the same groups. The record's
            // per-bank arrays must have at least as many rows as the bank count BankItems reports.
            my_parameter = new Class_parameter();


            // 读取软件版本
            version_year = data.version_year;
            version_main = data.version_main;
            version_minor = data.version_minor;
            version_edit = data.version_edit;





            // 读取字符串信息
            project_name = data.document_name;
            user_name = data.user_name;
            note = data.note;




            // 读取雷达型号
            switch (data.type)
            {
                // data.type values 1, 4, 8 and 16 select the model; any other value leaves lt at
                // the enum type's default.
                case 1:
                    lt = laserscan_type.LS1B;
                    break;
                case 4:
                    lt = laserscan_type.LS4B;
                    break;
                case 8:
                    lt = laserscan_type.LS8B;
                    break;
                case 16:
                    lt = laserscan_type.LS16B;
                    break;
                default:
                    break;
            }
            
            // 读取安全和警告最小物体尺寸
            safe_min_check_object_items = new Class_SafeMinCheckObjectItems();
            // The stored codes are used directly as list indexes, so they must be valid indexes
            // into these lists, as the codes from ToDataInterface's diameter table are.
            safe_min_check_object =
                safe_min_check_object_items.SafeMinCheckObject_List[
                    data.protect_check_object];
            safe_min_check_object_code = data.protect_check_object;


            warn_min_check_object_items = new Class_WarnMinCheckObjectItems();
            warn_min_check_object =
                warn_min_check_object_items.WarnMinCheckObject_List[
                    data.warn_check_object];
            warn_min_check_object_code = data.warn_check_object;






            // Same six labels as the default constructor.
            all_aux_fun = new string[6] {"不使用",
                                            "错误输出",
                                            "警告输出",
                                            "错误或警告输出",
                                            "OSSD状态输出",
                                            "联锁解除等待输出"};
            // Auxiliary values are loaded as stored, with no range check.
            aux1 = data.aux1;
            aux2 = data.aux2;
            aux3 = data.aux3;

            // Only 1 counts as on; 0 or any other number gives false.
            if (data.display_light == 1)
            {
                display_light = true;
            }
            else
            {
                display_light = false;
            }



            // 扫描时间代码
            scan_time_code = data.scan_time;
            // 扫描时间
            scan_time = my_parameter.All_Scan_Time[data.scan_time];




            // 复位模式
            switch (data.reset_mode)
            {
                // Codes 0, 1 and 2 restore the three modes; any other code leaves reset_mode at
                // the enum type's default.
                case 0:
                    reset_mode = reset_mode_type.auto_auto;
                    break;
                case 1:
                    reset_mode = reset_mode_type.manul_auto;
                    break;
                case 2:
                    reset_mode = reset_mode_type.manul_manul;
                    break;
                default:
                    break;
            }

            // 自动唤醒使能
            if (data.reset_delay_flag == 1)
            {
                // The flag is loaded as stored, without the manul_manul check that
                // set_reset_delay_flag applies.
                reset_delay_flag = true;
            }
            else
            {
                reset_delay_flag = false;
            }
            
            // 自动复位时间最小值（s）
            reset_time_min = 2;
            // 自动复位时间最大值（s）
            reset_time_max = 60;
            // 自动复位时间
            reset_time = data.reset_time;


            // EDM功能
            if (data.edm_flag == 1)
            {
                // Only 1 enables EDM.
                edm_flag = true;
            }
            else
            {
                edm_flag = false;
            }

            // 区域组相关信息
            BankItems = new Class_Bank_Items(data.type);
            // BankItems is built from data.type as the bank count and is then given the
            // minimum-object codes loaded above. These calls must come after those fields are set,
            // since they pass safe_min_check_object_code and warn_min_check_object_code.
            BankItems.set_safe_min_check_object(safe_min_check_object_code);
            BankItems.set_warn_min_check_object(warn_min_check_object_code);
            // The used bank count goes through set_use_bank_num, while the switch-time code is
            // assigned straight to the property.
            BankItems.set_use_bank_num(data.use_bank_num);
            BankItems.BANK_SWITCH_TIME_CODE = data.bank_switch_time;

            // Only 1 turns the send-light flag on.
            if (data.send_light_flag == 1)
            {
                BankItems.SEND_LIGHT_FLAG = true;
            }
            else
            {
                BankItems.SEND_LIGHT_FLAG = false;
            }
            BankItems.STOP_SEND_LIGHT_NUM = data.stop_send_light_num;


            
            // Each per-bank loop runs to the count BankItems reports, so only that many leading
            // rows of the record's arrays are read.
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].NOTE = data.bank_note[i];
            }


            
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].SWITCH_ENABLE_1 = data.bank_switch_enable_1[i];
            }

            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].SWITCH_NUM_1 = data.bank_switch_num_1[i];
            }

            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].SWITCH_ENABLE_2 = data.bank_switch_enable_2[i];
            }

            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].SWITCH_NUM_2 = data.bank_switch_num_2[i];
            }

            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].SWITCH_ENABLE_3 = data.bank_switch_enable_3[i];
            }

            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                BankItems.BankGroup[i].SWITCH_NUM_3 = data.bank_switch_num_3[i];
            }




            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                // Status codes 0, 1 and 2 map to region_null, normal and error; any other code
                // keeps the status Class_Bank_Items gave the region.
                switch (data.bank_protect_region_status[i])
                {
                    case 0:
                        BankItems.BankGroup[i].protect_region.STATUS =
                        region_status.region_null;
                        break;
                    case 1:
                        BankItems.BankGroup[i].protect_region.STATUS =
                        region_status.normal;
                        break;
                    case 2:
                        BankItems.BankGroup[i].protect_region.STATUS =
                        region_status.error;
                        break;

                    default:
                        break;
                }
            }
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // The point lengths are read from the [bank, point] array in the same order
                    // ToDataInterface wrote them.
                    BankItems.BankGroup[i].protect_region.REGION_POINT_GROUP[j].R =
                    data.bank_protect_region_data[i, j];
                }
            }
            
            // 特定区域数据是否被编辑
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // A stored 1 sets the edit flag; 0 or any other number clears it.
                    if (data.bank_protect_region_data_status[i, j] == 1)
                    {
                        BankItems.BankGroup[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                    }
                    else
                    {
                        BankItems.BankGroup[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                    }
                }
            }

            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                // warn1 loads in the same three passes as the protect region: status, then
                // lengths, then edit flags.
                switch (data.bank_warn1_region_status[i])
                {
                    case 0:
                        BankItems.BankGroup[i].warn1_region.STATUS =
                        region_status.region_null;
                        break;
                    case 1:
                        BankItems.BankGroup[i].warn1_region.STATUS =
                        region_status.normal;
                        break;
                    case 2:
                        BankItems.BankGroup[i].warn1_region.STATUS =
                        region_status.error;
                        break;

                    default:
                        break;
                }
            }
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    BankItems.BankGroup[i].warn1_region.REGION_POINT_GROUP[j].R =
                    data.bank_warn1_region_data[i, j];
                }
            }
            // 特定区域数据是否被编辑
            for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    if (data.bank_warn1_region_data_status[i, j] == 1)
                    {
                        BankItems.BankGroup[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                    }
                    else
                    {
                        BankItems.BankGroup[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                    }
                }
            }
            // warn2 data is loaded only when data.type is 8 or more, meaning LS8B and LS16B. For 1
            // or 4 banks, the warn2 regions keep whatever Class_Bank_Items gave them, even though
            // the record carries values for them.
            if (data.type >= 8)
            {
                for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
                {
                    switch (data.bank_warn2_region_status[i])
                    {
                        case 0:
                            BankItems.BankGroup[i].warn2_region.STATUS =
                            region_status.region_null;
                            break;
                        case 1:
                            BankItems.BankGroup[i].warn2_region.STATUS =
                            region_status.normal;
                            break;
                        case 2:
                            BankItems.BankGroup[i].warn2_region.STATUS =
                            region_status.error;
                            break;

                        default:
                            break;
                    }
                }
                for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
                {
                    for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                    {
                        // Same [bank, point] layout as the other two regions.
                        BankItems.BankGroup[i].warn2_region.REGION_POINT_GROUP[j].R =
                        data.bank_warn2_region_data[i, j];
                    }
                }
                // 特定区域数据是否被编辑
                for (int i = 0; i < BankItems.MAX_BANK_NUM; i++)
                {
                    for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                    {
                        // Same 1-means-edited rule as the other regions.
                        if (data.bank_warn2_region_data_status[i, j] == 1)
                        {
                            BankItems.BankGroup[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                        }
                        else
                        {
                            BankItems.BankGroup[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
