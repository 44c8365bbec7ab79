using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports; // 串口控件
using System.Windows.Forms; //
using System.Threading;
using System.IO.IsolatedStorage;
using System.Xml.Serialization; // 使用xml序列化功能
using System.Runtime.InteropServices; // 调用struct序列化功能
using System.Threading.Tasks; // . 并行计算

using ClassLibrary_common;
using ClassLibrary_data_interface;

namespace ClassLibrary_communication
{
    /// <summary>
    /// Public commands show modal dialogs and message boxes, which need a UI thread, while measure
    /// and monitor events come from the receive thread; three threads touch this object: the UI
    /// thread, the SerialPort event thread running sp_DataReceived, and the thread running
    /// continuous_data_dispose.
    /// </summary>
    public class Class_communication // 功能: 用于和BETA100通信的类,电脑上所有数据和通信均在COM_data类统一管理，其他人通过实例化COM_data进行相应操作
    {

        #region 公共的 event
        
        #region 事件1 通信口状态
        // 2.定义event的参数类型(辅助类型)
        public class COM_change_EventArgs : EventArgs
        {
            /// <summary>
            /// Set once by the constructor and read through COM_STATUS; the timer tick passes
            /// either the port name followed by 打开 or the fixed text COM未打开.
            /// </summary>
            private string com_status;

            public COM_change_EventArgs(string com_status_in)
            {
                this.com_status = com_status_in;
            }

            public string COM_STATUS
            {
                get { return this.com_status; }
            }
        }
        // 1.定义事件event
        // 3.定义对外公共事件
        public event EventHandler<COM_change_EventArgs> COM_status_change;
        // 4. 在该类内部声明触发事件的方法
        private void On_COM_status_change(COM_change_EventArgs e)
        {
            // Copying the delegate into a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException; with no
            // subscribers the event is simply skipped.
            EventHandler<COM_change_EventArgs> handler = COM_status_change;
            if (handler != null)
            {
                // 在该方法里触发事件，以调用所有绑定的方法
                handler(this, e);
            }
        }
        #endregion

        #region 事件2 登录状态

        // 2.定义event的参数类型(辅助类型)
        public class LOG_change_EventArgs : EventArgs
        {
            /// <summary>
            /// Holds the text passed by the raiser; log_in, log_out and the timer tick pass either
            /// 已登录 or 未登录.
            /// </summary>
            private string log_status;

            public LOG_change_EventArgs(string log_status_in)
            {
                this.log_status = log_status_in;
            }

            public string LOG_STATUS
            {
                get { return this.log_status; }
            }
        }
        // 1.定义事件event
        // 3.定义对外公共事件
        public event EventHandler<LOG_change_EventArgs> LOG_status_change;
        // 4. 在该类内部声明触发事件的方法
        private void On_log_status_change(LOG_change_EventArgs e)
        {
            // Callers are log_in, log_out and the timer tick; the receive thread never raises this
            // event.
            EventHandler<LOG_change_EventArgs> handler = LOG_status_change;
            if (handler != null)
            {
                // 在该方法里触发事件，以调用所有绑定的方法
                handler(this, e);
            }
        }

        #endregion

        #region 事件3 上传数据 event_upload_data
        // 2.定义event的参数类型(辅助类型)
        public class upload_data_EventArgs : EventArgs
        {
            /// <summary>
            /// Holds the object built by byte_to_data; each upload creates a new one, so a handler
            /// may keep the reference.
            /// </summary>
            private Class_data_interface data;

            public upload_data_EventArgs(Class_data_interface data_in)
            {
                this.data = data_in;
            }

            public Class_data_interface DATA
            {
                get { return this.data; }
            }
        }
        // 1.定义事件event
        // 3.定义对外公共事件
        public event EventHandler<upload_data_EventArgs> event_upload_data;
        // 4. 在该类内部声明触发事件的方法
        private void On_event_upload_data(upload_data_EventArgs e)
        {
            // Raised by upload_data only after the reply passes read_com_data and carries function
            // code 0x01 at index 6; a failed upload raises nothing.
            EventHandler<upload_data_EventArgs> handler = event_upload_data;
            if (handler != null)
            {
                // 在该方法里触发事件，以调用所有绑定的方法
                handler(this, e);
            }
        }
        #endregion

        #region 事件4 实时距离 event_measure_distance
        // 2.定义event的参数类型(辅助类型)
        public class measure_distance_EventArgs : EventArgs
        {
            private Class_REGION region;


            /// <summary>
            /// 构造函数，用实时距离数据设置测量区域
            /// </summary>
            /// <param name="data_in">实时距离数据</param>
            public measure_distance_EventArgs(int[] data_in)
            {
                // A new Class_REGION is built for each event and only R of each point is filled,
                // in index order, from data_in; data_in must hold at least
                // REGION_POINT_GROUP.Length values or the loop throws IndexOutOfRangeException.
                // Since R receives int values, later changes to the caller's distance_data do not
                // reach this region.
                region = new Class_REGION(0, region_type.protect);
                // 设置region
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    region.REGION_POINT_GROUP[i].R = data_in[i];
                }
            }

            public Class_REGION measure_region
            {
                get { return this.region; }
            }


        }
        // 1.定义事件event
        // 3.定义对外公共事件
        public event EventHandler<measure_distance_EventArgs> event_measure_distance;
        // 4. 在该类内部声明触发事件的方法
        private void On_event_measure_distance(measure_distance_EventArgs e)
        {
            // Called from the receive thread, so subscriber code runs there and not on the UI
            // thread; handlers that update WinForms controls must marshal to the UI thread
            // themselves, and a slow handler delays reading of the next frame.
            EventHandler<measure_distance_EventArgs> handler = event_measure_distance;
            if (handler != null)
            {
                // 在该方法里触发事件，以调用所有绑定的方法
                handler(this, e);
            }
        }

        #endregion

        #region 事件5 监测数据 event_monitor
        // 2.定义event的参数类型(辅助类型)
        public class monitor_EventArgs : EventArgs
        {
            /// <summary>
            /// Holds every value passed in: the distances first, then the status bytes that the
            /// receive thread places after them.
            /// </summary>
            private int[] d_data;

            private Class_REGION region;
            /// <summary>
            /// These eight values come from fixed positions 541 to 548 of the input array, in the
            /// order declared here.
            /// </summary>
            private Int32 ossd_status;
            private Int32 warn1_status;
            private Int32 warn2_status;
            private Int32 aux1_status;
            private Int32 aux2_status;
            private Int32 aux3_status;
            private Int32 bank_status;
            private Int32 reset_status;


            public monitor_EventArgs(int[] data_in)
            {
                // Same region construction as the measure event: only R is set, from the first
                // REGION_POINT_GROUP.Length input values.
                region = new Class_REGION(0, region_type.protect);
                // 设置region
                for (int i = 0; i < region.REGION_POINT_GROUP.Length; i++)
                {
                    region.REGION_POINT_GROUP[i].R = data_in[i];
                }

                // A separate array is allocated because the receive thread reuses
                // monitor_data_list for every frame; copying here keeps this event's values
                // unchanged when the next frame overwrites the shared list.
                d_data = new int[data_in.Length];
                // 赋值d_data
                for (int i = 0; i < data_in.Length; i++)
                {
                    d_data[i] = data_in[i];
                }
                // 赋值 其他
                this.ossd_status = data_in[541];
                this.warn1_status = data_in[542];
                this.warn2_status = data_in[543];
                this.aux1_status = data_in[544];
                this.aux2_status = data_in[545];
                this.aux3_status = data_in[546];
                this.bank_status = data_in[547];
                this.reset_status = data_in[548];
            }

            /// <summary>
            /// Returns the array itself, not a copy, so a handler that writes into it changes what
            /// later handlers of the same event see.
            /// </summary>
            public int[] MONITOR_DATA
            {
                get { return this.d_data; }
            }

            /// <summary>
            /// 返回实时测量区域
            /// </summary>
            public Class_REGION MONITOR_REAL_REGION
            {
                get { return this.region; }
            }

            public Int32 OSSD_STATUS
            {
                get { return this.ossd_status; }
            }

            public Int32 WARN1_STATUS
            {
                get { return this.warn1_status; }
            }

            public Int32 WARN2_STATUS
            {
                get { return this.warn2_status; }
            }

            public Int32 AUX1_STATUS
            {
                get { return this.aux1_status; }
            }

            public Int32 AUX2_STATUS
            {
                get { return this.aux2_status; }
            }

            public Int32 AUX3_STATUS
            {
                get { return this.aux3_status; }
            }

            public Int32 BANK_STATUS
            {
                get { return this.bank_status; }
            }

            public Int32 RESET_STATUS
            {
                get { return this.reset_status; }
            }
        }
        // 1.定义事件event
        // 3.定义对外公共事件
        public event EventHandler<monitor_EventArgs> event_monitor;
        // 4. 在该类内部声明触发事件的方法
        private void On_event_monitor(monitor_EventArgs e)
        {
            // Raised on the receive thread like the measure event, once for each accepted 0x09
            // frame.
            EventHandler<monitor_EventArgs> handler = event_monitor;
            if (handler != null)
            {
                // 在该方法里触发事件，以调用所有绑定的方法
                handler(this, e);
            }
        }

