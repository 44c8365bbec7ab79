/*
 * Drives the device jobs of the main window end to end. Each test starts its own device process in
 * the constructor, reads its port path from the first output line, and kills it in Dispose. Inside
 * Test_ui.run, start shows Form_main, starts a timer that confirms every message box, and opens
 * the port. Each dialog's answer is registered with Test_ui.answer before the menu click that
 * opens it. Private state such as laserscan, com_status and the monitor frames is read through
 * field by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_communication;
using ClassLibrary_data_interface;
using Xunit;

namespace ClassLibrary_tests
{
    /// <summary>
    /// The device jobs from the main window, through Class_communication as Form_main joins it,
    /// against the stand-in stubs/device.py (a fresh one for each test: model LS4B, password
    /// 1234, walls at 6000 mm). The test run needs LD_PRELOAD=stubs/pty_shim.so (see README).
    /// </summary>
    public class Test_device : IDisposable
    {
        readonly Process device;
        readonly string port;
        Main.Form_main form;
        /// <summary>
        /// Every message box the jobs show, answered with OK or Yes.
        /// </summary>
        readonly List<string> messages = new List<string>();

        public Test_device()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the build output folder until it finds the directory that holds the
            // solution file, so the script's path does not depend on the output layout.
            while (!File.Exists(Path.Combine(root, "laserscan.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            device = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "device.py"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the script prints its first line, which is the port path used by start
            // and deleted in Dispose.
            port = device.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // The process is stopped and waited for before its port file is deleted.
            device.Kill();
            device.WaitForExit();
            File.Delete(port);
        }

        static object field(object o, string path)
        {
            return Test_ui.field(o, path);
        }

        void menu(string name)
        {
            Test_ui.menu(form, name).PerformClick();
        }

        /// <summary>
        /// Lets the window run (timers, data handed over from the receive thread) for a while.
        /// </summary>
        static void wait(int ms)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // DoEvents runs the timers and the queued BeginInvoke delegates; with Sleep alone the
            // tests' UI thread would block them. wait(500) makes about 25 passes.
            while (clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        Class_LASERSCAN laserscan
        {
            // Read again on every use, because upload and open replace the project object.
            get { return (Class_LASERSCAN)field(form, "laserscan"); }
        }

        /// <summary>
        /// Shows the main window and opens the stand-in's port through Communication ▸ COM.
        /// </summary>
        void start()
        {
            form = new Main.Form_main();
            form.Show();
            // Every 100 ms it confirms any visible message box and records its text, so modal
            // boxes raised during a job do not stall the test. The timer still ticks while a modal
            // loop runs.
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += (s, e) =>
            {
                // ToList copies the matches first, because clicking OK closes the box and changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add((string)field(f, "msgbox_text"));
                    ((Button)Test_ui.find(f, c => c.Text == "OK" || c.Text == "Yes")).PerformClick();
                }
            };
            boxes.Start();
            Test_ui.answer<Form_open_com>(f =>
            {
                ((ComboBox)Test_ui.find(f, c => c is ComboBox)).SelectedItem = port;
                Test_ui.press(f, "button_open");
            });
            menu("toolStripComboBox1");
            wait(500);
            // The link reports the port name followed by its opened text once the port is open.
            Assert.Equal(port + "打开", field(form, "com_status"));
        }

        void log_in(string password)
        {
            // Nothing is asserted here; callers check log_status to see whether the password was
            // accepted.
            Test_ui.answer<Form_log_in>(f =>
            {
                Test_ui.find(f, c => c is TextBox).Text = password;
                Test_ui.press(f, "button_ok");
            });
            menu("登录ToolStripMenuItem");
        }

        void run(Action test)
        {
            Test_ui.run(() =>
            {
                // The form is closed even when an assertion fails, so FormClosing disposes the
                // link before Dispose kills the device process.
                try { test(); }
                finally { if (form != null) form.Close(); }
            });
        }

        [Fact]
        public void Upload_download_and_initialise()
        {
            run(() =>
            {
                start();
                // Upload opens the stand-in's factory configuration as the project.
                menu("上传ToolStripMenuItem");
                // Right after upload the project is the device's factory configuration: one bank
                // in use and no protection zone.
                Assert.Equal(laserscan_type.LS4B, laserscan.LASERSCAN_TYPE);
                Assert.Equal(1, laserscan.BankItems.USE_BANK_NUM);
                Assert.Equal(region_status.region_null, laserscan.BankItems.BankGroup[0].protect_region.STATUS);

                // Download needs a log-in; a changed project sent down comes back up the same.
                log_in("1234");
                laserscan.set_NOTE("device");
                laserscan.BankItems.set_use_bank_num(3);
                laserscan.BankItems.BankGroup[1].warn1_region.REGION_POINT_GROUP[270].R = 2500;
                laserscan.BankItems.BankGroup[1].warn1_region.STATUS = region_status.normal;
                // A note longer than its 10-character slot goes down cut to the slot.
                laserscan.BankItems.BankGroup[2].NOTE = "bank two, door side";
                // Taken before download as the expected result of the round trip.
                Class_data_interface sent = laserscan.ToDataInterface();
                menu("下载ToolStripMenuItem");
                Assert.Contains("下载成功！", messages);
                menu("上传ToolStripMenuItem");
                // The note's 10-character slot keeps "bank two, " out of "bank two, door side".
                sent.bank_note[2] = "bank two, ";
                Test_file_print.same(sent, laserscan.ToDataInterface());

                // Initialise brings back the factory configuration.
                Test_ui.answer<Form_init_machine>(f => Test_ui.press(f, "button_ok"));
                menu("初始化IToolStripMenuItem");
                Assert.Contains("初始化下位机成功！", messages);
                menu("上传ToolStripMenuItem");
                Assert.Equal("", laserscan.get_NOTE());
                Assert.Equal(1, laserscan.BankItems.USE_BANK_NUM);
            });
        }

        [Fact]
        public void Log_in_set_and_reset_the_password()
        {
            run(() =>
            {
                start();
                // A wrong password leaves the status as not logged in.
                log_in("4321");
                Assert.Equal("未登录", field(form, "log_status"));
                log_in("1234");
                Assert.Equal("已登录", field(form, "log_status"));

                Test_ui.answer<Form_set_password>(f =>
                {
                    Test_ui.find(f, c => c is TextBox).Text = "5678";
                    Test_ui.press(f, "button_ok");
                });
                menu("设置密码ToolStripMenuItem");
                Assert.Contains("设置密码成功", messages);
                // Logging out clears the log-in, so the new password must be typed again.
                menu("退出ToolStripMenuItem");
                Assert.Equal("未登录", field(form, "log_status"));
                log_in("1234");
                Assert.Equal("未登录", field(form, "log_status"));
                log_in("5678");
                Assert.Equal("已登录", field(form, "log_status"));

                // Forgotten password: the reset restores the first one.
                Test_ui.answer<Form_reset_password>(f => Test_ui.press(f, "button_ok"));
                menu("忘记密码FToolStripMenuItem");
                Assert.Contains("重置密码成功！", messages);
                // After the reset the changed password no longer works and only the first one
                // does.
                log_in("5678");
                Assert.Equal("未登录", field(form, "log_status"));
                log_in("1234");
                Assert.Equal("已登录", field(form, "log_status"));
            });
        }

        [Fact]
        public void Monitor_status_follows_the_object_in_the_protection_zone()
        {
            run(() =>
            {
                start();
                menu("上传ToolStripMenuItem");
                log_in("1234");
                // A protection zone 2000 mm ahead: the stand-in's disc crosses it 1500 mm out.
                Class_graph g = new Class_graph();
                g.TYPE = graph_type.rectangle;
                g.point_group.Add(new Point(-600, 200));
                // Two opposite corners, x from -600 to 600 and y from 200 to 2000 mm.
                g.point_group.Add(new Point(600, 2000));
                Class_REGION protect = laserscan.BankItems.BankGroup[0].protect_region;
                protect.edit_graph(g);
                menu("下载ToolStripMenuItem");

                ConcurrentQueue<Class_communication.monitor_EventArgs> frames = new ConcurrentQueue<Class_communication.monitor_EventArgs>();
                ((Class_communication)field(form, "communication")).event_monitor += (s, e) => frames.Enqueue(e);
                menu("监视模式MToolStripMenuItem");
                ((Button)field(form, "gui.WorkRegion.monitor_page.button_monitor_start")).PerformClick();
                wait(9000);
                ((Button)field(form, "gui.WorkRegion.monitor_page.button_monitor_stop")).PerformClick();
                wait(500);
                // The count is taken 500 ms after stop and must not grow in the next 500 ms, which
                // shows that monitoring has ended.
                int count = frames.Count;
                wait(500);
                Assert.Equal(count, frames.Count);

                // OSSD is OFF exactly when some distance is nearer than the zone at that angle.
                foreach (Class_communication.monitor_EventArgs e in frames)
                {
                    // Indices 0 to 540 cover the 541 points. Points with R of 0 lie outside the
                    // zone's outline and are skipped; any measured distance shorter than the
                    // zone's R counts as inside.
                    bool inside = Enumerable.Range(0, 541).Any(n => protect.REGION_POINT_GROUP[n].R > 0 && e.MONITOR_DATA[n] < protect.REGION_POINT_GROUP[n].R);
                    Assert.Equal(inside ? 0 : 1, e.OSSD_STATUS);
                }
                Assert.Contains(frames, e => e.OSSD_STATUS == 0);
                Assert.Contains(frames, e => e.OSSD_STATUS == 1);
                // About 9 s of monitoring must give more than 40 frames.
                Assert.True(frames.Count > 40);
                // The monitor page shows the last frame.
                Assert.Equal(frames.Last().OSSD_STATUS, field(form, "gui.WorkRegion.monitor_page.OSSD_status"));
            });
        }

        [Fact]
        public void Measure_distance_and_auto_draw()
        {
            run(() =>
            {
                start();
                menu("上传ToolStripMenuItem");
                ((Button)Test_ui.find(form, c => c is Button && c.Text == "区域设定")).PerformClick();
                // The shown region object is taken once and checked after each step.
                Class_REGION shown = (Class_REGION)field(form, "gui.WorkRegion.SetPage.PageRegionSet.draw_picture.coverage_measure_distance.measure_distance_region");

                // Measured outlines reach the zone page: the walls are 6000 mm away at the sides.
                menu("开始ToolStripMenuItem");
                wait(1500);
                menu("暂停ToolStripMenuItem");
                // Indices 0 and 540 are the two sides, where the walls stand 6000 mm away.
                Assert.Equal(6000, shown.REGION_POINT_GROUP[0].R);
                Assert.Equal(6000, shown.REGION_POINT_GROUP[540].R);
                menu("清除CToolStripMenuItem");
                Assert.All(shown.REGION_POINT_GROUP, p => Assert.Equal(0, p.R));

                // Auto-draw: warning zone 1 of bank 0 becomes the measured outline 100 mm in.
                laserscan.BankItems.set_current_edit_bank_and_region(0, 1);
                Test_ui.answer<Form_set_auto_draw_space>(f =>
                {
                    ((NumericUpDown)Test_ui.find(f, c => c is NumericUpDown)).Value = 100;
                    Test_ui.press(f, "button_ok");
                });
                // The dialog is matched by type name. Within its modal loop it waits 1500 ms, so
                // measured outlines reach the zone, then presses over.
                Test_ui.answer(f => f.GetType().Name == "Form_auto_draw", f =>
                {
                    wait(1500);
                    Test_ui.press(f, "button_over");
                });
                menu("自动绘图ToolStripMenuItem");
                Class_REGION warn1 = laserscan.BankItems.BankGroup[0].warn1_region;
                // The wall at 6000 mm less the 100 mm inward distance gives 5900 at both sides.
                Assert.Equal(5900, warn1.REGION_POINT_GROUP[0].R);
                Assert.Equal(5900, warn1.REGION_POINT_GROUP[540].R);
                Assert.Equal(region_status.normal, warn1.STATUS);
            });
        }
    }
}
