/*
 * Checks that the project file class and the print class round-trip and render the data record a
 * Class_LASERSCAN produces. Helpers build a project with non-default settings and a rectangle
 * zone, give each file its own temp folder, and compare two records field by field through
 * reflection. Tests that open dialogs run inside Test_ui.run and arm a Test_ui answerer before the
 * call that shows the dialog. A timer returned by answer_file_dialog that is still enabled after
 * the call is read as "no dialog appeared".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_data_interface;
using ClassLibrary_File;
using Class_print = ClassLibrary_Print.Class_print;
using Xunit;

namespace ClassLibrary_tests
{
    /// <summary>
    /// Project files (Class_File) and printing (Class_print), with the data record the host hands
    /// them from Class_LASERSCAN.ToDataInterface.
    /// </summary>
    public class Test_file_print
    {
        static string temp_file(string name)
        {
            // A new GUID-named folder on every call, so no two tests or runs share or overwrite a
            // file.
            string dir = Path.Combine(Path.GetTempPath(), "ls_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// A project with a zone and settings away from the defaults.
        /// </summary>
        static Class_LASERSCAN project(laserscan_type type, string note)
        {
            Class_LASERSCAN ls = new Class_LASERSCAN(type);
            // Check-object codes 0 and 1, not the default, so the model test below can see the
            // lower range limits these codes give.
            ls.set_safe_min_check_object(0);
            ls.set_warn_min_check_object(1);
            ls.set_NOTE(note);
            // The rectangle from (-500, 500) to (500, 1500) mm goes into bank 0's protection and
            // warning 1 zones, so the record carries zone data and not empty zones.
            Class_graph g = new Class_graph();
            g.TYPE = graph_type.rectangle;
            g.point_group.Add(new Point(-500, 500));
            g.point_group.Add(new Point(500, 1500));
            ls.BankItems.BankGroup[0].protect_region.edit_graph(g);
            ls.BankItems.BankGroup[0].warn1_region.edit_graph(g);
            return ls;
        }

        /// <summary>
        /// Every field of two records, arrays element by element.
        /// </summary>
        internal static void same(Class_data_interface expected, Class_data_interface actual)
        {
            // GetFields() without binding flags returns the public instance and static fields.
            // Array fields are compared element by element because Equals on two distinct arrays
            // compares references. The field name is the assertion message, so a failure names the
            // field that differs.
            foreach (FieldInfo f in typeof(Class_data_interface).GetFields())
            {
                object a = f.GetValue(expected), b = f.GetValue(actual);
                if (a is Array)
                    Assert.True(((Array)a).Cast<object>().SequenceEqual(((Array)b).Cast<object>()), f.Name);
                else
                    Assert.True(Equals(a, b), f.Name + ": " + a + " / " + b);
            }
        }

        static Class_data_interface read(string path)
        {
            // A fresh Class_File for every read, so the result does not depend on which file some
            // other instance last opened or saved.
            return new Class_File().open_file(path);
        }

        [Fact]
        public void Save_then_open_gives_the_same_project_back()
        {
            Test_ui.run(() =>
            {
                // The record the host would hand the file class, built from a project with a zone
                // and non-default settings.
                Class_data_interface data = project(laserscan_type.LS8B, "saved").ToDataInterface();
                string path = temp_file("a.lnls");
                Class_File file = new Class_File();
                // Armed before save_file, because the save dialog is modal and save_file returns
                // only after the dialog is answered.
                Test_ui.answer_file_dialog(path);
                file.save_file(data);

                List<string> recent = null;
                Class_File other = new Class_File();
                // Opening raises renew_near_open_event with the recent-file list. The path just
                // opened must be its last entry.
                other.renew_near_open_event += (s, e) => recent = e.DOCUMENT;
                same(data, other.open_file(path));
                Assert.Equal(path, recent.Last());
            });
        }

        /// <summary>
        /// A serializable type that is not a project; it records that a file made it.
        /// </summary>
        [Serializable]
        public class Not_a_project : System.Runtime.Serialization.IDeserializationCallback
        {
            /// <summary>
            /// Static, because the object the open would make is never handed back to the test.
            /// Only this flag shows whether the object's callback ran.
            /// </summary>
            public static bool made;
            public void OnDeserialization(object sender) { made = true; }
        }

        [Fact]
        public void Open_makes_only_a_project_from_the_file()
        {
            Test_ui.run(() =>
            {
                string path = temp_file("other.lnls");
                // A file with the project extension that holds a serialized object of another
                // type.
                using (Stream s = File.Create(path))
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, new Not_a_project());
                // Reset before the open, so a value from an earlier run cannot pass the last
                // assertion.
                Not_a_project.made = false;
                string text = null;
                // The failed open shows a message box. The answerer reads its private text and
                // presses OK so that open_file can return.
                Test_ui.answer(f => f.GetType().Name == "MessageBoxForm", f =>
                {
                    text = (string)Test_ui.field(f, "msgbox_text");
                    ((Button)Test_ui.find(f, c => c.Text == "OK")).PerformClick();
                });
                // open_file gives null when it cannot make a project from the file.
                Assert.Null(read(path));
                Assert.Equal("文件打开失败！", text);
                // made staying false shows that the object's deserialization callback never ran
                // during the open.
                Assert.False(Not_a_project.made, "the file made an object of another type");
            });
        }

        [Fact]
        public void Save_writes_to_the_file_last_opened_or_saved_and_asks_for_a_new_project()
        {
            Test_ui.run(() =>
            {
                // Four files, each in its own folder. A is only the answer to a dialog that must
                // not appear, so A is never written.
                string a = temp_file("a.lnls"), b = temp_file("b.lnls"), c = temp_file("c.lnls"), d = temp_file("d.lnls");
                Class_File setup = new Class_File();
                Test_ui.answer_file_dialog(b);
                setup.save_file(project(laserscan_type.LS4B, "b").ToDataInterface());

                // Opened B: Save writes B without asking.
                Class_File file = new Class_File();
                file.open_file(b);
                // The answerer for A catches a dialog that should not appear. If it is still
                // enabled after save_file, no dialog was shown. It is stopped so it cannot answer
                // a later dialog.
                System.Windows.Forms.Timer asked = Test_ui.answer_file_dialog(a);
                file.save_file(project(laserscan_type.LS4B, "to b").ToDataInterface());
                Assert.True(asked.Enabled, "Save asked for a name after Open");
                asked.Stop();
                Assert.Equal("to b", read(b).note);

                // Save As D, then Save writes D.
                Test_ui.answer_file_dialog(d);
                // Save As asks for a name, and D becomes the file that later Saves write to.
                file.another_save_file(project(laserscan_type.LS4B, "as d").ToDataInterface());
                asked = Test_ui.answer_file_dialog(a);
                file.save_file(project(laserscan_type.LS4B, "to d").ToDataInterface());
                Assert.True(asked.Enabled, "Save asked for a name after Save As");
                asked.Stop();
                Assert.Equal("to d", read(d).note);
                // B keeping "to b" shows that Save followed the file from Save As and not the file
                // first opened.
                Assert.Equal("to b", read(b).note);

                // New (LS16B chosen in the model dialog): Save asks, and writes the new name.
                Test_ui.answer<Form_new_build>(f =>
                {
                    ((RadioButton)Test_ui.find(f, x => x.Text == "LS16B")).Checked = true;
                    Test_ui.press(f, "button_ok");
                });
                // new_ls returns the chosen model as its enum's int value, or -1 when the dialog
                // is cancelled.
                Assert.Equal((int)laserscan_type.LS16B, file.new_ls());
                // After New, the answerer must have fired (it is no longer enabled), and the new
                // project lands in C and not in D.
                asked = Test_ui.answer_file_dialog(c);
                file.save_file(project(laserscan_type.LS16B, "new").ToDataInterface());
                Assert.False(asked.Enabled, "Save did not ask for a name for a new project");
                Assert.Equal("new", read(c).note);
                Assert.Equal("to d", read(d).note);

                // Cancel in the model dialog keeps the project and its file.
                Test_ui.answer<Form_new_build>(f => Test_ui.press(f, "button_cancel"));
                // No answerer is armed for this Save, because none is expected: after a cancelled
                // New the current file is still C.
                Assert.Equal(-1, file.new_ls());
                file.save_file(project(laserscan_type.LS16B, "still c").ToDataInterface());
                Assert.Equal("still c", read(c).note);
            });
        }

        [Fact]
        public void Each_model_survives_the_data_record_and_keeps_its_check_object_limits()
        {
            // Every model the enum defines, each built with the same zone and settings.
            foreach (laserscan_type type in Enum.GetValues(typeof(laserscan_type)))
            {
                Class_data_interface data = project(type, "model").ToDataInterface();
                // Every bank note must be non-null in the record, whatever the model's bank count.
                Assert.All(data.bank_note, note => Assert.NotNull(note));
                // Rebuilding a project from the record and taking its record again must give back
                // every field unchanged.
                Class_LASERSCAN opened = new Class_LASERSCAN(data);
                same(data, opened.ToDataInterface());

                // Code 0 (30 mm) limits protection to 1800 mm, code 1 (40 mm) warning to 6000 mm;
                // the default code 3 (70 mm) would allow 4200 and 10000.
                Class_REGION protect = new Class_REGION(0, region_type.protect);
                Class_REGION warn = new Class_REGION(0, region_type.warn1);
                // Sample 270 is set past each limit: 2000 > 1800 for protection and 7000 > 6000
                // for warning, so judge_out_max must report both zones.
                protect.REGION_POINT_GROUP[270].R = 2000;
                warn.REGION_POINT_GROUP[270].R = 7000;
                Assert.True(opened.BankItems.judge_out_max(protect));
                Assert.True(opened.BankItems.judge_out_max(warn));
                // Clipping brings the protection sample back to the 1800 mm limit of code 0.
                opened.BankItems.out_region_reduce(protect);
                Assert.Equal(1800, protect.REGION_POINT_GROUP[270].R);
            }
        }

        [Fact]
        public void Fewer_banks_reset_the_switches_to_a_new_banks_values()
        {
            // Bank 0 switches to bank 1 at least (it cannot switch to itself), the others to 0.
            Class_LASERSCAN ls = new Class_LASERSCAN(laserscan_type.LS8B);
            // The switch targets are set while all 8 banks are in use. Cutting to 4 banks then
            // resets all four: bank 0 to 1 and banks 1 to 3 to 0, including bank 3's 6.
            ls.BankItems.set_use_bank_num(8);
            ls.BankItems.BankGroup[0].SWITCH_NUM_1 = 5;
            ls.BankItems.BankGroup[3].SWITCH_NUM_2 = 6;
            ls.BankItems.set_use_bank_num(4);
            Class_data_interface data = ls.ToDataInterface();
            // Take(4), because the arrays keep entries beyond the banks in use.
            Assert.Equal(new[] { 1, 0, 0, 0 }, data.bank_switch_num_1.Take(4));
            Assert.Equal(new[] { 1, 0, 0, 0 }, data.bank_switch_num_2.Take(4));
        }

        /// <summary>
        /// The report's pages, rendered again through a preview controller while its preview
        /// window is open; Class_print's rule is 4 + banks used for LS1B and LS4B, 5 + banks used
        /// for the others (the extra page is warning zone 2).
        /// </summary>
        static int report_pages(Class_LASERSCAN ls)
        {
            // Stays -1 if the preview never opens, so the page assertion fails rather than passing
            // on a default.
            int pages = -1;
            Test_ui.run(() =>
            {
                // Armed before print_report, whose preview dialog is modal.
                Test_ui.answer<PrintPreviewDialog>(f => pages = preview_pages(f));
                new Class_print().print_report(ls.ToDataInterface(), 1000);
            });
            return pages;
        }

        /// <summary>
        /// Renders the open preview's document again through a preview controller, closes the
        /// preview and returns the page count.
        /// </summary>
        internal static int preview_pages(PrintPreviewDialog f)
        {
            // The document is printed again through a PreviewPrintController, which keeps each
            // rendered page in memory instead of sending it to a printer.
            PreviewPrintController preview = new PreviewPrintController();
            f.Document.PrintController = preview;
            f.Document.Print();
            f.Close();
            // GetPreviewPageInfo has one entry per page rendered by the Print call above.
            return preview.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void Report_has_the_pages_of_its_rule()
        {
            Class_LASERSCAN ls4 = project(laserscan_type.LS4B, "report");
            ls4.BankItems.set_use_bank_num(3);
            // LS4B with 3 banks: 4 + 3 = 7 pages. LS8B with 8 banks: 5 + 8 = 13.
            Assert.Equal(7, report_pages(ls4));

            Class_LASERSCAN ls8 = project(laserscan_type.LS8B, "report");
            ls8.BankItems.set_use_bank_num(8);
            Assert.Equal(13, report_pages(ls8));
        }

        [Fact]
        public void Print_document_makes_a_pdf()
        {
            // The output is looked for in the PDF folder under HOME. The start time is one second
            // early so that a file stamped in the same second still counts.
            string dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            DateTime start = DateTime.Now.AddSeconds(-1);
            Test_ui.run(() => new Class_print().print_document(project(laserscan_type.LS1B, "print").ToDataInterface(), 1000));
            FileInfo pdf = null;
            // Polls 300 times at 100 ms, about 30 s in all, for a non-empty PDF written since
            // start.
            for (int i = 0; i < 300 && pdf == null; i++)
            {
                Thread.Sleep(100);
                if (Directory.Exists(dir))
                    pdf = new DirectoryInfo(dir).GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime >= start && f.Length > 0);
            }
            Assert.NotNull(pdf);
            // Every PDF file begins with the bytes "%PDF".
            Assert.Equal("%PDF", File.ReadAllText(pdf.FullName).Substring(0, 4));
        }
    }
}