        #endregion

        #region 事件6 测试程序是否正常
        // 1.定义事件event
        // 3.定义对外公共事件
        public event EventHandler<EventArgs> event_test;
        // 4. 在该类内部声明触发事件的方法
        private void On_event_test(EventArgs e)
        {
            EventHandler<EventArgs> handler = event_test;
            if (handler != null)
            {
                // 在该方法里触发事件，以调用所有绑定的方法
                handler(this, e);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A WinForms timer raises Tick through the message loop of the thread that created it, so
        /// com_status_renew_timer_Tick reads sp and raises the port and login events on that
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer com_status_renew_timer; // 用于实时监控COM口的状态，若状态发生改变则触发com_status_change方法，以更新主界面
        /// <summary>
        /// Last observed value of sp.IsOpen; starting at false means a port already open at the
        /// first tick produces an open event.
        /// </summary>
        private bool com_status_flag; // 配合com_status_renew_timer使用

        /// <summary>
        /// The local configuration as produced by data_to_byte, compared byte by byte with the
        /// device readback in monitor_start.
        /// </summary>
        private byte[] bd_data;
        /// <summary>
        /// Result of that comparison: monitor_start sets it to true, and any mismatch or failed
        /// readback clears it, which blocks the start of monitoring.
        /// </summary>
        private bool bd_flag;

        private System.Windows.Forms.Timer data_change_timer; // 用于实时检测数据是否改变，若改变则更新主界面显示，且数据状态改变为unsaved

        /// <summary>
        /// These ten bytes form the frame prefix in send order; cal_check sums them with
        /// data_contect, and read_com_data checks the header at positions 0 to 3 and the length at
        /// 7 to 9 of a reply.
        /// </summary>
        private byte data_heade; // 帧头  0xFF
        private byte data_heade_1; // 帧头  0x68
        private byte data_heade_2; // 帧头  0xFF
        private byte data_heade_3; // 帧头  0xFF
        private byte data_machine; // 主机标识  0x06
        private byte data_address; // 机器地址  0x00
        /// <summary>
        /// Set by each command before set_data_contect; replies are checked for the same code at
        /// index 6, and send_data uses it to set receive_continue_flag.
        /// </summary>
        private byte data_function; // 功能码  0x01-0x09
        /// <summary>
        /// data_count_h, data_count_m and data_count_l hold data_contect.Count as three big-endian
        /// bytes from int_to_byte; for example, 79007 gives 0x01, 0x34, 0x9F.
        /// </summary>
        private byte data_count_h; // 数据长度
        private byte data_count_m; // 数据长度
        private byte data_count_l; // 数据长度
        /// <summary>
        /// Reused across commands; both set_data_contect overloads clear it first, so no bytes
        /// carry over from the previous frame.
        /// </summary>
        private List<byte> data_contect; // 数据域
        /// <summary>
        /// Computed in set_data_contect from the current function code, count and data, so
        /// data_function must be assigned before set_data_contect is called, as every command here
        /// does, or the checksum covers the previous code.
        /// </summary>
        private byte data_check; // 校验码

        /// <summary>
        /// The dialogs are created once in the constructor and reopened with ShowDialog each time;
        /// their result fields (mima_flag, mima, flag_set, flag) are read after the dialog closes.
        /// f_upload serves as the wait dialog for every one-shot command.
        /// </summary>
        private Form_open_com f_open_com; // 打开COM口窗口
        private bool log_flag; // 登录状态
        private Form_log_in f_log_in; // 登录状态
        private Form_set_password f_set_password; // 设置密码状态
        private Form_reset_password f_reset_password;  // 重置密码状态
        private Form_init_machine f_init_machine; // 初始化下位机状态
        private Form_download f_download; // 下载数据状态
        private Form_upload f_upload; // 上传据状态

        /// <summary>
        /// The same instance is handed to Form_open_com, so that form and this class share one port
        /// object.
        /// </summary>
        private SerialPort sp; // 串口
        /// <summary>
        /// Any value other than free makes every public command refuse to start; one-shot commands
        /// return it to free after reading the reply, and the stop methods do so for streaming.
        /// </summary>
        private communication_status_enum com_status; // 当前通信状态
        /// <summary>
        /// While true, sp_DataReceived copies incoming bytes into buffer; it is false during
        /// streaming so those bytes stay in the driver for the receive thread to read.
        /// </summary>
        private bool single_communication; // 单次式通信：指命令只发送2个周期，第3个周期就自动停止运行的命令
        /// <summary>
        /// Written by the UI thread and the receive thread's error path, and read by the receive
        /// thread, each time under locker.
        /// </summary>
        private bool continuous_communication; // 连续式通信：指发送命令后该命令一直被执行，至收到其他命令后才终止
        private Thread thread_data_receive; // 连续数据接收线程
        /// <summary>
        /// Holds one streamed frame; setting index 0 to 0 marks that no new frame arrived on this
        /// pass, so the header test fails and old data is not parsed twice.
        /// </summary>
        private byte[] continuous_data_buffer; // 连续数据接收缓冲区
        private Object locker; // 锁，用于防止资源竞争
        /// <summary>
        /// Snapshot of continuous_communication taken under locker, so the rest of one loop pass
        /// works with a single consistent value; only the receive thread uses it.
        /// </summary>
        private bool thread_flag; // 用于中转连续式通信状态量
        /// <summary>
        /// Reused for every 0x07 frame; the event arguments copy its values into a new region.
        /// </summary>
        private int[] distance_data; // 实时距离数据暂时性缓存变量

        /// <summary>
        /// 549 entries: SAMPLE_NUM distance values followed by single-byte status values, refilled
        /// for every 0x09 frame.
        /// </summary>
        private int[] monitor_data_list; // monitor缓存
        private Form_wait form_wait;

        /// <summary>
        /// Set by send_data to false after function codes 1 to 6 and to true after any other code.
        /// </summary>
        private bool receive_continue_flag;

        /// <summary>
        /// Cleared by send_data before each frame and set by the receive thread when a streamed
        /// frame starts with the header bytes.
        /// </summary>
        private bool data_1_catched;

        /// <summary>
        /// Reused by send_data to assemble each outgoing frame before it is converted to an array.
        /// </summary>
        private List<byte> send_list; // 待发送数据列表
        /// <summary>
        /// Reply bytes collected by sp_DataReceived; send_data clears it before each frame so
        /// read_com_data finds the reply header at index 0. The initial capacity of 80000 covers
        /// the largest reply handled here, 79018 bytes (10 prefix + 79007 data + 1 checksum) for an
        /// upload or a download echo.
        /// </summary>
        private List<byte> buffer = new List<byte>(80000); // 串口接受区，list类型

        private long received_count = 0; // 接收计数

        private Byte[] binary_data_1 = new Byte[80000]; // 字节类型的缓存变量  示波器数据
        /// <summary>
        /// Each sp_DataReceived call reads into this array from index 0 and then appends the bytes
        /// read to buffer.
        /// </summary>
        private Byte[] buf = new Byte[80000];     //  串口接受区，Byte类型



        public Class_communication()
        {
            // send_data and cal_check use these fields, while read_com_data and the receive thread
            // compare replies with the same values written as literals.
            this.data_heade = 0xFF;
            this.data_heade_1 = 0x68;
            this.data_heade_2 = 0xFF;
            this.data_heade_3 = 0xFF;

            this.data_machine = 0x06; // 主机标识，固定值

            this.data_address = 0x00; // 机器地址

            this.data_contect = new List<byte>(); // 数据域

            this.sp = new SerialPort();
            this.sp.DataBits = 8;
            // At 460800 baud with 11 bits per byte (start, 8 data, parity, stop) about 41900 bytes
            // move per second, so a 79018-byte transfer needs roughly 1.9 seconds on the wire.
            this.sp.BaudRate = 460800;
            this.sp.Parity = Parity.Even;
            this.sp.StopBits = StopBits.One;

            this.sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived); // 绑定串口数据接收事件响应函数sp_DataReceived，用于接收单次式通信命令的回复数据

            // Both sizes must be set before the port is opened, which holds here because
            // Form_open_com only receives the port afterwards; 80000 leaves room for a whole
            // 79018-byte frame.
            this.sp.ReadBufferSize = 80000; // 增大缓冲区容量，最大至80000
            this.sp.WriteBufferSize = 80000; // 增大缓冲区容量，最大至80000


            // Every login-gated command (set_password, download_data, init_machine) refuses to run
            // until a successful log_in sets this.
            this.log_flag = false;

            this.f_log_in = new Form_log_in();
            this.f_set_password = new Form_set_password();
            this.f_reset_password = new Form_reset_password();
            this.f_init_machine = new Form_init_machine();
            this.f_open_com = new Form_open_com(this.sp);
            this.f_download = new Form_download();
            this.f_upload = new Form_upload();

            // One entry per sample; the 0x07 parser fills exactly this many two-byte values.
            this.distance_data = new Int32[Class_REGION.SAMPLE_NUM];

            this.com_status = communication_status_enum.free;

            // One streamed frame; the receive thread reads exactly this many bytes for each frame
            // it parses.
            this.continuous_data_buffer = new byte[1101];
            this.single_communication = true;
            this.continuous_communication = false;
            // Assigned before the receive thread starts, which locks on it from its first pass.
            this.locker = new object();
            // Fields assigned after Start, such as monitor_data_list, are only used in the
            // streaming branch, which needs a later start command, so they exist before the thread
            // reaches them. The thread is left as a foreground thread and its loop never returns,
            // so it keeps the process alive until Dispose or stop_continous_data_receive_thread
            // aborts it.
            this.thread_data_receive = new Thread(this.continuous_data_dispose);

            this.thread_data_receive.Start(); // 启动连续数据接收线程，通过该线程一直接收数据，并根据命令判断执行什么操作，一直在进行独立于ui线程之外的额外的线程，这样接收连续查询命令的回复时ui线程不会被卡


            // 549 = SAMPLE_NUM distance values plus the status bytes, matching the fixed indices
            // read by monitor_EventArgs.
            this.monitor_data_list = new Int32[549];


            this.form_wait = new Form_wait();


            this.send_list = new List<byte>();




            this.com_status_renew_timer = new System.Windows.Forms.Timer();
            // A port closed outside this class is reported within about 300 ms, on the next tick.
            this.com_status_renew_timer.Interval = 300;
            com_status_renew_timer.Tick += new EventHandler(com_status_renew_timer_Tick);
            this.com_status_renew_timer.Start();
            // Assigning after Start is harmless because ticks are dispatched only through the
            // message loop, after the constructor has returned.
            this.com_status_flag = false;
        }

        private void com_status_renew_timer_Tick(object sender, EventArgs e)
        {
            // Events fire only on a change: for example, when the port closes, IsOpen false
            // differs from a stored true, the flag becomes false and one pair of events is raised;
            // later ticks raise nothing until the port opens again.
            if (this.sp.IsOpen != this.com_status_flag) // 若状态改变了
            {
                this.com_status_flag = this.sp.IsOpen;
                string s = "";
                if (this.sp.IsOpen)
                {
                    s = this.sp.PortName + "打开";
                }
                else
                {
                    s = "COM未打开";
                    // Closing the port also ends the login, so the logout event goes out before
                    // the port event and login-gated commands need a new log_in.
                    this.log_flag = false;
                    this.On_log_status_change(new LOG_change_EventArgs("未登录"));
                }
                this.On_COM_status_change(new COM_change_EventArgs(s));
            }
        }

        public void Dispose() // 用于进行垃圾数据回收
        {
            // Only the receive thread is stopped here; the port and the status timer are left as
            // they are.
            this.thread_data_receive.Abort(); // 终止连续数据接收线程
        }

        #region 辅助方法

        /// <summary>
        /// 打开串口
        /// </summary>
        public void open_com()
        {
            // The dialog works on the shared sp; this class does not open the port itself, and the
            // timer reports the change on its next tick.
            this.f_open_com.ShowDialog();
        }

        /// <summary>
        /// 登录
        /// </summary>
        public void log_in()
        {
            // 检查部分
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            } 

            // The dialog collects the password; nothing is sent unless it sets mima_flag. The
            // exchange follows the shared one-shot sequence: set mode, function code and data,
            // clear input, send, mark busy, wait, then validate.
            this.f_log_in.ShowDialog();
            if (this.f_log_in.mima_flag)
            {
                // Must be true before sending so that sp_DataReceived collects the reply into
                // buffer instead of leaving it for the receive thread.
                this.single_communication = true;

                // Assigned before set_data_contect because the checksum computed there includes
                // the function code.
                this.data_function = 0x03; // 功能码
                this.set_data_contect(this.f_log_in.mima); // 发送的密码
                // Discarding driver input first keeps bytes left over from earlier traffic from
                // landing in front of the reply; send_data also clears buffer.
                this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区
                this.send_data(); // 进行发送
                // Blocks any other command until the reply is handled, since every command checks
                // for free first.
                this.com_status = communication_status_enum.login; // 改变通信状态
                // ShowDialog blocks this thread until the dialog closes; meanwhile sp_DataReceived
                // keeps appending reply bytes on its own thread, and the reply is read only
                // afterwards.
                this.f_upload.set_time_and_text(2*1000, "登录中，请等待！"); // 显示进度条
                this.f_upload.ShowDialog();

                // read_com_data checks only header, length and checksum; the function code and
                // content checks follow here.
                if (this.read_com_data()) //  若通信成功，则检验数据
                {
                    // Index 6 of the reply holds its function code; a valid frame with another
                    // code is treated as an error and clears log_flag.
                    if (buffer[6] != 0x03)
                    {
                        this.log_flag = false;
                        MessageBox.Show("登录超时，请检查串口！"); // 返回数据错误
                    }
                    else
                    {
                        bool b_temp = true;

                        // The device echoes the password in the data field, which starts at index
                        // 10; for a 6-byte password, buffer[10] to buffer[15] must match it byte
                        // for byte.
                        for (int i = 0; i < this.f_log_in.mima.Length; i++)
                        {
                            if (this.f_log_in.mima[i] != this.buffer[10 + i])
                            {
                                b_temp = false;
                                break;
                            }
                        }
                        // Only a full echo match logs in; any differing byte reports failure and
                        // raises the logout event.
                        if (b_temp) // 返回的密码一致:登录成功
                        {
                            this.log_flag = true;
                            MessageBox.Show("登录成功");
                            this.On_log_status_change(new LOG_change_EventArgs("已登录"));
                        }
                        else
                        {
                            this.log_flag = false;
                            MessageBox.Show("登录失败");
                            this.On_log_status_change(new LOG_change_EventArgs("未登录"));
                        }
                    }
                }
                else
                {
                    this.log_flag = false;
                    MessageBox.Show("登录失败！");
                    this.On_log_status_change(new LOG_change_EventArgs("未登录"));
                }

                // Returning to free in every outcome lets the next command start.
                this.com_status = communication_status_enum.free; // 改变通信状态

            }
        }

