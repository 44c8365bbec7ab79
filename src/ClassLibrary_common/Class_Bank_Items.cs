using ClassLibrary_parameter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ClassLibrary_common
{
    /// <summary>
    /// BankGroup is public and always has one entry per bank up to max_bank_num, so bank indexes
    /// used by the methods below run from 0 to MAX_BANK_NUM - 1 whatever USE_BANK_NUM is.
    /// </summary>
    public class Class_Bank_Items
    {
        #region 扩展事件类
        /// <summary>
        /// Tells listeners whether an editable region is selected and, if so, its type; it is
        /// raised from renew_current_bank_region each time the selection is worked out again.
        /// </summary>
        public class current_region_status_change_EventArgs : EventArgs
        {
            /// <summary>
            /// true表示区域正常，false表示区域为空
            /// </summary>
            private bool flag;
            private region_type my_region_type;
            /// <summary>
            /// A null region sets REGION_TYPE to protect only so the field holds a value; listeners
            /// must test FLAG before they read REGION_TYPE.
            /// </summary>
            public current_region_status_change_EventArgs(Class_REGION current_region_in)
            {
                if (current_region_in == null)
                {
                    flag = false;
                    my_region_type = region_type.protect;    
                }
                else
                {
                    flag = true;
                    my_region_type = current_region_in.TYPE;
                }
            }
            /// <summary>
            /// true表示区域正常，false表示区域为空，为空则REGION_TYPE无效
            /// </summary>
            public bool FLAG
            {
                get
                {
                    return flag;
                }
            }

            /// <summary>
            /// REGION_TYPE只在FLAG为true时有效
            /// </summary>
            public region_type REGION_TYPE 
            {
                get {
                    return my_region_type;
                }
            }
        }
        #endregion
        #region 扩展事件
        /// <summary>
        /// 当前编辑区域状态改变事件
        /// </summary>
        public event EventHandler<current_region_status_change_EventArgs> current_region_status_change_event;
        /// <summary>
        /// The handler list is copied to a local first, so a subscriber that removes itself between
        /// the null test and the call does not cause a null call. The other raisers below use the
        /// same pattern.
        /// </summary>
        private void On_current_region_status_change_event(current_region_status_change_EventArgs e)
        {
            var handler = current_region_status_change_event;
            if (handler != null)
                handler(this, e);
        }
        #endregion
        #region 扩展事件类
        /// <summary>
        /// 设置界面状态信号
        /// </summary>
        public class bankgroup_status_renew_EventArgs : EventArgs
        {
            /// <summary>
            /// Bank list built for listeners; it is filled with new Class_BANK objects rather than
            /// being the live BankGroup.
            /// </summary>
            private List<Class_BANK> bankgroup;
            /// <summary>
            /// Index of the bank being edited, or -1 when none is selected.
            /// </summary>
            private int bank_num;
            /// <summary>
            /// Region code 0, 1 or 2 of the region being edited, or -1 when none is selected.
            /// </summary>
            private int region_num;
            /// <summary>
            /// 初始化bankgroup_status_renew事件类
            /// </summary>
            /// <param name="current_edit_bank_in">当前编辑bank</param>
            /// <param name="current_edit_region_in">当前编辑region</param>
            /// <param name="max_bank_num_in">最大bank数量</param>
            /// <param name="bank_group_in">整体BANK信息</param>
            public bankgroup_status_renew_EventArgs(Class_BANK current_edit_bank_in, Class_REGION current_edit_region_in, int max_bank_num_in, List<Class_BANK> bank_group_in)
            {
                // With no region selected, get_current_edit_bank also returns null, so both
                // numbers are normally -1 together.
                if (current_edit_bank_in == null)
                {
                    bank_num = -1;
                }
                else
                {
                    bank_num = current_edit_bank_in.NUM;
                }
                if (current_edit_region_in == null)
                {
                    region_num = -1;
                }
                else
                {
                    // Turns the region type into the same 0/1/2 code that
                    // set_current_edit_bank_and_region takes. A type outside these three cases
                    // leaves region_num at its default of 0.
                    switch (current_edit_region_in.TYPE)
                    {
                        case region_type.protect:
                            region_num = 0;
                            break;
                        case region_type.warn1:
                            region_num = 1;
                            break;
                        case region_type.warn2:
                            region_num = 2;
                            break;
                    }
                }

                // New Class_BANK objects are built and then filled with copy_all_region_data, so
                // listeners receive different objects from BankGroup itself.
                bankgroup = new List<Class_BANK>();
                for (int i = 0; i < bank_group_in.Count; i++)
                {
                    // The second constructor argument follows the bank count: 1 for four or fewer
                    // banks and 2 above that, the same rule the outer constructor uses. For
                    // example, 8 banks gives eight Class_BANK(i, 2) objects.
                    if (bank_group_in.Count <= 4)
                    {
                        bankgroup.Add(new Class_BANK(i, 1));
                    }
                    else
                    {
                        bankgroup.Add(new Class_BANK(i, 2));
                    }
                }
                // USE_FLAG is copied from the source bank.
                for (int i = 0; i < bank_group_in.Count; i++)
                {
                    if (bank_group_in[i].USE_FLAG == true)
                    {
                        bankgroup[i].USE_FLAG = true;
                    }
                    else
                    {
                        bankgroup[i].USE_FLAG = false;
                    }
                }
                // Region data is copied last, after each new bank exists and has its USE_FLAG set.
                for (int i = 0; i < bank_group_in.Count; i++)
                {
                    bankgroup[i].copy_all_region_data(bank_group_in[i]);
                }
            }
            /// <summary>
            /// 当前编辑BANK号
            /// </summary>
            public int BANK_NUM 
            {
                // Returns -1 when no bank is being edited.
                get
                {
                    return bank_num;
                }
            }
            /// <summary>
            /// Returns 0 for protect, 1 for warn1, 2 for warn2, or -1 when nothing is selected.
            /// </summary>
            public int REGION_NUM
            {
                get
                {
                    return region_num;
                }
            }
            /// <summary>
            /// Returns the list built in the constructor, not BankGroup.
            /// </summary>
            public List<Class_BANK> BANK_GROUP
            {
                get
                {
                    return bankgroup;
                }
            }
        }
        #endregion
        #region 扩展事件
        /// <summary>
        /// 设置界面状态信号事件
        /// </summary>
        public event EventHandler<bankgroup_status_renew_EventArgs> bankgroup_status_renew_event;
        /// <summary>
        /// Same raising pattern as On_current_region_status_change_event.
        /// </summary>
        private void On_bankgroup_status_renew_event(bankgroup_status_renew_EventArgs e)
        {
            var handler = bankgroup_status_renew_event;
            if (handler != null)
                handler(this, e);
        }
        #endregion
        #region 扩展事件类
        /// <summary>
        /// 区域显示刷新信号
        /// </summary>
        public class region_draw_renew_EventArgs : EventArgs
        {
            private List<Class_REGION> draw_region_list;
            private Class_REGION current_edit_region;
            private Class_REGION temporary_region;
            private graph_operate draw_operate;
            /// <summary>
            /// Builds everything a drawer needs: copies of the other visible regions, the edited
            /// region, an optional pre-edit snapshot, and whether the pending graph adds or
            /// deletes.
            /// </summary>
            public region_draw_renew_EventArgs(List<Class_BANK> bank_group_in, int use_bank_num_in,int max_bank_num_in, Class_REGION current_edit_region_in, Class_REGION temporary_region_in, graph_operate draw_operate_in)
            {
                // Only banks 0 to use_bank_num - 1 are scanned. A region is listed when it is
                // displayed and not being edited, because the edited region is passed on its own
                // as CURRENT_EDIT_REGION. Each entry is a new Class_REGION built with 0 as its
                // first argument and then given the source's points.
                draw_region_list = new List<Class_REGION>();
                for (int i = 0; i < use_bank_num_in; i++)
                {
                    if (bank_group_in[i].protect_region.DISPLAY == true && bank_group_in[i].protect_region.EDIT_FLAG == false)
                    {
                        draw_region_list.Add(new Class_REGION(0, region_type.protect));
                        draw_region_list[draw_region_list.Count - 1].copy(bank_group_in[i].protect_region.REGION_POINT_GROUP);
                    }
                    if (bank_group_in[i].warn1_region.DISPLAY == true && bank_group_in[i].warn1_region.EDIT_FLAG == false)
                    {
                        draw_region_list.Add(new Class_REGION(0, region_type.warn1));
                        draw_region_list[draw_region_list.Count - 1].copy(bank_group_in[i].warn1_region.REGION_POINT_GROUP);
                    }
                    // warn2 regions are drawn only when there are more than four banks, matching
                    // the banks built with second argument 2.
                    if (max_bank_num_in > 4)
                    {
                        if (bank_group_in[i].warn2_region.DISPLAY == true && bank_group_in[i].warn2_region.EDIT_FLAG == false)
                        {
                            draw_region_list.Add(new Class_REGION(0, region_type.warn2));
                            draw_region_list[draw_region_list.Count - 1].copy(bank_group_in[i].warn2_region.REGION_POINT_GROUP);
                        }
                    }
                }
                // A null edit region stays null, so the drawer can tell that nothing is selected.
                if (current_edit_region_in == null)
                {
                    current_edit_region = null;   
                }
                else
                {
                    current_edit_region = new Class_REGION(0, current_edit_region_in.TYPE);
                    current_edit_region.copy(current_edit_region_in.REGION_POINT_GROUP);
                }
                // temporary_region is the shape saved before a graph edit; callers pass null
                // except while current_region_draw_graph waits for confirmation.
                if (temporary_region_in == null)
                {
                    temporary_region = null;
                }
                else
                {
                    temporary_region = new Class_REGION(0, temporary_region_in.TYPE);
                    temporary_region.copy(temporary_region_in.REGION_POINT_GROUP);
                }
                // Tells whether the graph being confirmed adds area or removes it.
                draw_operate = draw_operate_in;
            }
            /// <summary>
            /// Visible, non-edited regions of the used banks, in bank order and then protect,
            /// warn1, warn2 within each bank.
            /// </summary>
            public List<Class_REGION> DRAW_REGION_LIST
            {
                get
                {
                    return draw_region_list;
                }
            }
            /// <summary>
            /// Copy of the edited region's points, or null.
            /// </summary>
            public Class_REGION CURRENT_EDIT_REGION
            {
                get
                {
                    return current_edit_region;
                }
            }
            /// <summary>
            /// Copy of the pre-edit points, or null when no confirmation is pending.
            /// </summary>
            public Class_REGION TEMPORARY_REGION
            {
                get
                {
                    return temporary_region;
                }
            }
            public graph_operate DRAW_OPERATE
            {
                get
                {
                    return draw_operate;
                }
            }
        }
        #endregion
        #region 扩展事件
        /// <summary>
        /// 区域显示刷新信号事件
        /// </summary>
        public event EventHandler<region_draw_renew_EventArgs> region_draw_renew_event;
        /// <summary>
        /// Same raising pattern as On_current_region_status_change_event.
        /// </summary>
        private void On_region_draw_renew_event(region_draw_renew_EventArgs e)
        {
            var handler = region_draw_renew_event;
            if (handler != null)
                handler(this, e);
        }
        #endregion
        #region 扩展事件类
        /// <summary>
        /// Copy of all banks taken after a committed edit; listeners can keep these and later pass
        /// one back to operate_record.
        /// </summary>
        public class operate_record__EventArgs : EventArgs
        {
            private List<Class_BANK> bankgroup;
            public operate_record__EventArgs(List<Class_BANK> bank_group_in)
            {
                // Built in the same way as bankgroup_status_renew_EventArgs: new banks, USE_FLAG
                // copied across, then region data.
                bankgroup = new List<Class_BANK>();
                for (int i = 0; i < bank_group_in.Count; i++)
                {
                    if (bank_group_in.Count <= 4)
                    {
                        bankgroup.Add(new Class_BANK(i, 1));
                    }
                    else
                    {
                        bankgroup.Add(new Class_BANK(i, 2));
                    }
                }
                for (int i = 0; i < bank_group_in.Count; i++)
                {
                    if (bank_group_in[i].USE_FLAG == true)
                    {
                        bankgroup[i].USE_FLAG = true;
                    }
                    else
                    {
                        bankgroup[i].USE_FLAG = false;
                    }
                }
                for (int i = 0; i < bank_group_in.Count; i++)
                {
                    bankgroup[i].copy_all_region_data(bank_group_in[i]);
                }
            }
            public List<Class_BANK> BANK_GROUP
            {
                get
                {
                    return bankgroup;
                }
            }
        }
        #endregion
        #region 扩展事件
        public event EventHandler<operate_record__EventArgs> operate_record__event;
        /// <summary>
        /// Same raising pattern as On_current_region_status_change_event.
        /// </summary>
        private void On_operate_record__event(operate_record__EventArgs e)
        {
            var handler = operate_record__event;
            if (handler != null)
                handler(this, e);
        }
        #endregion
        #region 扩展事件类
        /// <summary>
        /// Reports the bank count after set_use_bank_num has clamped it.
        /// </summary>
        public class use_bank_num_change_EventArgs : EventArgs
        {
            /// <summary>
            /// 使用bank数量
            /// </summary>
            private readonly int use_bank_num;
            public use_bank_num_change_EventArgs(int use_bank_num_in)
            {
                use_bank_num = use_bank_num_in;
            }
            public int USE_BANK_NUM
            {
                get
                {
                    return use_bank_num;
                }
            }
        }
        #endregion
        #region 扩展事件
        /// <summary>
        /// 可用BANK数量
        /// </summary>
        public event EventHandler<use_bank_num_change_EventArgs> use_bank_num_change_event;
        /// <summary>
        /// Same raising pattern as On_current_region_status_change_event.
        /// </summary>
        private void On_use_bank_num_change(use_bank_num_change_EventArgs e)
        {
            var handler = use_bank_num_change_event;
            if (handler != null)
                handler(this, e);
        }
        #endregion
        /// <summary>
        /// 默认画区域自动平移间距，单位mm
        /// </summary>
        private int auto_draw_space;
        /// <summary>
        /// Dialog that supplies auto_draw_space; it is created once and reused by
        /// set_auto_draw_space.
        /// </summary>
        private Form_set_auto_draw_space form_set_auto_draw_space;
        /// <summary>
        /// 最大BANK数量
        /// </summary>
        private int max_bank_num;
        /// <summary>
        /// 使用BANK数量
        /// </summary>
        private int use_bank_num;
        /// <summary>
        /// 全局参数
        /// </summary>
        private Class_parameter my_parameter;
        /// <summary>
        /// 切换时间组
        /// </summary>
        private float[] all_bank_switch_time;
        /// <summary>
        /// 切换时间
        /// </summary>
        private float bank_switch_time;
        /// <summary>
        /// 切换时间编码
        /// </summary>
        private int bank_switch_time_code;
        /// <summary>
        /// 信号发送标志
        /// </summary>
        private bool send_light_flag;
        /// <summary>
        /// 发送清空区域信号个数
        /// </summary>
        private int stop_send_light_num;
        /// <summary>
        /// 所有BANK
        /// </summary>
        public List<Class_BANK> BankGroup;
        /// <summary>
        /// 当前编辑BANK
        /// </summary>
        private Class_BANK current_edit_bank;
        /// <summary>
        /// 当前编辑REGION
        /// </summary>
        private Class_REGION current_edit_region;
        /// <summary>
        /// 临时区域缓存
        /// </summary>
        private Class_REGION temp_region;
        /// <summary>
        /// 区域画图确认窗口
        /// </summary>
        private Form_graph form_graph;
        /// <summary>
        /// 临时缩放区域缓存
        /// </summary>
        private Class_REGION temp_region_magnify_reduce;
        /// <summary>
        /// 区域缩放窗口
        /// </summary>
        private Form_region_magnify_reduce form_region_magnify_reduce;
        /// <summary>
        /// 临时旋转BANK缓存
        /// </summary>
        private Class_BANK temp_bank_rotate;
        /// <summary>
        /// BANK旋转窗口
        /// </summary>
        private Form_rotate form_rotate;
        /// <summary>
        /// 临时平移BANK缓存
        /// </summary>
        private Class_BANK temp_bank_move;
        /// <summary>
        /// BANK平移窗口
        /// </summary>
        private Form_bank_move form_bank_move;
        /// <summary>
        /// 区域复制缓存
        /// </summary>
        private Class_REGION region_copy_cache;
        /// <summary>
        /// BANK复制缓存
        /// </summary>
        private Class_BANK temp_bank_save;
        //max_protect_region_30-->max_protect_region_group-->max_protect_region-->Form_region_magnify_reduce
        /// <summary>
        /// 与max_protect_region_30数组内容相同
        /// </summary>
        private Class_REGION max_protect_region_30;
        /// <summary>
        /// 与max_protect_region_40数组内容相同
        /// </summary>
        private Class_REGION max_protect_region_40;
        /// <summary>
        /// 与max_protect_region_50数组内容相同
        /// </summary>
        private Class_REGION max_protect_region_50;
        /// <summary>
        /// 与max_protect_region_70数组内容相同
        /// </summary>
        private Class_REGION max_protect_region_70;
        /// <summary>
        /// 与max_protect_region_150数组内容相同
        /// </summary>
        private Class_REGION max_protect_region_150;
        /// <summary>
        /// 最小停机区域组,不同的速度对应不同的停机区域最小值
        /// </summary>
        public Class_REGION[] max_protect_region_group;
        /// <summary>
        /// 最小停机区域
        /// </summary>
        private Class_REGION max_protect_region;
        //max_warn_region_30-->max_warn_region_group-->max_--warn_region-->Form_region_magnify_reduce
        /// <summary>
        /// 与max_warn_region_30数组内容相同
        /// </summary>
        private Class_REGION max_warn_region_30;
        /// <summary>
        /// 与max_warn_region_40数组内容相同
        /// </summary>
        private Class_REGION max_warn_region_40;
        /// <summary>
        /// 与max_warn_region_50数组内容相同
        /// </summary>
        private Class_REGION max_warn_region_50;
        /// <summary>
        /// 与max_warn_region_70数组内容相同
        /// </summary>
        private Class_REGION max_warn_region_70;
        /// <summary>
        /// 与max_warn_region_150数组内容相同
        /// </summary>
        private Class_REGION max_warn_region_150;
        /// <summary>
        /// 最小警示区域组,不同的速度对应不同的警示区域最小值
        /// </summary>
        public Class_REGION[] max_warn_region_group;
        /// <summary>
        /// 最小警示区域
        /// </summary>
        private Class_REGION max_warn_region;

        /// <summary>
        /// BANK类初始化
        /// </summary>
        /// <param name="bank_num_in">BANK最大数量</param>
        public Class_Bank_Items(int bank_num_in)
        {
            // my_parameter provides the check-distance tables read below, so it has to be created
            // before the limit regions are filled in.
            my_parameter = new Class_parameter();

            // bank_num_in must be at least 1, because BankGroup[0] is indexed a few lines below; a
            // value of 0 throws ArgumentOutOfRangeException there.
            max_bank_num = bank_num_in;
            send_light_flag = false;
            stop_send_light_num = 0;
            // One bank is in use at first; set_use_bank_num changes this later.
            use_bank_num = 1;
            // Eight switch times indexed by BANK_SWITCH_TIME_CODE; valid codes run from 0 to 7.
            all_bank_switch_time = new float[] { (float)0.02, (float)0.05, (float)0.1, (float)0.25, (float)0.5, (float)1, (float)2.5, (float)5 };
            // The default code 2 selects the third entry, 0.1.
            bank_switch_time_code = 2;
            bank_switch_time = all_bank_switch_time[bank_switch_time_code];
            BankGroup = new List<Class_BANK>();
            // For example, bank_num_in 4 gives four banks built as Class_BANK(i, 1), and
            // bank_num_in 8 gives eight built as Class_BANK(i, 2).
            if (bank_num_in <= 4)
            {
                for (int i = 0; i < bank_num_in; i++)
                {
                    BankGroup.Add(new Class_BANK(i, 1));
                }
            }
            else
            {
                for (int i = 0; i < bank_num_in; i++)
                {
                    BankGroup.Add(new Class_BANK(i, 2));
                }
            }
            // Editing starts on bank 0's protect region. The fields are set directly here rather
            // than through renew_current_bank_region, so no status event is raised during
            // construction.
            BankGroup[0].protect_region.EDIT_FLAG = true;
            current_edit_bank = BankGroup[0];
            current_edit_region = current_edit_bank.protect_region;
            // The shared temp_region snapshot for graph confirmation; current_region_draw_graph
            // builds it again whenever it has been set to null.
            temp_region = new Class_REGION(0, region_type.protect);
            form_graph = new Form_graph();
            temp_region_magnify_reduce = new Class_REGION(0, region_type.protect);
            form_region_magnify_reduce = new Form_region_magnify_reduce();
            // Each dialog raises Change_Value with the value entered; the handler applies that
            // value to the live region, starting from the snapshot cache created next to it.
            form_region_magnify_reduce.Change_Value += new EventHandler<Form_region_magnify_reduce.EventArgs_value>(form_region_magnify_reduce_Change_Value);
            // The rotate, move and bank-copy caches are built with second argument 2, so their
            // warn2_region can be used in the more-than-four-banks branches whatever the bank
            // count is.
            temp_bank_rotate = new Class_BANK(0, 2);
            form_rotate = new Form_rotate();
            form_rotate.Change_Value += new EventHandler<Form_rotate.EventArgs_value>(form_rotate_Change_Value);
            temp_bank_move = new Class_BANK(0, 2);
            form_bank_move = new Form_bank_move();
            form_bank_move.Change_Value += new EventHandler<Form_bank_move.EventArgs_value>(form_bank_move_Change_Value);
            // Clipboard for region points; it starts empty, so paste before any copy takes the
            // empty-cache branch.
            region_copy_cache = new Class_REGION(0, region_type.protect);
            temp_bank_save = new Class_BANK(0, 2);

            // Five protect limit regions, one per entry 0 to 4 of the parameter tables. Each is
            // given the inner radius on its outer indexes and the outer radius on its middle
            // indexes by set_max_region_data.
            max_protect_region_30 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_30, my_parameter.Safe_Min_Check_Distance_MM_Min[0], my_parameter.Safe_Min_Check_Distance_MM[0]);
            max_protect_region_40 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_40, my_parameter.Safe_Min_Check_Distance_MM_Min[1], my_parameter.Safe_Min_Check_Distance_MM[1]);
            max_protect_region_50 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_50, my_parameter.Safe_Min_Check_Distance_MM_Min[2], my_parameter.Safe_Min_Check_Distance_MM[2]);
            max_protect_region_70 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_70, my_parameter.Safe_Min_Check_Distance_MM_Min[3], my_parameter.Safe_Min_Check_Distance_MM[3]);
            max_protect_region_150 = new Class_REGION(0, region_type.protect);
            set_max_region_data(max_protect_region_150, my_parameter.Safe_Min_Check_Distance_MM_Min[4], my_parameter.Safe_Min_Check_Distance_MM[4]);
            // The array position is the code taken by set_safe_min_check_object.
            max_protect_region_group = new Class_REGION[] { max_protect_region_30, max_protect_region_40, max_protect_region_50, max_protect_region_70, max_protect_region_150 };
            // Entry 3 is the default limit until set_safe_min_check_object is called.
            max_protect_region = max_protect_region_group[3];

            // The warn limits are built the same way from the warn tables. judge_out_max and
            // out_region_reduce use them for every region that is not protect, so warn2 regions
            // are checked against them too.
            max_warn_region_30 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_30, my_parameter.Warn_Min_Check_Distance_MM_Min[0], my_parameter.Warn_Min_Check_Distance_MM[0]);
            max_warn_region_40 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_40, my_parameter.Warn_Min_Check_Distance_MM_Min[1], my_parameter.Warn_Min_Check_Distance_MM[1]);
            max_warn_region_50 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_50, my_parameter.Warn_Min_Check_Distance_MM_Min[2], my_parameter.Warn_Min_Check_Distance_MM[2]);
            max_warn_region_70 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_70, my_parameter.Warn_Min_Check_Distance_MM_Min[3], my_parameter.Warn_Min_Check_Distance_MM[3]);
            max_warn_region_150 = new Class_REGION(0, region_type.warn1);
            set_max_region_data(max_warn_region_150, my_parameter.Warn_Min_Check_Distance_MM_Min[4], my_parameter.Warn_Min_Check_Distance_MM[4]);
            max_warn_region_group = new Class_REGION[] { max_warn_region_30, max_warn_region_40, max_warn_region_50, max_warn_region_70, max_warn_region_150 };
            // Entry 3 is the default warn limit until set_warn_min_check_object is called.
            max_warn_region = max_warn_region_group[3];

            // With a spacing of 0, current_region_auto_draw only clamps negative radii and clips
            // to the limit.
            auto_draw_space = 0;
            form_set_auto_draw_space = new Form_set_auto_draw_space();
        }
        /// <summary>
        /// 设置当前编辑BANK和区域
        /// </summary>
        /// <param name="bank_num_in">编辑BANK号 0~max_bank_num</param>
        /// <param name="region_num_in">编辑区域号 也即区域类型，0表示停机区，1表示警示区，小于零则表示清空编辑区域</param>
        public void set_current_edit_bank_and_region(int bank_num_in, int region_num_in)
        {
            // Every EDIT_FLAG in every bank is cleared first, so at most one region ends up
            // flagged for editing.
            for (int i = 0; i < BankGroup.Count; i++)
            {
                BankGroup[i].protect_region.EDIT_FLAG = false;
                BankGroup[i].warn1_region.EDIT_FLAG = false;
                BankGroup[i].warn2_region.EDIT_FLAG = false;
            }
            // A negative region_num_in leaves nothing flagged, which clears the selection. Codes
            // above 2 also flag nothing, because no case matches them.
            if (region_num_in >= 0)
            {
                switch (region_num_in)
                {
                    case 0:
                        BankGroup[bank_num_in].protect_region.EDIT_FLAG = true;
                        break;
                    case 1:
                        BankGroup[bank_num_in].warn1_region.EDIT_FLAG = true;
                        break;
                    case 2:
                        BankGroup[bank_num_in].warn2_region.EDIT_FLAG = true;
                        break;
                }
            }
            // The current bank and region are worked out again from the flags.
            // get_current_edit_region also needs DISPLAY to be true, so choosing a hidden region
            // leaves current_edit_region null.
            renew_current_bank_region();

            // A snapshot is recorded, then the display is redrawn, then the status is reported;
            // the draw and status events see the selection just worked out.
            On_operate_record__event(new operate_record__EventArgs(BankGroup));

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            On_bankgroup_status_renew_event(new bankgroup_status_renew_EventArgs(current_edit_bank, current_edit_region, max_bank_num, BankGroup));
        }
        /// <summary>
        /// 设置区域显示
        /// </summary>
        /// <param name="bank_num_in">BANK号</param>
        /// <param name="region_num_in">区域号 也即区域类型</param>
        /// <param name="display_flag">区域显示标志</param>
        public void set_region_display(int bank_num_in, int region_num_in, bool display_flag)
        {
            // region_num_in uses the same 0/1/2 codes. Hiding the edited region does not clear its
            // EDIT_FLAG, but renew_current_bank_region stops treating it as current; showing it
            // again makes it current again.
            switch (region_num_in)
            {
                case 0:
                    BankGroup[bank_num_in].protect_region.DISPLAY = display_flag;
                    break;
                case 1:
                    BankGroup[bank_num_in].warn1_region.DISPLAY = display_flag;
                    break;
                case 2:
                    BankGroup[bank_num_in].warn2_region.DISPLAY = display_flag;
                    break;
            }
            renew_current_bank_region();

            On_operate_record__event(new operate_record__EventArgs(BankGroup));

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            On_bankgroup_status_renew_event(new bankgroup_status_renew_EventArgs(current_edit_bank, current_edit_region, max_bank_num, BankGroup));
        }
        /// <summary>
        /// 设置所有区域显示
        /// </summary>
        /// <param name="flag">true表示所有区域显示，false表示所有区域隐藏</param>
        public void set_all_region_display(bool flag)
        {
            // Only banks below use_bank_num change; regions of unused banks keep their DISPLAY and
            // EDIT_FLAG values.
            if (flag == true)
            {
                for (int i = 0; i < use_bank_num; i++)
                {
                    BankGroup[i].protect_region.DISPLAY = true;
                    BankGroup[i].warn1_region.DISPLAY = true;
                    BankGroup[i].warn2_region.DISPLAY = true;
                }
                // When showing, only the status event is raised; no snapshot is recorded and no
                // redraw is requested here.
                renew_current_bank_region();

                On_bankgroup_status_renew_event(new bankgroup_status_renew_EventArgs(current_edit_bank, current_edit_region, max_bank_num, BankGroup));
            }
            else
            {
                // When hiding, EDIT_FLAG is cleared as well, so nothing in the used banks stays
                // selected after the regions are shown again.
                for (int i = 0; i < use_bank_num; i++)
                {
                    BankGroup[i].protect_region.DISPLAY = false;
                    BankGroup[i].protect_region.EDIT_FLAG = false;
                    BankGroup[i].warn1_region.DISPLAY = false;
                    BankGroup[i].warn1_region.EDIT_FLAG = false;
                    BankGroup[i].warn2_region.DISPLAY = false;
                    BankGroup[i].warn2_region.EDIT_FLAG = false; 
                }
                renew_current_bank_region();

                On_operate_record__event(new operate_record__EventArgs(BankGroup));

                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
                On_bankgroup_status_renew_event(new bankgroup_status_renew_EventArgs(current_edit_bank, current_edit_region, max_bank_num, BankGroup));
            }
        }
        /// <summary>
        /// 区域显示并编辑图形
        /// </summary>
        /// <param name="graph_in">图形</param>
        public void current_region_draw_graph(Class_graph graph_in)
        {
            // Returns without any message when no region is selected.
            if (current_edit_region == null)
            {
                return;
            }
            // temp_region is set to null at the end of each confirmation, so it is built again
            // here when needed.
            if (temp_region == null)
            {
                temp_region = new Class_REGION(0, region_type.protect);
            }
            // Saves the region before the graph is applied, so Cancel can put it back.
            temp_region.copy(current_edit_region.REGION_POINT_GROUP);

            // edit_graph returns true when it changed the region. The first redraw shows the new
            // shape with the saved shape passed as TEMPORARY_REGION, so both are visible while the
            // dialog is open.
            if (current_edit_region.edit_graph(graph_in) == true)
            {
                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, temp_region, graph_in.OPERATE));

                if (graph_in.OPERATE == graph_operate.add)
                {
                    form_graph.change_label("是否添加该图形？");
                }
                else
                {
                    form_graph.change_label("是否删除该图形？");
                }
                // Cancel copies the saved points back and records nothing. Any other result keeps
                // the change and records a snapshot.
                if (form_graph.ShowDialog() == DialogResult.Cancel)
                {
                    current_edit_region.copy(temp_region.REGION_POINT_GROUP);
                }
                else
                {
                    On_operate_record__event(new operate_record__EventArgs(BankGroup));
                }
                // The snapshot is cleared before the final redraw, so that redraw carries no
                // temporary region.
                temp_region = null;
                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, temp_region, graph_in.OPERATE));
            }
            else
            {
                MessageBox.Show("操作无效！");
            }

            // The limit check runs whether the graph was accepted, cancelled or rejected.
            region_out(current_edit_region);
        }
        /// <summary>
        /// 设置默认画区域自动平移间距
        /// </summary>
        public void set_auto_draw_space()
        {
            // The spacing is read back after the dialog closes, whatever button closed it.
            form_set_auto_draw_space.ShowDialog();
            auto_draw_space = form_set_auto_draw_space.space;
        }
        /// <summary>
        /// 区域显示并自动平移图形
        /// </summary>
        /// <param name="region_in">区域</param>
        public void current_region_auto_draw(Class_REGION region_in)
        {
            // Returns without a message when no region is selected.
            if (current_edit_region == null)
            {
                return;
            }
            if (temp_region == null)
            {
                temp_region = new Class_REGION(0, region_type.protect);
            }
            temp_region.copy(current_edit_region.REGION_POINT_GROUP);
            temp_region = null;
            // Subtracts auto_draw_space from each radius of region_in and clamps at zero; with a
            // spacing of 30, R 100 becomes 70 and R 20 becomes 0. region_in itself is changed, so
            // the caller's region changes too.
            for (int i = 0; i < region_in.REGION_POINT_GROUP.Length; i++)
            {
                region_in.REGION_POINT_GROUP[i].R -= auto_draw_space;
                if (region_in.REGION_POINT_GROUP[i].R < 0)
                {
                    region_in.REGION_POINT_GROUP[i].R = 0;
                }
            }
            // out_region_reduce clips to the limit without asking, unlike region_out, so repeated
            // auto-draw calls never leave the region beyond the limit.
            current_edit_region.copy(region_in.REGION_POINT_GROUP);
            out_region_reduce(current_edit_region);

            // No snapshot is recorded per call; current_region_auto_draw_over records one when the
            // series of calls ends.
            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, temp_region, graph_operate.add));
        }
        /// <summary>
        /// 当前编辑区域自动平移结束
        /// </summary>
        public void current_region_auto_draw_over()
        {
            // Records a single snapshot once auto-drawing is finished, instead of one for each
            // intermediate shape.
            On_operate_record__event(new operate_record__EventArgs(BankGroup));
        }
        /// <summary>
        /// 选择编辑区域添加该编辑点
        /// </summary>
        /// <param name="edit_point_code">编辑点编号</param>
        public void add_edit_point(int edit_point_code)
        {
            // Unlike the graph methods, a missing selection shows a message here.
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // edit_point_code indexes REGION_POINT_GROUP directly and must be in range. This only
            // sets the point's flag; nothing in this class clears point flags.
            current_edit_region.REGION_POINT_GROUP[edit_point_code].EDIT_FLAG = true;

            On_operate_record__event(new operate_record__EventArgs(BankGroup));

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
        }
        /// <summary>
        /// 拖动编辑点，将原始区域拖动后形成拖动后区域
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        /// <param name="r">拖动前区域</param>
        /// <param name="start_n">拖动起始点</param>
        public void drag_edit_point(int x, int y, Class_REGION r, int start_n)
        {
            // r is the shape from before the drag began. Each call first restores that shape and
            // then drags point start_n to (x, y), so repeated calls during one drag each start
            // from the same original rather than adding up.
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            current_edit_region.copy(r.REGION_POINT_GROUP);
            current_edit_region.drag_point(new Point(x, y), r.REGION_POINT_GROUP, start_n);

            // A snapshot is recorded on every call, which means on every drag step.
            On_operate_record__event(new operate_record__EventArgs(BankGroup));

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
        }
        /// <summary>
        /// 拖动编辑点结束后检查区域，区域超过最大范围，如果是，则去除超出的部分
        /// </summary>
        public void drag_edit_point_over()
        {
            // Only the limit check is done here, because the drag itself was already recorded step
            // by step.
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            region_out(current_edit_region);

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
        }
        /// <summary>
        /// 检查区域，区域超过最大范围，如果是，则去除超出的部分
        /// </summary>
        /// <param name="region">区域</param>
        private void region_out(Class_REGION region)
        {
            // Asks only when some radius is beyond the limit. Yes clips, records and redraws; No
            // leaves the region beyond the limit unchanged.
            if (judge_out_max(region) == true)
            {
                if (MessageBox.Show("区域超出最大范围，是否去除超出范围部分?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    out_region_reduce(region);

                    On_operate_record__event(new operate_record__EventArgs(BankGroup));

                    On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
                }
            }
        }
        /// <summary>
        /// 判断用户区域是否超出最大范围
        /// </summary>
        /// <param name="region">用户区域</param>
        /// <returns>flase表示不超出最大范围，true表示超出最大范围</returns>
        public bool judge_out_max(Class_REGION region)
        {
            // Compares each point's radius with the point at the same index in the limit region;
            // protect regions use max_protect_region and every other type uses max_warn_region.
            // Stops at the first radius strictly greater than the limit, so a radius equal to the
            // limit counts as inside.
            bool flag = false;
            if (region.TYPE == region_type.protect)
            {
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    if (region.REGION_POINT_GROUP[i].R > max_protect_region.REGION_POINT_GROUP[i].R)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    if (region.REGION_POINT_GROUP[i].R > max_warn_region.REGION_POINT_GROUP[i].R)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// 去除超出范围部分
        /// </summary>
        /// <param name="region">区域</param>
        public void out_region_reduce(Class_REGION region)
        {
            // The first pass marks edit points: the first or last point when it is at or over the
            // limit, and middle points at or over the limit that have one neighbour within the
            // limit and the other beyond it. For example, with a limit of 100 everywhere, R
            // [90,120,120,120,90] marks points 1 and 3 only.
            if (region.TYPE == region_type.protect)
            {
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    if (region.REGION_POINT_GROUP[i].R >= max_protect_region.REGION_POINT_GROUP[i].R)
                    {
                        if (i == 0 || i == region.REGION_POINT_GROUP.Length - 1)
                        {
                            if (region.REGION_POINT_GROUP[i].EDIT_FLAG == false)
                            {
                                region.REGION_POINT_GROUP[i].EDIT_FLAG = true;
                            }
                        }
                        else
                        {
                            if ((region.REGION_POINT_GROUP[i - 1].R <= max_protect_region.REGION_POINT_GROUP[i - 1].R) && (region.REGION_POINT_GROUP[i + 1].R > max_protect_region.REGION_POINT_GROUP[i + 1].R))
                            {
                                if (region.REGION_POINT_GROUP[i].EDIT_FLAG == false)
                                {
                                    region.REGION_POINT_GROUP[i].EDIT_FLAG = true;
                                }
                            }
                            if ((region.REGION_POINT_GROUP[i - 1].R > max_protect_region.REGION_POINT_GROUP[i - 1].R) && (region.REGION_POINT_GROUP[i + 1].R <= max_protect_region.REGION_POINT_GROUP[i + 1].R))
                            {
                                if (region.REGION_POINT_GROUP[i].EDIT_FLAG == false)
                                {
                                    region.REGION_POINT_GROUP[i].EDIT_FLAG = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Non-protect regions follow the same marking rule against max_warn_region.
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    if (region.REGION_POINT_GROUP[i].R >= max_warn_region.REGION_POINT_GROUP[i].R)
                    {
                        if (i == 0 || i == region.REGION_POINT_GROUP.Length - 1)
                        {
                            if (region.REGION_POINT_GROUP[i].EDIT_FLAG == false)
                            {
                                region.REGION_POINT_GROUP[i].EDIT_FLAG = true;
                            }
                        }
                        else
                        {
                            if ((region.REGION_POINT_GROUP[i - 1].R <= max_warn_region.REGION_POINT_GROUP[i - 1].R) && (region.REGION_POINT_GROUP[i + 1].R > max_warn_region.REGION_POINT_GROUP[i + 1].R))
                            {
                                if (region.REGION_POINT_GROUP[i].EDIT_FLAG == false)
                                {
                                    region.REGION_POINT_GROUP[i].EDIT_FLAG = true;
                                }
                            }
                            if ((region.REGION_POINT_GROUP[i - 1].R > max_warn_region.REGION_POINT_GROUP[i - 1].R) && (region.REGION_POINT_GROUP[i + 1].R <= max_warn_region.REGION_POINT_GROUP[i + 1].R))
                            {
                                if (region.REGION_POINT_GROUP[i].EDIT_FLAG == false)
                                {
                                    region.REGION_POINT_GROUP[i].EDIT_FLAG = true;
                                }
                            }
                        }
                    }
                }
            }

            // Clipping comes after marking, because marking reads the unclipped radii of the
            // neighbours; clipping first would bring them down to the limit and change which
            // points pass the tests. The example above ends as [90,100,100,100,90].
            if (region.TYPE == region_type.protect)
            {
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    if (region.REGION_POINT_GROUP[i].R > max_protect_region.REGION_POINT_GROUP[i].R)
                    {
                        region.REGION_POINT_GROUP[i].R = max_protect_region.REGION_POINT_GROUP[i].R;
                    }
                }
            }
            else
            {
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    if (region.REGION_POINT_GROUP[i].R > max_warn_region.REGION_POINT_GROUP[i].R)
                    {
                        region.REGION_POINT_GROUP[i].R = max_warn_region.REGION_POINT_GROUP[i].R;
                    }
                }
            }
        }
        /// <summary>
        /// 设置不同速度对应的安全设置最小值
        /// </summary>
        /// <param name="safe_min_check_object_code_in">0:30;1:40;2:50;3:70;4:150</param>
        public void set_safe_min_check_object(int safe_min_check_object_code_in)
        {
            // Codes 0 to 4 index max_protect_region_group, and other values throw
            // IndexOutOfRangeException. Only the limit changes; existing regions are not checked
            // again until the next region_out or out_region_reduce.
            max_protect_region = max_protect_region_group[safe_min_check_object_code_in];
        }
        /// <summary>
        /// 设置不同速度对应的警示设置最小值
        /// </summary>
        /// <param name="warn_min_check_object_code_in">0:30;1:40;2:50;3:70;4:150</param>
        public void set_warn_min_check_object(int warn_min_check_object_code_in)
        {
            // Same codes for max_warn_region_group. The new limit applies to warn1 and warn2
            // checks from the next check on.
            max_warn_region = max_warn_region_group[warn_min_check_object_code_in];
        }
        /// <summary>
        /// 设置区域放大缩小值，打开窗口
        /// </summary>
        public void region_magnify_reduce()
        {
            // Shows a message and returns when no region is selected, so the Change_Value handler
            // is not triggered from this method without a region.
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // The handler scales from this saved shape, so entering several values in turn does
            // not compound them.
            temp_region_magnify_reduce.copy(current_edit_region.REGION_POINT_GROUP);
            // Yes keeps the scaled shape and records it. Any other result restores the saved
            // points and redraws.
            if (form_region_magnify_reduce.ShowDialog() == DialogResult.Yes)
            {
                On_operate_record__event(new operate_record__EventArgs(BankGroup));
            }
            else
            {
                current_edit_region.copy(temp_region_magnify_reduce.REGION_POINT_GROUP);
                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            }
            region_out(current_edit_region);
        }
        /// <summary>
        /// 设置区域放大缩小值，关闭窗口，执行区域操作
        /// </summary>
        private void form_region_magnify_reduce_Change_Value(object sender, Form_region_magnify_reduce.EventArgs_value e)
        {
            // Scales the live region from the saved points by e.VALUE and redraws straight away;
            // it uses current_edit_region without a check, relying on region_magnify_reduce having
            // checked it before showing the dialog.
            current_edit_region.magnify_or_reduce(e.VALUE, temp_region_magnify_reduce.REGION_POINT_GROUP);
            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
        }
        /// <summary>
        /// BANK区域旋转打开窗口
        /// </summary>
        public void all_region_rotate()
        {
            // The check is on the bank, but it fails exactly when no region is selected, since
            // get_current_edit_bank is null only then.
            if (current_edit_bank == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // warn2 is saved only when there are more than four banks, so only then is it rotated
            // and restored.
            if (max_bank_num <= 4)
            {
                temp_bank_rotate.protect_region.copy(current_edit_bank.protect_region.REGION_POINT_GROUP);
                temp_bank_rotate.warn1_region.copy(current_edit_bank.warn1_region.REGION_POINT_GROUP);
            }
            else
            {
                temp_bank_rotate.protect_region.copy(current_edit_bank.protect_region.REGION_POINT_GROUP);
                temp_bank_rotate.warn1_region.copy(current_edit_bank.warn1_region.REGION_POINT_GROUP);
                temp_bank_rotate.warn2_region.copy(current_edit_bank.warn2_region.REGION_POINT_GROUP);
            }
            // Yes records the rotated bank. Any other result copies back the saved regions and
            // redraws.
            if (form_rotate.ShowDialog() == DialogResult.Yes)
            {
                On_operate_record__event(new operate_record__EventArgs(BankGroup));
            }
            else
            {
                if (max_bank_num <= 4)
                {
                    current_edit_bank.protect_region.copy(temp_bank_rotate.protect_region.REGION_POINT_GROUP);
                    current_edit_bank.warn1_region.copy(temp_bank_rotate.warn1_region.REGION_POINT_GROUP);
                }
                else
                {
                    current_edit_bank.protect_region.copy(temp_bank_rotate.protect_region.REGION_POINT_GROUP);
                    current_edit_bank.warn1_region.copy(temp_bank_rotate.warn1_region.REGION_POINT_GROUP);
                    current_edit_bank.warn2_region.copy(temp_bank_rotate.warn2_region.REGION_POINT_GROUP);
                }
                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            }
            // Each of the three regions is checked on its own, so up to three clip prompts can
            // appear. warn2 is checked even when there are four banks or fewer.
            region_out(current_edit_bank.protect_region);
            region_out(current_edit_bank.warn1_region);
            region_out(current_edit_bank.warn2_region);
        }
        /// <summary>
        /// BANK区域旋转关闭窗口，执行旋转操作
        /// </summary>
        private void form_rotate_Change_Value(object sender, Form_rotate.EventArgs_value e)
        {
            // Rotates each region of the bank by e.VALUE starting from its saved shape, so
            // successive values replace each other instead of adding up.
            if (max_bank_num <= 4)
            {
                current_edit_bank.protect_region.rotate(e.VALUE, temp_bank_rotate.protect_region.REGION_POINT_GROUP);
                current_edit_bank.warn1_region.rotate(e.VALUE, temp_bank_rotate.warn1_region.REGION_POINT_GROUP);
            }
            else
            {
                current_edit_bank.protect_region.rotate(e.VALUE, temp_bank_rotate.protect_region.REGION_POINT_GROUP);
                current_edit_bank.warn1_region.rotate(e.VALUE, temp_bank_rotate.warn1_region.REGION_POINT_GROUP);
                current_edit_bank.warn2_region.rotate(e.VALUE, temp_bank_rotate.warn2_region.REGION_POINT_GROUP);
            }
            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));

        }
        /// <summary>
        /// BANK区域平移打开窗口
        /// </summary>
        public void all_region_move()
        {
            // Same check as all_region_rotate; when no bank is selected, no region is selected
            // either.
            if (current_edit_bank == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            if (max_bank_num <= 4)
            {
                temp_bank_move.protect_region.copy(current_edit_bank.protect_region.REGION_POINT_GROUP);
                temp_bank_move.warn1_region.copy(current_edit_bank.warn1_region.REGION_POINT_GROUP);
            }
            else
            {
                temp_bank_move.protect_region.copy(current_edit_bank.protect_region.REGION_POINT_GROUP);
                temp_bank_move.warn1_region.copy(current_edit_bank.warn1_region.REGION_POINT_GROUP);
                temp_bank_move.warn2_region.copy(current_edit_bank.warn2_region.REGION_POINT_GROUP);
            }
            // Yes records the moved bank. Any other result copies back the saved regions and
            // redraws.
            if (form_bank_move.ShowDialog() == DialogResult.Yes)
            {
                On_operate_record__event(new operate_record__EventArgs(BankGroup));
            }
            else
            {
                if (max_bank_num <= 4)
                {
                    current_edit_bank.protect_region.copy(temp_bank_move.protect_region.REGION_POINT_GROUP);
                    current_edit_bank.warn1_region.copy(temp_bank_move.warn1_region.REGION_POINT_GROUP);
                }
                else
                {
                    current_edit_bank.protect_region.copy(temp_bank_move.protect_region.REGION_POINT_GROUP);
                    current_edit_bank.warn1_region.copy(temp_bank_move.warn1_region.REGION_POINT_GROUP);
                    current_edit_bank.warn2_region.copy(temp_bank_move.warn2_region.REGION_POINT_GROUP);
                }
                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            }
            // Checks each region against its limit after the move, one prompt per region that is
            // over it.
            region_out(current_edit_bank.protect_region);
            region_out(current_edit_bank.warn1_region);
            region_out(current_edit_bank.warn2_region);
        }
        /// <summary>
        /// BANK区域平移关闭窗口，执行平移操作
        /// </summary>
        private void form_bank_move_Change_Value(object sender, Form_bank_move.EventArgs_value e)
        {
            // Moves each region by (VALUE_X, VALUE_Y) starting from its saved shape, so each
            // dialog value replaces the previous one instead of adding to it.
            if (max_bank_num <= 4)
            {
                current_edit_bank.protect_region.move(e.VALUE_X, e.VALUE_Y, temp_bank_move.protect_region.REGION_POINT_GROUP);
                current_edit_bank.warn1_region.move(e.VALUE_X, e.VALUE_Y, temp_bank_move.warn1_region.REGION_POINT_GROUP);
            }
            else
            {
                current_edit_bank.protect_region.move(e.VALUE_X, e.VALUE_Y, temp_bank_move.protect_region.REGION_POINT_GROUP);
                current_edit_bank.warn1_region.move(e.VALUE_X, e.VALUE_Y, temp_bank_move.warn1_region.REGION_POINT_GROUP);
                current_edit_bank.warn2_region.move(e.VALUE_X, e.VALUE_Y, temp_bank_move.warn2_region.REGION_POINT_GROUP);
            }
            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
        }
        /// <summary>
        /// 删除区域
        /// </summary>
        public void delete_region()
        {
            // A non-null current_edit_bank means current_edit_region is also set, since the bank
            // is found from the region.
            if (current_edit_bank == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // Deleting only happens after the user answers Yes; the region stays selected and is
            // redrawn in its deleted state.
            if (MessageBox.Show("确定删除该区域?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                current_edit_region.delete();

                On_operate_record__event(new operate_record__EventArgs(BankGroup));

                On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            }
        }
        /// <summary>
        /// 区域复制
        /// </summary>
        public void region_copy()
        {
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // Only points are copied into the cache, which keeps the protect type it was built
            // with; a paste likewise changes only the target's points, so the target keeps its own
            // type.
            region_copy_cache.copy(current_edit_region.REGION_POINT_GROUP);
            MessageBox.Show("区域复制成功");
        }
        /// <summary>
        /// 区域粘贴
        /// </summary>
        public void region_paste()
        {
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // A cache whose STATUS is region_null means nothing, or an empty region, was copied;
            // pasting it is offered as a delete instead.
            if (region_copy_cache.STATUS != region_status.region_null)
            {
                current_edit_region.copy(region_copy_cache.REGION_POINT_GROUP);

                On_operate_record__event(new operate_record__EventArgs(BankGroup));
            }
            else
            {
                if (MessageBox.Show("复制区域为空，执行粘贴将删除该区域，是否执行？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    current_edit_region.delete();
                }
            }
            // The redraw and limit check run in both branches, including after the user declines
            // to delete.
            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            region_out(current_edit_region);
        }
        /// <summary>
        /// 左右互换粘贴
        /// </summary>
        public void region_left_swap_right_paste()
        {
            if (current_edit_region == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            if (region_copy_cache.STATUS != region_status.region_null)
            {
                // Same as region_paste, except that the points are mirrored left to right by
                // copy_swap_left_right as they are copied.
                current_edit_region.copy_swap_left_right(region_copy_cache.REGION_POINT_GROUP);

                On_operate_record__event(new operate_record__EventArgs(BankGroup));
            }
            else
            {
                if (MessageBox.Show("复制区域为空，执行粘贴将删除该区域，是否执行？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    current_edit_region.delete();
                }
            }
            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            region_out(current_edit_region);
        }
        /// <summary>
        /// BANK复制
        /// </summary>
        public void bank_copy()
        {
            if (current_edit_bank == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // warn2 is saved only when there are more than four banks; the cache otherwise keeps
            // whatever warn2 points it had.
            if (max_bank_num <= 4)
            {
                temp_bank_save.protect_region.copy(current_edit_bank.protect_region.REGION_POINT_GROUP);
                temp_bank_save.warn1_region.copy(current_edit_bank.warn1_region.REGION_POINT_GROUP);
            }
            else
            {
                temp_bank_save.protect_region.copy(current_edit_bank.protect_region.REGION_POINT_GROUP);
                temp_bank_save.warn1_region.copy(current_edit_bank.warn1_region.REGION_POINT_GROUP);
                temp_bank_save.warn2_region.copy(current_edit_bank.warn2_region.REGION_POINT_GROUP);
            }
            MessageBox.Show("BANK复制成功");
        }
        /// <summary>
        /// BANK粘贴
        /// </summary>
        public void bank_paste()
        {
            if (current_edit_bank == null)
            {
                MessageBox.Show("请选择编辑区域！");
                return;
            }
            // Pastes whatever the bank cache holds; before any bank_copy that is the empty bank
            // built in the constructor.
            if (max_bank_num <= 4)
            {
                current_edit_bank.protect_region.copy(temp_bank_save.protect_region.REGION_POINT_GROUP);
                current_edit_bank.warn1_region.copy(temp_bank_save.warn1_region.REGION_POINT_GROUP);
            }
            else
            {
                current_edit_bank.protect_region.copy(temp_bank_save.protect_region.REGION_POINT_GROUP);
                current_edit_bank.warn1_region.copy(temp_bank_save.warn1_region.REGION_POINT_GROUP);
                current_edit_bank.warn2_region.copy(temp_bank_save.warn2_region.REGION_POINT_GROUP);
            }
            On_operate_record__event(new operate_record__EventArgs(BankGroup));

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            // The success message appears before the limit checks, which can then ask to clip any
            // of the three pasted regions.
            MessageBox.Show("BANK粘贴成功");
            region_out(current_edit_bank.protect_region);
            region_out(current_edit_bank.warn1_region);
            region_out(current_edit_bank.warn2_region);
        }
        /// <summary>
        /// 使用指定BANK信息
        /// </summary>
        /// <param name="BankGroup_in">指定BANK信息</param>
        public void operate_record(List<Class_BANK> BankGroup_in)
        {
            // Replaces the region data of bank i with that of snapshot bank i, for example a list
            // received from operate_record__event. The snapshot must not have more entries than
            // BankGroup. USE_FLAG and the switch settings are left as they are.
            for (int i = 0; i < BankGroup_in.Count; i++)
            {
                BankGroup[i].copy_all_region_data(BankGroup_in[i]);
            }

            // The selection is worked out again because the restored regions carry their own
            // DISPLAY and EDIT_FLAG values. No operate_record__event is raised, so applying a
            // stored snapshot does not add another record.
            renew_current_bank_region();

            On_region_draw_renew_event(new region_draw_renew_EventArgs(BankGroup, USE_BANK_NUM, max_bank_num, current_edit_region, null, graph_operate.add));
            On_bankgroup_status_renew_event(new bankgroup_status_renew_EventArgs(current_edit_bank, current_edit_region, max_bank_num, BankGroup));
        }
        #region 功能函数
        /// <summary>
        /// 最大BANK数量
        /// </summary>
        public int MAX_BANK_NUM
        {
            get {
                return max_bank_num;
            }
        }
        /// <summary>
        /// 可用BANK数量
        /// </summary>
        public int USE_BANK_NUM
        {
            get {
                return use_bank_num;
            }
        }
        /// <summary>
        /// 刷新界面显示
        /// </summary>
        public void renew_current_bank_region()
        {
            // The bank comes from the region lookup, so both always refer to the same selection;
            // the scan runs twice because get_current_edit_bank repeats it.
            current_edit_bank = get_current_edit_bank();
            current_edit_region = get_current_edit_region();
            On_current_region_status_change_event(new current_region_status_change_EventArgs(current_edit_region));
        }
        /// <summary>
        /// 获取当前编辑区域
        /// </summary>
        /// <returns>当前编辑区域，可能为NNULL</returns>
        public Class_REGION get_current_edit_region()
        {
            // Returns the first region that is both displayed and flagged, scanning banks in order
            // and protect, warn1, warn2 within each bank. Unused banks are scanned too.
            for (int i = 0; i < BankGroup.Count; i++)
            {
                if (BankGroup[i].protect_region.DISPLAY == true && BankGroup[i].protect_region.EDIT_FLAG == true)
                {
                    return BankGroup[i].protect_region;
                }
                if (BankGroup[i].warn1_region.DISPLAY == true && BankGroup[i].warn1_region.EDIT_FLAG == true)
                {
                    return BankGroup[i].warn1_region;
                }
                if (BankGroup[i].warn2_region.DISPLAY == true && BankGroup[i].warn2_region.EDIT_FLAG == true)
                {
                    return BankGroup[i].warn2_region;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取当前编辑BANK
        /// </summary>
        /// <returns>当前编辑BANK，可能为NULL</returns>
        public Class_BANK get_current_edit_bank()
        {
            // The region's BANK_NUM is used as the index into BankGroup.
            Class_REGION r = get_current_edit_region();
            if(r!=null)
            {
                return BankGroup[r.BANK_NUM];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 设置使用BANK数量
        /// </summary>
        /// <param name="use_bank_num_in">使用BANKs数量</param>
        public void set_use_bank_num(int use_bank_num_in)
        {
            // Reducing the number of banks resets all switch settings: bank 0 gets 1 and the other
            // banks get 0, as Class_BANK starts them. Switch entries that refer to removed banks do
            // not survive.
            if (use_bank_num_in < use_bank_num)
            {
                for (int i = 0; i < max_bank_num; i++)
                {
                    BankGroup[i].SWITCH_ENABLE_1 = false;
                    BankGroup[i].SWITCH_ENABLE_2 = false;
                    BankGroup[i].SWITCH_ENABLE_3 = false;
                    if (i == 0)
                    {
                        BankGroup[i].SWITCH_NUM_1 = 1;
                        BankGroup[i].SWITCH_NUM_2 = 1;
                        BankGroup[i].SWITCH_NUM_3 = 1;
                    }
                    else
                    {
                        BankGroup[i].SWITCH_NUM_1 = 0;
                        BankGroup[i].SWITCH_NUM_2 = 0;
                        BankGroup[i].SWITCH_NUM_3 = 0;
                    }
                }
            }
            // Clamps only the upper end; for example, a max of 8 and an input of 10 gives 8. No
            // lower bound is applied here.
            if (use_bank_num_in > max_bank_num)
            {
                use_bank_num = max_bank_num;
            }
            else
            {
                use_bank_num = use_bank_num_in;
            }
            // Banks below the count are marked as used and all others as unused, across the full
            // max_bank_num range.
            for (int i = 0; i < max_bank_num; i++)
            {
                if (i < use_bank_num)
                {
                    BankGroup[i].USE_FLAG = true;
                }
                else
                {
                    BankGroup[i].USE_FLAG = false;
                }
            }
            renew_current_bank_region();

            // Listeners receive the clamped count and then the refreshed status.
            On_use_bank_num_change(new use_bank_num_change_EventArgs(use_bank_num));
            On_bankgroup_status_renew_event(new bankgroup_status_renew_EventArgs(current_edit_bank, current_edit_region, max_bank_num, BankGroup));
        }
        /// <summary>
        /// 设置BANK信息
        /// </summary>
        /// <param name="bank_num_in">BANK号</param>
        /// <param name="switch_enable_1_in">第1路切换信号有效</param>
        /// <param name="switch_num_1_in">第1路切换信号</param>
        /// <param name="switch_enable_2_in">第2路切换信号有效</param>
        /// <param name="switch_num_2_in">第2路切换信号</param>
        /// <param name="switch_enable_3_in">第3路切换信号有效</param>
        /// <param name="switch_num_3_in">第3路切换信号</param>
        /// <param name="bank_note_in">BANK解释信息</param>
        public void set_n_bank_message(int bank_num_in, bool switch_enable_1_in, int switch_num_1_in, bool switch_enable_2_in, int switch_num_2_in, bool switch_enable_3_in, int switch_num_3_in, string bank_note_in)
        {
            // All switch fields and the note are overwritten as given, with no range checks and no
            // events raised.
            BankGroup[bank_num_in].SWITCH_ENABLE_1 = switch_enable_1_in;
            BankGroup[bank_num_in].SWITCH_NUM_1 = switch_num_1_in;
            BankGroup[bank_num_in].SWITCH_ENABLE_2 = switch_enable_2_in;
            BankGroup[bank_num_in].SWITCH_NUM_2 = switch_num_2_in;
            BankGroup[bank_num_in].SWITCH_ENABLE_3 = switch_enable_3_in;
            BankGroup[bank_num_in].SWITCH_NUM_3 = switch_num_3_in;
            BankGroup[bank_num_in].NOTE = bank_note_in;
        }
        /// <summary>
        /// Indexes 0 to 7 of this table are the valid values for BANK_SWITCH_TIME_CODE.
        /// </summary>
        public float[] ALL_BANK_SWITCH_TIME
        {
            get
            {
                return all_bank_switch_time;
            }
        }
        /// <summary>
        /// Always the table entry for the current code; it has no setter of its own.
        /// </summary>
        public float BANK_SWITCH_TIME
        {
            get
            {
                return bank_switch_time;
            }
        }
        /// <summary>
        /// Setting the code also looks up the matching time; for example, code 5 gives 1 and code 0
        /// gives 0.02. A code outside 0 to 7 throws IndexOutOfRangeException.
        /// </summary>
        public int BANK_SWITCH_TIME_CODE
        {
            get
            {
                return bank_switch_time_code;
            }
            set
            {
                bank_switch_time_code = value;
                bank_switch_time = all_bank_switch_time[bank_switch_time_code];
            }
        }
        /// <summary>
        /// 使能信号发送
        /// </summary>
        public bool SEND_LIGHT_FLAG
        {
            get
            {
                return send_light_flag;
            }
            // Turning the flag on works only when two or more banks are in use; otherwise the
            // value is ignored without any error. Turning it off always works.
            set
            {
                if (value == true)
                {
                    if (use_bank_num >= 2)
                    {
                        send_light_flag = value;
                    }
                }
                else
                {
                    send_light_flag = value;
                }
            }
        }
        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public int STOP_SEND_LIGHT_NUM
        {
            get
            {
                return stop_send_light_num;
            }
            set
            {
                stop_send_light_num = value;
            }
        }
        /// <summary>
        /// 初始化全局变量里的max_protect_region_30，max_protect_region_40，max_protect_region_50，max_protect_region_70，max_protect_region_150
        /// </summary>
        /// <param name="r">待设置区域</param>
        /// <param name="r1">最内层区域信息</param>
        /// <param name="r2">最外层区域信息</param>
        private void set_max_region_data(Class_REGION r, int r1, int r2)
        {
            // Indexes 0 to 89 and 451 to the end get the inner radius r1, and indexes 90 to 450
            // inclusive get the outer radius r2. The region must have at least 451 points, or the
            // middle loop throws.
            int i = 0;
            for (i = 0; i < 90; i++)
            {
                r.REGION_POINT_GROUP[i].R = r1;
            }
            for (i = 90; i <= 450; i++)
            {
                r.REGION_POINT_GROUP[i].R = r2;
            }
            for (i = 451; i < r.REGION_POINT_GROUP.Length; i++)
            {
                r.REGION_POINT_GROUP[i].R = r1;
            }
        }
        #endregion
    }
}