        /// <summary>
        /// 退出用户 //  手动退出，退出情况等同于未登录情况
        /// </summary>
        public void log_out()
        {
            // Purely local: no frame is sent, only the flag is cleared and the logout event
            // raised.
            this.log_flag = false;
            this.On_log_status_change(new LOG_change_EventArgs("未登录"));

        }

        /// <summary>
        /// 设置登陆密码
        /// </summary>
        public void set_password()
        {
            // 检查部分
            if (!this.log_flag)
            {
                MessageBox.Show("请先登录！");
                return;
            }
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            } 

            // Unlike log_in, this command needs an existing login; the same echo check is then
            // applied to the new password sent with function code 0x04.
            this.f_set_password.ShowDialog();
            if (this.f_set_password.mima_flag)
            {
                this.single_communication = true;

                this.data_function = 0x04; // 功能码
                this.set_data_contect(this.f_set_password.mima); // 发送的密码
                this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区
                this.send_data(); // 进行发送
                this.com_status = communication_status_enum.set_password; // 改变通信状态
                this.f_upload.set_time_and_text(5 * 1000, "设置密码中，请等待！"); // 显示进度条
                this.f_upload.ShowDialog();
                if (this.read_com_data()) // 若通信成功，则检验数据
                {
                    if (buffer[6] != 0x04)
                    {
                        // A frame with the wrong function code also ends the login, so the user
                        // must log in again.
                        this.log_flag = false;
                        MessageBox.Show("设置密码超时，请检查串口！"); // 返回数据错误
                    }
                    else
                    {
                        bool b_temp = true;

                        for (int i = 0; i < this.f_set_password.mima.Length; i++)
                        {
                            if (this.f_set_password.mima[i] != this.buffer[10 + i])
                            {
                                b_temp = false;
                                break;
                            }
                        }
                        // On a matching echo the login stays valid; on a mismatch only a message
                        // is shown, and log_flag is kept.
                        if (b_temp) // 返回的密码一致:设置成功
                        {
                            MessageBox.Show("设置密码成功");
                        }
                        else
                        {
                            MessageBox.Show("设置密码失败");
                        }

                    }
                }
                else
                {
                    this.log_flag = false;
                    MessageBox.Show("设置密码失败！");
                }
                // Reached in every outcome, so a failed exchange still frees the link.
                this.com_status = communication_status_enum.free; // 改变通信状态
            }
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        public void reset_password()
        {
            // 检查部分

            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // No login is required here; the dialog's flag_set decides whether anything is sent.
            this.f_reset_password.ShowDialog();
            if (this.f_reset_password.flag_set)
            {
                this.single_communication = true;

                this.data_function = 0x05;
                // No data field: the frame is 11 bytes, for example FF 68 FF FF 06 00 05 00 00 00
                // 70, whose checksum 880 wraps to 0x70.
                this.set_data_contect();
                this.clear_sp_receive_buffer();
                this.send_data();
                this.com_status = communication_status_enum.reset_password;
                this.f_upload.set_time_and_text(5 * 1000, "重置密码中，请等待！");
                this.f_upload.ShowDialog();
                if (this.read_com_data()) // 若通信成功，则检验数据
                {
                    if (buffer[6] != 0x05)
                    {
                        this.log_flag = false;
                        MessageBox.Show("重置密码超时，请检查串口！");
                    }
                    else
                    {
                        // Success is signalled by 0x88 as the first data byte, at index 10; any
                        // other value counts as failure.
                        if (buffer[10] == 0x88)
                        {
                            MessageBox.Show("重置密码成功！");
                        }
                        else
                        {
                            MessageBox.Show("重置密码失败！");
                        }
                    }
                }
                else
                {
                    this.log_flag = false;
                    MessageBox.Show("设置密码失败！");
                }
                // The trailing semicolon after this block is an empty statement with no effect.
                this.com_status = communication_status_enum.free;
            };
        }

        /// <summary>
        /// 向下位机下载数据，将界面显示的数据数据下载到下位机
        /// </summary>
        public void download_data(Class_data_interface data_in) // 将用户界面的数据下载到下位机
        {
            // 检查部分
            if (!this.log_flag)
            {
                MessageBox.Show("请先登录！");
                return;
            }
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // The same one-shot sequence, with the full configuration as the data field.
            this.single_communication = true;

            this.data_function = 0x02; // 功能码
            // data_to_byte gives the flat block (79007 bytes when SAMPLE_NUM is 541), so the frame
            // is 79018 bytes and send_data writes it one byte at a time.
            this.set_data_contect(data_to_byte(data_in)); // 发送的数据
            this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区
            // send_data clears buffer again under the same lock, so this clear is repeated before
            // the frame goes out.
            lock (this.buffer)
            {
                this.buffer.Clear(); // 先清空紧急接受缓冲区
            }
            this.send_data(); // 进行发送
            this.com_status = communication_status_enum.down_load; // 改变通信状态
            this.f_upload.set_time_and_text(12 * 1000, "下载数据中，请等待！"); // 显示进度条
            // 12000 here, against 2000 for login, matches the larger frame, which takes about 1.9
            // seconds each way at 460800 baud.
            this.f_upload.ShowDialog();
            if (this.read_com_data()) // 若通信成功，则检验数据
            {
                if (buffer[6] != 0x02)
                {
                    this.log_flag = false;
                    MessageBox.Show("下载数据超时，请检查串口！"); // 返回数据错误
                }
                else
                {
                    bool b_temp = true;

                    // The device must echo the whole data field; all bytes are compared from index
                    // 10, and one difference reports failure.
                    for (int i = 0; i < this.data_contect.Count; i++)
                    {
                        if (this.data_contect[i] != this.buffer[10 + i])
                        {
                            b_temp = false;
                            break;
                        }
                    }
                    if (b_temp) // 返回的数据一致:下载成功
                    {
                        MessageBox.Show("下载成功！");
                    }
                    else
                    {
                        MessageBox.Show("下载失败！");
                    }

                }
            }
            else
            {
                this.log_flag = false;
                MessageBox.Show("下载数据失败！");
            }
            this.com_status = communication_status_enum.free; // 改变通信状态
        }

        /// <summary>
        /// 向上位机上传数据
        /// </summary>
        public void upload_data() // 将下位机中的数据读取出来并显示在界面上
        {
            // 检查部分
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // Upload needs no login; it only reads the device configuration.
            this.single_communication = true;

            // An empty data field: the request is the 11-byte frame FF 68 FF FF 06 00 01 00 00 00
            // 6C, whose checksum 876 wraps to 0x6C.
            this.data_function = 0x01; // 功能码
            this.set_data_contect();
            this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区
            this.send_data();
            // No com_status value is set here, unlike the other one-shot commands.
            this.f_upload.set_time_and_text(12*1000, "上传数据中，请等待！");
            this.f_upload.ShowDialog();
            if (this.read_com_data()) // 若通信成功，则检验数据
            {
                if (buffer[6] != 0x01)
                {
                    this.log_flag = false;
                    MessageBox.Show("上传数据超时，请检查串口！"); // 返回数据错误
                }
                else
                {
                    // 79007 is the size of the block byte_to_data decodes; the loop copies that
                    // many bytes starting after the 10-byte prefix.
                    byte[] d_temp = new byte[79007]; // 上传数据的总字节数

                    for (int i = 0; i < d_temp.Length; i++)
                    {
                        d_temp[i] = buffer[10 + i];
                    }

                    // The decoded object reaches subscribers only through this event; nothing is
                    // stored in this class.
                    this.On_event_upload_data(new upload_data_EventArgs(byte_to_data(d_temp))); // 发送打开数据的事件，让各个CS去响应
                }
            }
            else
            {
                this.log_flag = false;
                MessageBox.Show("上传数据失败！");
            }
            this.com_status = communication_status_enum.free; // 改变通信状态
        }

        /// <summary>
        /// 初始化下位机
        /// </summary>
        public void init_machine()
        {
            if (!this.log_flag)
            {
                MessageBox.Show("请先登录！");
                return;
            }
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // Needs a login and a confirmation; only when the dialog sets flag is the 0x06 frame
            // sent.
            this.f_init_machine.ShowDialog();
            if (this.f_init_machine.flag)
            {
                this.single_communication = true;
                this.data_function = 0x06;
                this.set_data_contect();
                this.clear_sp_receive_buffer();
                this.send_data();
                this.com_status = communication_status_enum.init_machine;
                this.f_upload.set_time_and_text(6 * 1000, "初始化数据中，请等待！");
                this.f_upload.ShowDialog();
                if (this.read_com_data()) // 若通信成功，则检验数据
                {
                    if (buffer[6] != 0x06)
                    {
                        this.log_flag = false;
                        MessageBox.Show("初始化数据超时，请检查串口！");
                    }
                    else
                    {
                        // As with reset, 0x88 in the first data byte means success.
                        if (buffer[10] == 0x88)
                        {
                            MessageBox.Show("初始化下位机成功！");
                        }
                        else
                        {
                            MessageBox.Show("初始化下位机失败！");
                        }
                    }
                }
                else
                {
                    this.log_flag = false;
                    MessageBox.Show("初始化数据失败！");
                }
                this.com_status = communication_status_enum.free;
            }
        }

        /// <summary>
        /// 开始测量距离(上传实时距离，线程)
        /// </summary>
        public void start_measure_distance() // 将下位机中的数据读取出来并显示在界面上
        {
            // 检查部分
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // Start of streaming: an empty 0x07 frame; replies are parsed by the receive thread,
            // not by read_com_data.
            this.data_function = 0x07; // 功能码
            this.set_data_contect();
            this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区
            // Clearing single_communication before enabling continuous_communication stops
            // sp_DataReceived from taking bytes before the receive thread starts reading them.
            this.single_communication = false; // 关闭单次通信模式
            lock (this.locker)
            {
                this.continuous_communication = true; // 开启连续接收模式
            }
            // Sending only after both flags are switched lets the receive thread take the first
            // streamed frame.
            this.send_data();
            // This value makes stop_measure_distance act and makes other commands refuse until the
            // stream stops.
            this.com_status = communication_status_enum.measure_distance;
        }
   
        /// <summary>
        /// 终止连续数据接收线程
        /// </summary>
        public void stop_continous_data_receive_thread()
        {
            // No new receive thread is created afterwards, so later streaming commands deliver no
            // events.
            this.thread_data_receive.Abort(); // 终止连续数据接收线程
        }

        /// <summary>
        /// 停止量距(上传实时距离，线程)
        /// </summary>
        public void stop_measure_distance()
        {
            // 检查部分
            if (this.com_status != communication_status_enum.measure_distance) // 若没在通信状态，则返回
            { return; }            

            // Does nothing unless distance streaming was started by start_measure_distance.
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            
            // 设置状态量
            this.single_communication = true;
            // After this, the receive thread idles on its next pass and bytes still arriving go to
            // buffer, which the next send_data clears.
            lock (this.locker)
            {
                this.continuous_communication = false; // 关闭连续接收模式
            }

            // 发送停止测量的命令
            Byte[] data_temp = { 0x99 };
            // The stop command is a single 0x99 byte with no frame header or checksum.
            this.sp.Write(data_temp, 0, data_temp.Length); // 将停止命令发送到串口
            this.com_status = communication_status_enum.free;
        }

        /// <summary>
        /// 启动比对监测
        /// </summary>
        public void monitor_start(Class_data_interface data_in) // 将下位机中的数据读取出来并显示在界面上
        {
            // 1.得到待比较数据
            this.bd_data = data_to_byte(data_in);
            // bd_data is taken and bd_flag set to true before the checks, so a refused call still
            // leaves them updated.
            this.bd_flag = true;
            Byte[] data_temp;
            // 2.比较下位机数据
            // 检查部分
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // The first stage is the same readback as upload_data with function code 0x01; only
            // the comparison differs.
            this.single_communication = true;

            
            
            // 读取下位机数据
            this.data_function = 0x01; // 功能码
            this.set_data_contect();
            
            this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区
            this.send_data();
            this.f_upload.set_time_and_text(12 * 1000, "上传比对数据中，请等待！");
            this.f_upload.ShowDialog();
            // Any failure in the readback clears bd_flag, which stops monitoring from starting
            // below.
            if (this.read_com_data()) // 若通信成功，则检验数据
            {
                if (buffer[6] != 0x01)
                {
                    this.log_flag = false;
                    MessageBox.Show("上传比对数据超时，请检查串口！"); // 返回数据错误
                    this.bd_flag = false;
                }
                else
                {
                    // The same 79007-byte data field that upload_data decodes.
                    data_temp = new byte[79007]; // 上传数据的总字节数

                    for (int i = 0; i < data_temp.Length; i++)
                    {
                        data_temp[i] = buffer[10 + i];
                    }
                    
                    // data_to_byte writes the same layout byte_to_data reads, so bd_data lines up
                    // with the readback index by index; every byte, names and notes included, must
                    // match, and bd_data needs at least 79007 bytes.
                    for (int i = 0; i < data_temp.Length; i++)
                    {
                        if (data_temp[i] != this.bd_data[i])
                        {
                            this.bd_flag = false;
                        }
                    }
                }
            }
            else
            {
                this.log_flag = false;
                MessageBox.Show("上传比对数据失败！");
                this.bd_flag = false;
            }
            // Set back to free before the second stage so its own check can pass.
            this.com_status = communication_status_enum.free; // 改变通信状态

            // 检查数据是否一样，若不一样则提示下载或上传数据
            if (!this.bd_flag)
            {
                // Monitoring starts only when the device holds exactly the local configuration.
                MessageBox.Show("数据比对失败，请执行上传或下载！");
                return;
            }

            //3.启动监测
            // 检查部分
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }
            // The second stage starts streaming with function code 0x09 in the same order as
            // start_measure_distance: switch modes, then send.
            if (this.com_status != communication_status_enum.free)
            {
                MessageBox.Show("当前通信中！请稍后！");
                return;
            }

            // An empty data field, like the distance stream; the replies are 0x09 frames parsed by
            // the receive thread.
            this.data_function = 0x09; // 功能码
            this.set_data_contect();
            this.clear_sp_receive_buffer(); // 先清空串口接收缓冲区

            // 设置通信模式
            this.single_communication = false;
            // Clearing single_communication just before this lock keeps sp_DataReceived from
            // taking streamed bytes.
            lock (this.locker)
            {
                this.continuous_communication = true; // 开启连续接收模式
            }

            // 发送启动监测指令
            this.send_data(); // 发送命令
            // monitor_stop acts only when this value is set.
            this.com_status = communication_status_enum.monitor; // 通信状态量置位
        }

        /// <summary>
        /// 关闭比对监测
        /// </summary>
        public void monitor_stop()
        {
            // 检查部分
            if (this.com_status != communication_status_enum.monitor) // 若没在通信状态，则返回
            { return; }

            // Same stop path as stop_measure_distance: flags first, then the bare 0x99 byte.
            if (!this.sp.IsOpen)
            {
                MessageBox.Show("请先打开COM口！");
                return;
            }

            // 设置状态量
            this.single_communication = true;
            lock (this.locker)
            {
                this.continuous_communication = false; // 关闭连续接收模式
            }

            // 发送停止测量的命令
            Byte[] data_temp = { 0x99 };
            // The same single-byte stop command as for distance streaming.
            this.sp.Write(data_temp, 0, data_temp.Length); // 将停止命令发送到串口
            this.com_status = communication_status_enum.free;
        }

        private void continuous_data_dispose() // 该线程一直循环探测数据，当有数据来时进行接收，当位continuous_communication时进行数据分析，完全的多线程设计，互不干扰，该循环长期处于运行状态
        {
            // The loop never exits on its own; only Thread.Abort from Dispose or
            // stop_continous_data_receive_thread ends it.
            while (true)
            {
                lock (this.locker)
                {
                    // The lock gives a consistent read of the flag set by the UI thread.
                    this.thread_flag = this.continuous_communication; // 获得当前连续接收数据状态
                }
                if (!thread_flag) // 若不为连续数据通信，则等待
                {
                    // Mono's SerialPort never raises DataReceived, so there, while no stream
                    // runs, this loop hands the bytes of a one-shot reply to sp_DataReceived.
                    if (this.sp.IsOpen && Type.GetType("Mono.Runtime") != null)
                        this.sp_DataReceived(this.sp, null);
                    // Polls the mode every 100 ms while idle, so a start command is picked up
                    // within about that time.
                    Thread.Sleep(100);
                    continue;
                }

                Thread.Sleep(2); // 让出时间片，使得其他线程执行

                // 连续数据读取
                try
                {
                    // Frames are taken only when at least 1101 bytes are waiting; the rest of the
                    // input is then discarded, so if bytes from several frames have piled up only
                    // the oldest 1101 are parsed, and if they do not begin with the header this
                    // pass yields nothing.
                    int n = this.sp.BytesToRead;
                    if (n >= 1101) // 若接收到的数据大于1101，取第一个 1101 个
                    {
                        this.sp.Read(continuous_data_buffer, 0, 1101); // 将串口接收数据移至 continuous_data_buffer
                        this.sp.DiscardInBuffer(); // 清空串口接收缓存            
                    }
                    else // 若接收的字节不够1101，则标记为无数据
                    {
                        // Fewer than 1101 bytes are left in the driver for the next pass, and the
                        // marker keeps the previous frame from being parsed again.
                        continuous_data_buffer[0] = 0; // 进行标记，表面没数据
                    }
                }
                catch
                {
                    // Reading fails, for example, when the port was closed during streaming; the
                    // handler then falls back to one-shot mode and free, so the loop idles and the
                    // UI can issue commands again.
                    MessageBox.Show("接收数据异常！");
                    this.single_communication = true;
                    lock (this.locker)
                    {
                        this.continuous_communication = false; // 关闭连续接收模式
                    }
                    this.com_status = communication_status_enum.free;
                    this.continuous_data_buffer[0] = 0; // 进行标记，表面没数据
                }


                // 数据处理
                if (continuous_data_buffer[0] == 0xFF && continuous_data_buffer[1] == 0x68 && continuous_data_buffer[2] == 0xFF && continuous_data_buffer[3] == 0xFF) // 若该帧是数据帧头
                {
                    // Set whenever a header is seen, so the processing below runs for every frame
                    // that starts with the header bytes.
                    this.data_1_catched = true;
                    if (this.data_1_catched) // 若已经捕获到第一个数据帧,则按正常步骤进行数据处理
                    {
                        // Each sample is two bytes, big-endian, starting at offset 10: sample i
                        // uses bytes 10+2i and 11+2i, so bytes 0x01 and 0x2C give 300.
                        if (continuous_data_buffer[6] == 0x07) // 对于测量实时距离命令，功能码为0x07
                        {
                            for (int i = 0; i < distance_data.Length; i++)
                            {
                                distance_data[i] = two_byte_to_int(continuous_data_buffer[i * 2 + 10], continuous_data_buffer[i * 2 + 11]);
                            }
                            this.On_event_measure_distance(new measure_distance_EventArgs(distance_data)); // 发送打开数据的事件，让各个CS去响应
                        }
                        if (continuous_data_buffer[6] == 0x09) // 对于监测命令，功能码为0x09
                        {
                            // The distances use the same two-byte layout as 0x07 frames.
                            for (int i = 0; i < Class_REGION.SAMPLE_NUM; i++)
                            {
                                monitor_data_list[i] = two_byte_to_int(continuous_data_buffer[i * 2 + 10], continuous_data_buffer[i * 2 + 11]);
                            }
                            // The remaining 549 − SAMPLE_NUM entries are single bytes taken from
                            // offset 1092 (10 + 1082) onward, one per entry.
                            for (int i = 0; i < this.monitor_data_list.Length-Class_REGION.SAMPLE_NUM; i++)
                            {
                                monitor_data_list[i+Class_REGION.SAMPLE_NUM] = Convert.ToInt32(continuous_data_buffer[i + 10 + 1082]);
                            }

                            // The arguments copy monitor_data_list, so the next frame can reuse
                            // the list.
                            this.On_event_monitor(new monitor_EventArgs(monitor_data_list));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置有数据的数据域
        /// </summary>
        private void set_data_contect(byte[] data_in)
        {
            // Copies the bytes in order and then derives the length and checksum fields from the
            // copied data.
            this.data_contect.Clear(); // 先将数据域清空

            for (int i = 0; i < data_in.Length; i++)
            {
                this.data_contect.Add(data_in[i]);
            }


            // 得到下位机命令缓冲区所需的信息
            byte[] data_temp = this.int_to_byte(this.data_contect.Count);
            // For a 6-byte password these become 0x00, 0x00, 0x06.
            this.data_count_h = data_temp[0];
            this.data_count_m = data_temp[1];
            this.data_count_l = data_temp[2];
            // Must come last: the checksum covers the count bytes just set and the current
            // data_function.
            this.data_check = this.cal_check();

        }

        /// <summary>
        /// 用于重置和上传时设置无数据的数据域，只设置标注信息即可，如数据域长度
        /// </summary>
        private void set_data_contect()
        {
            // Used by commands without payload; the count becomes 0, 0, 0 and the checksum covers
            // only the ten prefix bytes.
            this.data_contect.Clear(); // 先将数据域清空

            //得到下位机命令缓冲区所需的信息
            byte[] data_temp = this.int_to_byte(this.data_contect.Count);
            // All three bytes are zero here, so send_data and cal_check both skip the data field.
            this.data_count_h = data_temp[0];
            this.data_count_m = data_temp[1];
            this.data_count_l = data_temp[2];
            this.data_check = this.cal_check();
        }

        /// <summary>
        /// 向下位机发送数据
        /// </summary>
        private void send_data()
        {
            // Clearing under the lock shared with sp_DataReceived puts the reply at index 0 of
            // buffer, where read_com_data expects it.
            lock (this.buffer)
            {
                this.buffer.Clear();
            }
            // Rebuilt from scratch for each frame.
            this.send_list.Clear();

            // 生成发送数组
            this.send_list.Add(this.data_heade);
            // Order on the wire: header 0-3, machine byte 4, address 5, function code 6, length
            // 7-9, data from 10, checksum last.
            this.send_list.Add(this.data_heade_1);
            this.send_list.Add(this.data_heade_2);
            this.send_list.Add(this.data_heade_3);
            this.send_list.Add(this.data_machine);
            this.send_list.Add(this.data_address);

            // Position 6 is where read_com_data callers and the receive thread look for the
            // function code.
            this.send_list.Add(this.data_function);
            this.send_list.Add(this.data_count_h);
            this.send_list.Add(this.data_count_m);
            this.send_list.Add(this.data_count_l);

            // The data field is added under the same condition cal_check uses, so the sent bytes
            // and the checksum cover the same range.
            if (this.data_count_h > 0 || this.data_count_m > 0 || this.data_count_l > 0)
            {
                for (int i = 0; i < this.data_contect.Count; i++)
                {
                    this.send_list.Add(this.data_contect[i]);
                }
            }
            // The checksum byte follows the data directly, at index count + 10.
            this.send_list.Add(this.data_check);

            byte[] send = this.send_list.ToArray(); // 得到要发送的数组


            // 重置数据帧捕获标记
            this.data_1_catched = false;


            // A failed write only shows a message; the caller still waits and reads, and
            // read_com_data then finds no valid reply.
            try
            {
                // Frames over 1024 bytes, such as a download of 79007 data bytes, are written one
                // byte at a time with a short spin between bytes; a byte waits while earlier ones
                // are still in the output buffer. Shorter frames go out in a single Write.
                if (send.Length > 1024) // 若发送数据大于1024，对其进行切片发送
                {
                    for (int i = 0; i < send.Length; i++)
                    {
                        // BytesToWrite counts bytes still waiting in the driver's output buffer; a
                        // byte is written only when that buffer is empty.
                        if (this.sp.BytesToWrite == 0) // 看发送缓冲区是否还有未发送的数据，若没有则发送后面一个字符
                        {
                            this.sp.Write(send, i, 1);
                        }
                        else // 若还有，则等待后重发这个字符
                        {
                            // The decrement cancels the loop increment, so the same index is tried
                            // again on the next pass.
                            i--;
                        }
                        // Runs after every attempt, written or retried, to space the checks.
                        this.time_delay();
                    }
                }
                else // 若发送数据小于1024，将这一段数据全部送入串口即可
                {
                    this.sp.Write(send, 0, send.Length); // 开始正式发送数据
                }
            }
            catch
            {
                MessageBox.Show("端口异常！请确认端口连接正确！");
            }

            // Codes 1 to 6 are the one-shot commands; the streaming codes 0x07 and 0x09 set the
            // flag to true.
            if (this.data_function >= 1 && this.data_function <= 6)
            {
                this.receive_continue_flag = false;
            }
            else
            {
                this.receive_continue_flag = true;
            }
        }

        /// <summary>
        /// 延时函数
        /// </summary>
        private void time_delay()
        {
            // A busy loop of 1000 integer divisions; it does not sleep or yield, and its duration
            // depends on the processor.
            for (uint i = 0; i < 1000; i++)
            {
                uint dividend = 556324;
                uint divisor = 451666;
                dividend = dividend / divisor;
            }
        }

        /// <summary>
        /// 串口数据接收事件绑定方法->将数据接收到buffer
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a secondary thread, so this method runs
            // concurrently with the UI thread waiting in ShowDialog; it never reads e, which lets
            // the receive thread call it with null on Mono.
            if (this.single_communication) // 若为单次通信式，则向接收buffer中添加数据--响应检测输入数据事件
            {
                try
                {
                    // A snapshot of the waiting count; bytes arriving afterwards trigger another
                    // event and are appended then.
                    int bytes_to_read = this.sp.BytesToRead; // 获取最多有多少字符需要读取
                    if (bytes_to_read > 0) // 若有，则进行串口读取数据，读取到buf中
                    {
                        // At most 80000 bytes fit into buf, matching the driver buffer size set in
                        // the constructor.
                        sp.Read(buf, 0, bytes_to_read); // 将串口接收数据移至 buf
                    }
                    // The UI thread clears and checks the same list, so each side takes it under
                    // its lock.
                    lock (this.buffer)
                    {
                        for (int i = 0; i < bytes_to_read; i++) // 将buf内数据添加到buffer中
                        {
                            this.buffer.Add(buf[i]);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("接收数据异常！");
                }

            }
            else // 若为连续式通信式，则不添加数据，另一个线程执行将数据添加到buffer的任务--保证当前通信模型是单次通信，而不是连续通信
            {
                // During streaming the bytes stay in the driver so the receive thread can read
                // whole frames.
                return;
            }

        }

        /// <summary>
        /// 将消息缓冲区中的有效数据读取出来，并返回读取是否正确,执行成功返回true,否则返回false
        /// </summary>
        private bool read_com_data()
        {
            // Holding the lock for the whole check keeps sp_DataReceived from appending while the
            // length and checksum are evaluated.
            lock (this.buffer)
            {
                bool flag_temp = true;

                // 11 is the size of a reply with an empty data field: 10 prefix bytes plus the
                // checksum.
                if (this.buffer.Count < 11)
                {
                    flag_temp = false;
                    return flag_temp;
                }
                // Only the four header bytes are checked; the machine and address bytes of the
                // reply are not compared.
                if (!(this.buffer[0] == 0xFF && this.buffer[1] == 0x68 && this.buffer[2] == 0xFF && this.buffer[3] == 0xFF)) // 判断帧头
                {
                    flag_temp = false;
                    return flag_temp;
                }

                // Bytes 7 to 9 give the data length big-endian; 0x01, 0x34, 0x9F give 79007, so at
                // least 79018 bytes must have arrived.
                int data_count = this.three_byte_to_int(this.buffer[7], this.buffer[8], this.buffer[9]);

                // Extra bytes after the checksum are accepted; only a shortfall fails.
                if (this.buffer.Count < data_count + 11)
                {
                    flag_temp = false;
                    return flag_temp;
                }

                // 和校验
                byte sum_temp = 0;
                // The sum wraps at 256 through the byte cast: for the prefix FF 68 FF FF 06 00 01
                // 00 00 00 the total 876 becomes 0x6C.
                for (int i = 0; i < data_count + 10; i++)
                {
                    sum_temp = (byte)(sum_temp + this.buffer[i]);
                }
                // The checksum byte sits directly after the data field, at index data_count + 10.
                if (sum_temp != this.buffer[data_count + 10]) // 判断和校验
                {
                    flag_temp = false;
                    return flag_temp;
                }
                else
                {
                    return flag_temp;
                }
            }
        }

        private void clear_sp_receive_buffer()
        {
            try
            {
                // DiscardInBuffer throws when the port is closed; that exception is swallowed
                // here, so callers continue and rely on their own open check. Only the driver
                // buffer is cleared, not the buffer list.
                sp.DiscardInBuffer(); // 清空串口接收缓存
            }
            catch { };
        }

        /// <summary>
        /// 计算校验码,方法：计算帧头至数据域所有字节的和作为校验码
        /// </summary>
        private byte cal_check()
        {
            // Sums the prefix and data fields modulo 256; for an upload request with no data,
            // 255+104+255+255+6+0+1 = 876, which gives 0x6C.
            byte temp = 0;
            temp = (byte)(temp + this.data_heade);
            temp = (byte)(temp + this.data_heade_1);
            temp = (byte)(temp + this.data_heade_2);
            temp = (byte)(temp + this.data_heade_3);

            temp = (byte)(temp + this.data_machine);
            temp = (byte)(temp + this.data_address);
            temp = (byte)(temp + this.data_function);
            temp = (byte)(temp + this.data_count_h);
            temp = (byte)(temp + this.data_count_m);
            temp = (byte)(temp + this.data_count_l);
            if (this.data_count_h > 0 || this.data_count_m > 0 || this.data_count_l > 0)
            {
                for (int i = 0; i < this.data_contect.Count; i++)
                {
                    temp = (byte)(temp + this.data_contect[i]);
                }
            }

            return temp;
        }

        /// <summary>
        /// int转byte[]，3byte,大端
        /// </summary>
        private byte[] int_to_byte(int data)
        {
            // Keeps the low three bytes of data, high byte first; 79007 = 0x01349F becomes 0x01,
            // 0x34, 0x9F, and any value of 16777216 or more loses its top byte.
            byte[] big_endian = new byte[3];

            // BitConverter uses host byte order; the index mapping below assumes a little-endian
            // host, where index 0 is the least significant byte.
            byte[] little_endian = BitConverter.GetBytes(data);

            big_endian[0] = little_endian[2];
            big_endian[1] = little_endian[1];
            big_endian[2] = little_endian[0];

            return big_endian;
        }

        /// <summary>
        /// byte[]转int，2byte,大端
        /// </summary>
        private int byte_to_int(byte[] b)
        {
            // Reads b[0] as the high byte and b[1] as the low byte, so the result is 0 to 65535;
            // for example 0x04 and 0xD2 give 1234.
            byte[] b_temp = new byte[4];

            b_temp[0] = b[1];
            b_temp[1] = b[0];
            b_temp[2] = 0;
            b_temp[3] = 0;

            return BitConverter.ToInt32(b_temp, 0);
        }

        /// <summary>
        /// byte[]转int
        /// </summary>
        private int two_byte_to_int(byte h, byte l)
        {
            // Same big-endian two-byte combination as byte_to_int, with the bytes passed
            // separately; h = 0x01 and l = 0x2C give 300.
            byte[] b = new byte[4];

            b[0] = l;
            b[1] = h;
            b[2] = 0;
            b[3] = 0;

            return BitConverter.ToInt32(b, 0);
        }

        /// <summary>
        /// 3字节组合为1个int，大端
        /// </summary>
        private int three_byte_to_int(byte h, byte m, byte l)
        {
            // Inverse of int_to_byte: 0x01, 0x34, 0x9F give 79007; results range from 0 to
            // 16777215.
            byte[] data = new byte[4];

            data[0] = l;
            data[1] = m;
            data[2] = h;
            data[3] = 0;

            return BitConverter.ToInt32(data, 0);
        }

        /// <summary>
        /// string转Byte
        /// </summary>
        private byte[] string_to_byte(string s)
        {
            // UTF-32 here is little-endian and GetBytes adds no byte order mark, so each character
            // takes four bytes; "AB" becomes 41 00 00 00 42 00 00 00.
            return Encoding.UTF32.GetBytes(s);
        }

        /// <summary>
        /// Byte转string
        /// </summary>
        private string byte_to_string(byte[] b)
        {
            // byte_to_data passes a multiple of four bytes (len × 4), one UTF-32 character per
            // four bytes.
            return Encoding.UTF32.GetString(b);
        }

        /// <summary>
        /// 将class_data转化为byte[]，用于下载时将界面数据转换至串口可发送数据
        /// </summary>
        private byte[] data_to_byte(Class_data_interface data)
        {
            // The output is: 20 parameter bytes, 96 bank-switch bytes, then for each of the
            // protect, warn1 and warn2 regions 16 status bytes, 16 × SAMPLE_NUM two-byte values
            // and 16 × SAMPLE_NUM status bytes, and finally the four text sections. That totals
            // 144 × SAMPLE_NUM + 1103 bytes, and byte_to_data reads the same offsets.
            List<byte> data_temp = new List<byte>();

            // 版本
            data_temp.Add(Convert.ToByte(data.version_year));
            data_temp.Add(Convert.ToByte(data.version_main));
            data_temp.Add(Convert.ToByte(data.version_minor));
            data_temp.Add(Convert.ToByte(data.version_edit));

            // 辅助参数
            data_temp.Add(Convert.ToByte(data.type));
            data_temp.Add(Convert.ToByte(data.protect_check_object));
            data_temp.Add(Convert.ToByte(data.warn_check_object));
            data_temp.Add(Convert.ToByte(data.aux1));
            data_temp.Add(Convert.ToByte(data.aux2));
            data_temp.Add(Convert.ToByte(data.aux3));
            data_temp.Add(Convert.ToByte(data.display_light));
            data_temp.Add(Convert.ToByte(data.scan_time));
            data_temp.Add(Convert.ToByte(data.reset_mode));
            data_temp.Add(Convert.ToByte(data.reset_delay_flag));
            data_temp.Add(Convert.ToByte(data.reset_time));
            data_temp.Add(Convert.ToByte(data.edm_flag));
            data_temp.Add(Convert.ToByte(data.send_light_flag));
            data_temp.Add(Convert.ToByte(data.stop_send_light_num));
            data_temp.Add(Convert.ToByte(data.use_bank_num));
            data_temp.Add(Convert.ToByte(data.bank_switch_time));


            // 场切换参数
            for (int i = 0; i < 16; i++)
            {
                // byte_to_data decodes these enable flags with Convert.ToBoolean, so any nonzero
                // byte reads back as true.
                data_temp.Add(Convert.ToByte(data.bank_switch_enable_1[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.Add(Convert.ToByte(data.bank_switch_num_1[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.Add(Convert.ToByte(data.bank_switch_enable_2[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.Add(Convert.ToByte(data.bank_switch_num_2[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.Add(Convert.ToByte(data.bank_switch_enable_3[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.Add(Convert.ToByte(data.bank_switch_num_3[i]));
            }

            for (int i = 0; i < 16; i++)
            {
                // The protect status block starts at offset 116, after 20 + 6 × 16 bytes, which is
                // where byte_to_data reads it.
                data_temp.Add(Convert.ToByte(data.bank_protect_region_status[i]));
            }
            // Holds the three bytes from int_to_byte; only the last two are sent.
            byte[] data_temp_3_byte = new Byte[3];
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // Only the low 16 bits travel, high byte first: 1234 gives 0x00, 0x04, 0xD2
                    // and 0x04, 0xD2 are added, while 70000 would arrive as 4464.
                    data_temp_3_byte = int_to_byte(data.bank_protect_region_data[i,j]);
                    data_temp.Add(data_temp_3_byte[1]);
                    data_temp.Add(data_temp_3_byte[2]);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // One byte per point; these values must also fit 0 to 255.
                    data_temp.Add(Convert.ToByte(data.bank_protect_region_data_status[i,j]));
                }
            }

            for (int i = 0; i < 16; i++)
            {
                // The warn1 and warn2 blocks repeat the protect layout, so each region adds 16 +
                // 48 × SAMPLE_NUM bytes.
                data_temp.Add(Convert.ToByte(data.bank_warn1_region_status[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    data_temp_3_byte = int_to_byte(data.bank_warn1_region_data[i,j]);
                    data_temp.Add(data_temp_3_byte[1]);
                    data_temp.Add(data_temp_3_byte[2]);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    data_temp.Add(Convert.ToByte(data.bank_warn1_region_data_status[i,j]));
                }
            }

            for (int i = 0; i < 16; i++)
            {
                data_temp.Add(Convert.ToByte(data.bank_warn2_region_status[i]));
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    data_temp_3_byte = int_to_byte(data.bank_warn2_region_data[i,j]);
                    data_temp.Add(data_temp_3_byte[1]);
                    data_temp.Add(data_temp_3_byte[2]);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    data_temp.Add(Convert.ToByte(data.bank_warn2_region_data_status[i,j]));
                }
            }


            // 标识数据-wr一次写入40个数据，其余用0补齐
            data_temp.Add(Convert.ToByte(Math.Min(data.document_name.Length, 10))); // 字符串长度
            // The length byte counts characters, capped at 10, and byte_to_data reads four bytes
            // per counted character; "ABC" gives length 3, 12 text bytes and 28 zero bytes, so
            // exactly 3 characters come back.
            byte[] data_temp_b = string_to_byte(data.document_name);
            // With a cap of 10 characters and four bytes each, the counted text always fits inside
            // the 40-byte slot.
            for (int i = 0; i < data_temp_b.Length && i < 40; i++)
            {
                data_temp.Add(data_temp_b[i]);
            }
            // Longer texts are cut to their slot and padding is added only when the bytes are
            // shorter. The decoder expects exactly 40, 80, 160 and 40 bytes for these four sections.
            if (data_temp_b.Length < 40)
            {
                // Zero bytes after the text are never decoded, because byte_to_data stops after
                // length × 4 bytes.
                for (int i = 0; i < 40 - data_temp_b.Length; i++)
                {
                    data_temp.Add(0);
                }
            }

            // Same scheme with a cap of 20 characters in an 80-byte slot.
            data_temp.Add(Convert.ToByte(Math.Min(data.user_name.Length, 20))); // 字符串长度
            data_temp_b = string_to_byte(data.user_name);
            for (int i = 0; i < data_temp_b.Length && i < 80; i++)
            {
                data_temp.Add(data_temp_b[i]);
            }
            if (data_temp_b.Length < 80)
            {
                for (int i = 0; i < 80 - data_temp_b.Length; i++)
                {
                    data_temp.Add(0);
                }
            }

            // Same scheme with a cap of 40 characters in a 160-byte slot.
            data_temp.Add(Convert.ToByte(Math.Min(data.note.Length, 40))); // 字符串长度
            data_temp_b = string_to_byte(data.note);
            for (int i = 0; i < data_temp_b.Length && i < 160; i++)
            {
                data_temp.Add(data_temp_b[i]);
            }
            if (data_temp_b.Length < 160)
            {
                for (int i = 0; i < 160 - data_temp_b.Length; i++)
                {
                    data_temp.Add(0);
                }
            }

            for (int i = 0; i < 16; i++)
            {
                // Each of the 16 bank notes takes 41 bytes: a length byte capped at 10 and a
                // 40-byte slot, 656 bytes in all.
                data_temp.Add(Convert.ToByte(Math.Min(data.bank_note[i].Length, 10))); // 字符串长度
                data_temp_b = string_to_byte(data.bank_note[i]);
                for (int j = 0; j < data_temp_b.Length && j < 40; j++)
                {
                    data_temp.Add(data_temp_b[j]);
                }
                if (data_temp_b.Length < 40)
                {
                    for (int j = 0; j < 40 - data_temp_b.Length; j++)
                    {
                        data_temp.Add(0);
                    }
                }
            }
            
            // For SAMPLE_NUM 541 the length is 144 × 541 + 1103 = 79007, the block size that
            // upload_data and monitor_start copy.
            return data_temp.ToArray();
        }


        /// <summary>
        /// 将byte[]转化为class_data，用于上传时将串口接受到的byte转化为界面数据
        /// </summary>
        private Class_data_interface byte_to_data(byte[] b)
        {
            // b must hold at least 144 × SAMPLE_NUM + 1103 bytes; upload_data passes exactly
            // 79007.
            Class_data_interface data_temp = new Class_data_interface();

            // 版本
            data_temp.version_year = Convert.ToInt32(b[0]);
            data_temp.version_main = Convert.ToInt32(b[1]);
            data_temp.version_minor = Convert.ToInt32(b[2]);
            data_temp.version_edit = Convert.ToInt32(b[3]);

            // 辅助参数
            data_temp.type = Convert.ToInt32(b[4]);
            data_temp.protect_check_object = Convert.ToInt32(b[5]);
            data_temp.warn_check_object = Convert.ToInt32(b[6]);
            data_temp.aux1 = Convert.ToInt32(b[7]);
            data_temp.aux2 = Convert.ToInt32(b[8]);
            data_temp.aux3 = Convert.ToInt32(b[9]);
            data_temp.display_light = Convert.ToInt32(b[10]);
            data_temp.scan_time = Convert.ToInt32(b[11]);
            data_temp.reset_mode = Convert.ToInt32(b[12]);
            data_temp.reset_delay_flag = Convert.ToInt32(b[13]);
            data_temp.reset_time = Convert.ToInt32(b[14]);
            data_temp.edm_flag = Convert.ToInt32(b[15]);
            data_temp.send_light_flag = Convert.ToInt32(b[16]);
            data_temp.stop_send_light_num = Convert.ToInt32(b[17]);
            data_temp.use_bank_num = Convert.ToInt32(b[18]);
            data_temp.bank_switch_time = Convert.ToInt32(b[19]);

            // 场切换参数
            for (int i = 0; i < 16; i++)
            {
                // The six 16-byte bank-switch arrays occupy offsets 20 to 115.
                data_temp.bank_switch_enable_1[i] = Convert.ToBoolean(b[20 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.bank_switch_num_1[i] = Convert.ToInt32(b[36 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.bank_switch_enable_2[i] = Convert.ToBoolean(b[52 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.bank_switch_num_2[i] = Convert.ToInt32(b[68 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.bank_switch_enable_3[i] = Convert.ToBoolean(b[84 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                data_temp.bank_switch_num_3[i] = Convert.ToInt32(b[100 + i]);
            }

            for (int i = 0; i < 16; i++)
            {
                // 116 = 20 + 96; the region data begins 16 bytes later, at 132.
                data_temp.bank_protect_region_status[i] = Convert.ToInt32(b[116 + i]);
            }
            byte[] data_temp_2_byte = new Byte[2];
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // Point j of bank i sits at 132 + 2 × SAMPLE_NUM × i + 2j; for bank 1, point 0
                    // that is 132 + 2 × SAMPLE_NUM.
                    data_temp_2_byte[0] = b[132+i*Class_REGION.SAMPLE_NUM*2+j*2];
                    data_temp_2_byte[1] = b[132 + i * Class_REGION.SAMPLE_NUM * 2 + j * 2+1];
                    data_temp.bank_protect_region_data[i,j] = byte_to_int(data_temp_2_byte);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // The protect point statuses follow the 32 × SAMPLE_NUM data bytes, one byte
                    // per point.
                    data_temp.bank_protect_region_data_status[i,j] = Convert.ToInt32(b[132+Class_REGION.SAMPLE_NUM*16*2+i*Class_REGION.SAMPLE_NUM+j]);
                }
            }

            for (int i = 0; i < 16; i++)
            {
                // Offset 132 + 48 × SAMPLE_NUM: 32 × SAMPLE_NUM data bytes plus 16 × SAMPLE_NUM
                // status bytes of the protect region.
                data_temp.bank_warn1_region_status[i] = Convert.ToInt32(b[132 + Class_REGION.SAMPLE_NUM*16*3 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // The extra 16 skips the warn1 status bytes just read.
                    data_temp_2_byte[0] = b[132 + Class_REGION.SAMPLE_NUM*16*3 + 16 + i * Class_REGION.SAMPLE_NUM * 2 + j * 2];
                    data_temp_2_byte[1] = b[132 + Class_REGION.SAMPLE_NUM*16*3 + 16 + i * Class_REGION.SAMPLE_NUM * 2 + j * 2 + 1];
                    data_temp.bank_warn1_region_data[i,j] = byte_to_int(data_temp_2_byte);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // 80 × SAMPLE_NUM = 48 before warn1 plus 32 for its data, and the 16 again
                    // covers the warn1 statuses.
                    data_temp.bank_warn1_region_data_status[i,j] = Convert.ToInt32(b[132 + Class_REGION.SAMPLE_NUM*16*5 + 16 + i * Class_REGION.SAMPLE_NUM + j]);
                }
            }

            for (int i = 0; i < 16; i++)
            {
                // 96 × SAMPLE_NUM + 16: both full protect and warn1 sections and the warn1
                // statuses lie before this point.
                data_temp.bank_warn2_region_status[i] = Convert.ToInt32(b[132 + Class_REGION.SAMPLE_NUM*16*6 + 16 + i]);
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // The constant grows to 32 because two 16-byte status blocks now precede the
                    // data.
                    data_temp_2_byte[0] = b[132 + Class_REGION.SAMPLE_NUM*16*6 + 32 + i * Class_REGION.SAMPLE_NUM * 2 + j * 2];
                    data_temp_2_byte[1] = b[132 + Class_REGION.SAMPLE_NUM*16*6 + 32 + i * Class_REGION.SAMPLE_NUM * 2 + j * 2 + 1];
                    data_temp.bank_warn2_region_data[i,j] = byte_to_int(data_temp_2_byte);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < Class_REGION.SAMPLE_NUM; j++)
                {
                    // Last numeric block; it ends at 144 × SAMPLE_NUM + 164, where the text
                    // sections begin.
                    data_temp.bank_warn2_region_data_status[i,j] = Convert.ToInt32(b[132 + Class_REGION.SAMPLE_NUM*16*8 + 32 + i * Class_REGION.SAMPLE_NUM + j]);
                }
            }


            // 标记数据
            int len = Convert.ToInt32(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 164]); // 得到需要读取的字节数
            // Reused for each text field; the document name's length byte is at 144 × SAMPLE_NUM +
            // 164 and its 40-byte slot follows.
            List<byte> s = new List<byte>();
            for (int i = 0; i < len*4; i++) // 需要做特殊处理，一个字符代表四个字节数据
            {
                s.Add(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 165 + i]);
            }
            // Exactly length × 4 bytes are decoded, so the zero padding never enters the string.
            data_temp.document_name = byte_to_string(s.ToArray()); // 得到数据字符串
            // 205 = 164 + 1 + 40: past the name's length byte and slot to the user name's length
            // byte.
            len = Convert.ToInt32(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 205]); // 得到需要读取的字节数
            s.Clear(); // s重载
            for (int i = 0; i < len*4; i++) // 需要做特殊处理，一个字符代表四个字节数据
            {
                s.Add(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 206 + i]);
            }
            data_temp.user_name = byte_to_string(s.ToArray()); // 得到数据字符串
            // 286 = 205 + 1 + 80, the note's length byte, with its 160-byte slot after it.
            len = Convert.ToInt32(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 286]); // 得到需要读取的字节数
            s.Clear(); // s重载
            for (int i = 0; i < len*4; i++) // 需要做特殊处理，一个字符代表四个字节数据
            {
                s.Add(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 287 + i]);
            }
            data_temp.note = byte_to_string(s.ToArray()); // 得到数据字符串
            for (int i = 0; i < 16; i++)
            {
                // 447 = 286 + 1 + 160; each bank note then takes 41 bytes, so bank i starts at 447
                // + 41i.
                len = Convert.ToInt32(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 447 + i * 41]);
                s.Clear(); // s重载
                for (int j = 0; j < len*4; j++) // 需要做特殊处理，一个字符代表四个字节数据
                {
                    s.Add(b[Class_REGION.SAMPLE_NUM * 16 * 9 + 448 + i * 41 + j]);
                }
                // The last bank note ends at offset 144 × SAMPLE_NUM + 1102, the final byte of the
                // block.
                data_temp.bank_note[i] = byte_to_string(s.ToArray()); // 得到数据字符串
            }

            // A new object is returned on every call; nothing in this class keeps a reference to
            // it.
            return data_temp;
        }
        #endregion

    }
}
