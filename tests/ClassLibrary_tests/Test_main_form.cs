/*
 * Drives the main window as a user would, through its menus, tool bar, page buttons and the
 * drawing's mouse handlers, and checks the project the window holds after each job. Private
 * controls are reached by reflection with dotted field paths starting from the window, which
 * PAGES, REGION and TOOLS build. Mouse input is sent straight to the command handler's methods
 * rather than posted as window events. Any job that opens a modal dialog goes through expect,
 * which arms a Test_ui answerer first and fails if its timer is still enabled afterwards. Most
 * tests start from start(), which opens the window with a new LS4B project.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibrary_common;
using ClassLibrary_DRAWING;
using ClassLibrary_File;
using ClassLibrary_GUI;
using Main;
using Xunit;
using english = ClassLibrary_language.language_english;
using chinese = ClassLibrary_language.language_chinese;

namespace ClassLibrary_tests
{
    /// <summary>
    /// The program's main window as a user drives it: menus, tool bar, pages and drawing tools,
    /// with every dialog a job opens answered. Results are read from the window's project.
    /// </summary>
    public class Test_main_form
    {
        /// <summary>
        /// Dotted field paths that Test_ui.field follows from the window. Each constant extends the
        /// one before it down to the drawing tools.
        /// </summary>
        const string PAGES = "gui.WorkRegion.SetPage.";
        const string REGION = PAGES + "PageRegionSet.";
        const string TOOLS = REGION + "ControlDrawTool.";

        /// <summary>
        /// Takes in private members too: the mouse handlers and OnClick called below are not
        /// public.
        /// </summary>
        const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static object field(object o, string path)
        {
            return Test_ui.field(o, path);
        }

        static object call(object o, string method, params object[] args)
        {
            // GetMethod by name alone throws if more than one method with that name matches these
            // flags, so each name used must be unique on its type.
            return o.GetType().GetMethod(method, ANY).Invoke(o, args);
        }

        static Class_LASERSCAN project(Form_main f)
        {
            return (Class_LASERSCAN)field(f, "laserscan");
        }

        static Class_REGION zone(Form_main f, int bank = 0, int region = 0)
        {
            // The region index picks the zone: 0 protection, 1 warning 1, 2 warning 2.
            Class_BANK b = project(f).BankItems.BankGroup[bank];
            return new[] { b.protect_region, b.warn1_region, b.warn2_region }[region];
        }

        static int[] radii(Class_REGION r)
        {
            // One radius per sample, in sample order. The tests detect a change in a zone by
            // comparing these arrays.
            return r.REGION_POINT_GROUP.Select(p => p.R).ToArray();
        }

        static ToolStripMenuItem menu(Form f, string name)
        {
            return Test_ui.menu(f, name);
        }

        /// <summary>
        /// Click a menu item the user can reach: it and the items above it are enabled.
        /// </summary>
        static void click(Form f, string name)
        {
            ToolStripMenuItem item = menu(f, name);
            // Walks OwnerItem up to the top-level menu, so an item under a disabled parent fails
            // the test instead of being clicked.
            for (ToolStripItem i = item; i != null; i = i.OwnerItem)
                Assert.True(i.Enabled, i.Name + " is disabled");
            item.PerformClick();
        }

        static ToolStrip tool_bar(Form f)
        {
            // MenuStrip derives from ToolStrip, so it is excluded to leave the window's single
            // tool bar.
            return f.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip));
        }

        static void tool(Form f, string name)
        {
            Assert.True(tool_bar(f).Enabled, "the tool bar is disabled");
            tool_bar(f).Items[name].PerformClick();
        }

        /// <summary>
        /// Press a button of the work area that the user can see and use.
        /// </summary>
        static void push(Form f, string path)
        {
            Button b = (Button)field(f, path);
            // Asserted first, so pressing a button the user could not see or use fails the test.
            Assert.True(b.Visible && b.Enabled, path + " cannot be pressed");
            b.PerformClick();
        }

        /// <summary>
        /// Run a job that must open a dialog, and answer the dialog when it shows.
        /// </summary>
        static void expect(Timer t, Action job)
        {
            // The job runs while the answerer's timer waits. A timer that is no longer enabled
            // afterwards is taken as the sign that the dialog was handled. It is stopped either
            // way, so it cannot answer a dialog of a later job.
            job();
            bool seen = !t.Enabled;
            t.Stop();
            Assert.True(seen, "the dialog did not show");
        }

        static void expect<T>(Action<T> answer, Action job) where T : Form
        {
            expect(Test_ui.answer(answer), job);
        }

        /// <summary>
        /// Run a job whose dialog takes numbers: type them (name, value, name, value ...) and press
        /// its OK button.
        /// </summary>
        static void enter<T>(Action job, params object[] values) where T : Form
        {
            expect<T>(d =>
            {
                // Values come in name/value pairs. NumericUpDown.Value is decimal, hence
                // Convert.ToDecimal, and a value outside its Minimum..Maximum throws.
                for (int i = 0; i < values.Length; i += 2)
                    ((NumericUpDown)Test_ui.find(d, c => c.Name == (string)values[i])).Value = Convert.ToDecimal(values[i + 1]);
                Test_ui.press(d, "button_ok");
            }, job);
        }

        /// <summary>
        /// Run a job that shows a message box, press one of its buttons, and return its text.
        /// </summary>
        static string message(string button, Action job)
        {
            string text = null;
            expect(Test_ui.answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                // The private text is read before a button is pressed and closes the box.
                text = (string)field(f, "msgbox_text");
                ((Button)Test_ui.find(f, c => c.Text == button)).PerformClick();
            }), job);
            return text;
        }

        /// <summary>
        /// Run a job that asks for a new project's model: choose the model, or cancel for null.
        /// </summary>
        static void create(string model, Action job)
        {
            expect<Form_new_build>(d =>
            {
                // A null model leaves the choice alone and cancels, which tests the no-project
                // path.
                if (model != null)
                    ((RadioButton)Test_ui.find(d, c => c.Text == model)).Checked = true;
                Test_ui.press(d, model != null ? "button_ok" : "button_cancel");
            }, job);
        }

        /// <summary>
        /// The main window, shown, with a new project of a model, or with none for null.
        /// </summary>
        static Form_main start(string model = "LS4B")
        {
            Form_main f = new Form_main();
            f.Show();
            // start(null) creates no project, so the window stays in its start state with the tool
            // bar disabled.
            if (model != null)
                create(model, () => click(f, "新建NCtrlNToolStripMenuItem"));
            return f;
        }

        static readonly string[] pages = { "ConfigMessage", "SafeFunction", "BankSet", "RegionSet", "UnsafeFunction" };

        /// <summary>
        /// Switch to a settings page with its button; only that page shows.
        /// </summary>
        static void page(Form f, string name)
        {
            // After the press exactly one panel, the named one, is visible among the five pages.
            push(f, PAGES + "page_switch.button_" + name);
            foreach (string p in pages)
                Assert.Equal(p == name, ((Control)field(f, PAGES + "Page" + p + ".panel_" + p)).Visible);
        }

        static T control<T>(Form f, string page, string name)
        {
            return (T)field(f, PAGES + "Page" + page + "." + name);
        }

        /// <summary>
        /// Let the window paint: the drawing finds the edit point under the mouse by the areas of
        /// its last paint.
        /// </summary>
        static void paint(Form f)
        {
            // Refresh paints at once and DoEvents runs pending messages, so the hit areas are
            // current before the next click.
            f.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// The drawing's command handler; its mouse handlers are what the picture box calls.
        /// </summary>
        static object mouse(Form f)
        {
            return field(f, "gui.command_detect");
        }

        /// <summary>
        /// Left click on the drawing at a point in mm.
        /// </summary>
        static void at(Form f, int x, int y)
        {
            // Before the mouse-down, the handler is given the point in mm, its distance in mm and
            // its angle in degrees. For example, (300, 400) gives 500 and about 53.13°. The
            // event's own pixel position is left at 0, 0.
            call(mouse(f), "picture_real_position_renew", x, y, (int)Math.Sqrt(x * x + y * y), Math.Atan2(y, x) * 180 / Math.PI);
            call(mouse(f), "picturebox_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Move the mouse over the drawing to the pixel of a point in mm; the drawing works out the
        /// point from the pixel, to within a pixel.
        /// </summary>
        static void move(Form f, int x, int y, string handler = "picturebox_MouseMove")
        {
            object plane = field(f, REGION + "draw_picture.draw_plane");
            // Pixel = origin shift + mm × scale factor. y is subtracted because screen y grows
            // downwards. For example, with scale 0.1 and origin (400, 300), the point (0, 2500)
            // maps to pixel (400, 50).
            float sf = (float)field(plane, "SF.value");
            int px = (int)field(plane, "ORIGIN_SHIFT_X") + (int)Math.Round(x * sf);
            int py = (int)field(plane, "ORIGIN_SHIFT_Y") - (int)Math.Round(y * sf);
            call(mouse(f), handler, new MouseEventArgs(MouseButtons.Left, 0, px, py, 0));
        }

        /// <summary>
        /// A context menu item of the drawing (数值输入, 完成, 取消 ...).
        /// </summary>
        static void context(Form f, string item)
        {
            ((ToolStripMenuItem)field(f, REGION + "draw_picture." + item + "ToolStripMenuItem")).PerformClick();
        }

        /// <summary>
        /// The last step of a shape, which asks to confirm the shape; the answer is OK or Cancel.
        /// </summary>
        static void confirm(Action job, string answer = "button_ok")
        {
            expect<Form_graph>(d => Test_ui.press(d, answer), job);
        }

        /// <summary>
        /// Draw a shape of two clicks with a draw tool and confirm it.
        /// </summary>
        static void draw(Form f, string tool, int x1, int y1, int x2, int y2, string answer = "button_ok")
        {
            push(f, TOOLS + tool);
            at(f, x1, y1);
            confirm(() => at(f, x2, y2), answer);
        }

        /// <summary>
        /// Select a zone of a bank in the bank bar, as a click on its picture does.
        /// </summary>
        static void select(Form f, int bank, string region)
        {
            // The bank bar keeps one item per bank. The zone's picture box is found by name, and
            // its protected OnClick is called as a real click would.
            Control c = (Control)field(((IList)field(f, REGION + "ControlBankSelect.bank_select_items.list_BankSelect"))[bank], "pictureBox_" + region);
            Assert.True(c.Visible && c.Enabled);
            call(c, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void New_project_opens_the_work_area_and_close_goes_back_to_the_start_state()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start(null))
                {
                    // Baseline control count, so the test can show that the work area adds exactly
                    // one control and that Close removes it.
                    int controls = f.Controls.Count;
                    Assert.False(tool_bar(f).Enabled);
                    // Cancelling the model dialog leaves no project and builds no work area.
                    create(null, () => click(f, "新建NCtrlNToolStripMenuItem"));
                    Assert.Null(project(f));
                    Assert.Null(field(f, "gui.WorkRegion"));

                    create("LS8B", () => click(f, "新建NCtrlNToolStripMenuItem"));
                    Assert.Equal(laserscan_type.LS8B, project(f).LASERSCAN_TYPE);
                    Assert.True(tool_bar(f).Enabled);
                    Assert.True(control<Panel>(f, "ConfigMessage", "panel_ConfigMessage").Visible);

                    // A new project from the tool bar replaces the open one.
                    create("LS1B", () => tool(f, "toolStripButton_new_file"));
                    Assert.Equal(laserscan_type.LS1B, project(f).LASERSCAN_TYPE);
                    // A project replaced from the tool bar still leaves only one work area:
                    // baseline + 1.
                    Assert.Equal(controls + 1, f.Controls.Count);

                    click(f, "关闭CToolStripMenuItem");
                    Assert.Null(project(f));
                    Assert.False(tool_bar(f).Enabled);
                    Assert.Null(field(f, "gui.WorkRegion"));
                    Assert.Equal(controls, f.Controls.Count);
                    // Resizing with no work area must not throw.
                    f.Width -= 100;     // and the window still resizes
                }
            });
        }

        [Fact]
        public void Exit_ends_the_program()
        {
            Test_ui.run(() =>
            {
                Form_main f = new Form_main();
                // Application.Run blocks until the window closes, so the Exit click is scheduled
                // on a timer that fires once inside the loop. Run returning with the form disposed
                // shows that Exit ended it.
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    t.Stop();
                    click(f, "退出XToolStripMenuItem");
                };
                t.Start();
                Application.Run(f);
                Assert.True(f.IsDisposed);
            });
        }

        [Fact]
        public void Save_save_as_and_open_keep_the_project()
        {
            Test_ui.run(() =>
            {
                string dir = Path.Combine(Path.GetTempPath(), "ls_main_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string a = Path.Combine(dir, "a.lnls"), b = Path.Combine(dir, "b.lnls");
                // Reads a file's project name back with a separate Class_File, apart from the
                // window.
                Func<string, string> saved = path => new Class_File().open_file(path).document_name;
                using (Form_main f = start("LS8B"))
                {
                    TextBox name = control<TextBox>(f, "ConfigMessage", "textbox_ProjectName");
                    name.Text = "first";
                    // The first Save of a new project asks for a file name.
                    expect(Test_ui.answer_file_dialog(a), () => tool(f, "toolStripButton_save_file"));
                    Assert.Equal("first", saved(a));

                    // Save again writes the same file without asking.
                    name.Text = "second";
                    // An answerer for B is armed only to catch a dialog that must not appear.
                    // Still enabled means Save wrote A silently.
                    Timer asked = Test_ui.answer_file_dialog(b);
                    click(f, "保存SCtrlSToolStripMenuItem");
                    Assert.True(asked.Enabled, "Save asked for a file name again");
                    asked.Stop();
                    Assert.Equal("second", saved(a));

                    name.Text = "third";
                    expect(Test_ui.answer_file_dialog(b), () => click(f, "另存为ToolStripMenuItem"));
                    Assert.Equal("third", saved(b));

                    // Open A from the tool bar: its project replaces the one shown.
                    name.Text = "fourth";
                    // Opening A discards the unsaved "fourth": the project, its model and the
                    // page's text box all show A's "second".
                    expect(Test_ui.answer_file_dialog(a), () => tool(f, "toolStripButton_open_file"));
                    Assert.Equal("second", project(f).get_project_name());
                    Assert.Equal(laserscan_type.LS8B, project(f).LASERSCAN_TYPE);
                    Assert.Equal("second", control<TextBox>(f, "ConfigMessage", "textbox_ProjectName").Text);

                    expect(Test_ui.answer_file_dialog(b), () => click(f, "打开OCtrlOToolStripMenuItem"));
                    Assert.Equal("third", project(f).get_project_name());
                }
            });
        }

        [Fact]
        public void Setting_pages_write_the_project()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start("LS8B"))
                {
                    page(f, "ConfigMessage");
                    control<TextBox>(f, "ConfigMessage", "textbox_ProjectName").Text = "cell 3";
                    // The text box writes into the project straight away, with no apply step.
                    Assert.Equal("cell 3", project(f).ToDataInterface().document_name);

                    page(f, "SafeFunction");
                    // Combo index 0 is check-object code 0.
                    control<ComboBox>(f, "SafeFunction", "combobox_ProtectRegionMinCheckSize").SelectedIndex = 0;
                    Assert.Equal(0, project(f).ToDataInterface().protect_check_object);

                    // More banks are taken at once; fewer only after the user agrees to lose the
                    // banks' zones.
                    page(f, "BankSet");
                    ComboBox banks = control<ComboBox>(f, "BankSet", "combobox_BankNum");
                    // The bank combo's index is banks − 1: index 3 is 4 banks and index 1 is 2
                    // banks.
                    banks.SelectedIndex = 3;
                    Assert.Equal(4, project(f).ToDataInterface().use_bank_num);
                    // Lowering the count asks first. "No" keeps 4 banks and "Yes" takes 2.
                    message("No", () => banks.SelectedIndex = 1);
                    Assert.Equal(4, project(f).ToDataInterface().use_bank_num);
                    message("Yes", () => banks.SelectedIndex = 1);
                    Assert.Equal(2, project(f).ToDataInterface().use_bank_num);

                    // The Edit menu is enabled only on the region page. The View menu is enabled
                    // there too and disabled on the other pages.
                    Assert.False(menu(f, "编辑EToolStripMenuItem").Enabled);
                    page(f, "RegionSet");
                    Assert.True(menu(f, "编辑EToolStripMenuItem").Enabled && menu(f, "显示VToolStripMenuItem").Enabled);

                    page(f, "UnsafeFunction");
                    Assert.False(menu(f, "编辑EToolStripMenuItem").Enabled || menu(f, "显示VToolStripMenuItem").Enabled);
                    // combobox_AUX is an array of combo boxes, and element 0 feeds aux1. The light
                    // delay option gives display_light 0, and warning combo index 1 gives code 1.
                    control<ComboBox[]>(f, "UnsafeFunction", "combobox_AUX")[0].SelectedIndex = 2;
                    control<RadioButton>(f, "UnsafeFunction", "radiobutton_LightDelayOff").Checked = true;
                    control<ComboBox>(f, "UnsafeFunction", "combobox_WarnRegionMinCheckSize").SelectedIndex = 1;
                    var data = project(f).ToDataInterface();
                    Assert.Equal(new[] { 2, 0, 1 }, new[] { data.aux1, data.display_light, data.warn_check_object });

                    // A project file with no group in use: choosing one group sets group 0 as the
                    // stop-light group.
                    string none = Path.Combine(Path.GetTempPath(), "ls_main_" + Guid.NewGuid().ToString("N") + ".lnls");
                    // The record is changed to no bank in use and stop-light group 3, then written
                    // the way a saved project is, with BinaryFormatter.
                    data.use_bank_num = 0;
                    data.stop_send_light_num = 3;
                    using (Stream s = File.Create(none))
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, data);
                    expect(Test_ui.answer_file_dialog(none), () => click(f, "打开OCtrlOToolStripMenuItem"));
                    page(f, "BankSet");
                    // Choosing index 0 on a project with no bank in use gives one bank and moves
                    // the stop-light group from 3 to 0.
                    control<ComboBox>(f, "BankSet", "combobox_BankNum").SelectedIndex = 0;
                    Assert.Equal(new[] { 1, 0 }, new[] { project(f).BankItems.USE_BANK_NUM, project(f).BankItems.STOP_SEND_LIGHT_NUM });
                }
            });
        }

        /// <summary>
        /// Each shape tool adds to the zone out to 2000 mm straight ahead (sample 270, 90°), and
        /// its cut tool then cuts it back to 1000 mm; each shape is confirmed in its dialog.
        /// </summary>
        [Fact]
        public void Draw_tools_add_and_cut_the_zone()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    page(f, "RegionSet");
                    // Each tool reaches r straight ahead. The rectangle's far side is at 3000 −
                    // r/2 + r/2 − … that is, y runs from 1500 − r/2 to 3000 − r/2, so for r = 2000
                    // it spans 500..2000 and the cut for r = 1000 removes 1000..2500. The line is
                    // at y = r. The polygon peaks at (0, r). The circle centred at (0, 1500)
                    // through (0, 2000) spans 1000..2000 ahead. The sector has its centre at the
                    // origin, radius point (0, r) and two angle points, and its last click
                    // confirms it. The curve is a press, two moves and a release that confirms.
                    Action<string, int>[] tools =
                    {
                        (t, r) => draw(f, "button_" + t + "Rectangular", -500, 1500 - r / 2, 500, 3000 - r / 2),
                        (t, r) => draw(f, "button_" + t + "Line", -1000, r, 1000, r),
                        (t, r) => { push(f, TOOLS + "button_" + t + "Polygon"); at(f, -1000, r - 500); at(f, 0, r); at(f, 1000, r - 500); confirm(() => context(f, "完成")); },
                        (t, r) => draw(f, "button_" + t + "Circular", 0, 1500, 0, 2000),
                        (t, r) => { push(f, TOOLS + "button_" + t + "Sector"); at(f, 0, 0); at(f, 0, r); at(f, -1000, 1000); at(f, 1000, 1000); confirm(() => at(f, 0, 500)); },
                        (t, r) => { push(f, TOOLS + "button_" + t + "Curve"); at(f, -1000, r); move(f, 0, r); move(f, 1000, r); confirm(() => move(f, 1000, r, "picturebox_MouseUp")); },
                    };
                    foreach (var tool in tools)
                        foreach (int r in new[] { 2000, 1000 })
                        {
                            tool(r == 2000 ? "Add" : "Delete", r);
                            // ±40 mm allows for clicks turned into pixels and zones kept as
                            // samples.
                            Assert.InRange(zone(f).REGION_POINT_GROUP[270].R, r - 40, r + 40);
                        }
                }
            });
        }

        [Fact]
        public void Typed_points_cancel_undo_redo_and_delete_zone()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    page(f, "RegionSet");
                    // Sample 270 is straight ahead (90°). With the rotation rule below, 10° per 20
                    // samples, sample n lies at (n − 90)/2 degrees.
                    Func<int> ahead = () => zone(f).REGION_POINT_GROUP[270].R;
                    // A point typed into the value dialog opened from the drawing's 数值输入 context
                    // item, in place of a click.
                    Action<int, int> typed = (x, y) => enter<Form_draw_data_input>(() => context(f, "数值输入"), "numericUpDown_x", x, "numericUpDown_y", y);
                    push(f, TOOLS + "button_AddRectangular");
                    typed(-500, 500);
                    // The second typed point completes the rectangle and so opens the confirm
                    // dialog.
                    confirm(() => typed(500, 1500));
                    Assert.Equal(1500, ahead());

                    int[] before = radii(zone(f));
                    // Cancelling the confirm leaves every radius as it was.
                    draw(f, "button_AddLine", -1000, 2000, 1000, 2000, "button_cancel");
                    Assert.Equal(before, radii(zone(f)));
                    draw(f, "button_AddLine", -1000, 2000, 1000, 2000);
                    Assert.Equal(2000, ahead());

                    // Return undoes the last shape and Redo applies it again.
                    push(f, TOOLS + "button_Return");
                    Assert.Equal(before, radii(zone(f)));
                    push(f, TOOLS + "button_Redo");
                    Assert.Equal(2000, ahead());

                    // Delete asks first: "No" keeps the zone. "Yes" empties it to region_null, and
                    // Return brings it back.
                    message("No", () => push(f, TOOLS + "button_DeleteGraph"));
                    Assert.Equal(2000, ahead());
                    message("Yes", () => push(f, TOOLS + "button_DeleteGraph"));
                    Assert.Equal(region_status.region_null, zone(f).STATUS);
                    push(f, TOOLS + "button_Return");
                    Assert.Equal(2000, ahead());
                }
            });
        }

        [Fact]
        public void Edit_points_ruler_zoom_and_pan()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    page(f, "RegionSet");
                    draw(f, "button_AddRectangular", -500, 500, 500, 1500);
                    Func<IEnumerable<int>> points = () => zone(f).REGION_POINT_GROUP.Where(q => q.EDIT_FLAG).Select(q => q.N);
                    // The rectangle's corners give the edit points. (500, 500) at 45° is sample
                    // 180, (500, 1500) at about 71.6° is 233, (-500, 1500) at about 108.4° is 307,
                    // and (-500, 500) at 135° is 360.
                    Assert.Equal(new[] { 180, 233, 307, 360 }, points());

                    // A point is added where the user clicks on the outline, and dragged out.
                    paint(f);
                    push(f, TOOLS + "button_AddPoint");
                    // A click on the far side straight ahead adds one point near sample 270,
                    // within 10 samples.
                    at(f, 0, 1500);
                    int added = points().Except(new[] { 180, 233, 307, 360 }).Single();
                    Assert.InRange(added, 260, 280);
                    paint(f);
                    // In arrow mode, pressing on the new point and releasing at 2500 drags it out.
                    // It then sits exactly at sample 270 with a radius near 2500.
                    push(f, TOOLS + "button_Arrow");
                    at(f, 0, 1500);
                    move(f, 0, 2500);
                    move(f, 0, 2500, "picturebox_MouseUp");
                    Assert.Equal(new[] { 180, 233, 270, 307, 360 }, points());
                    Assert.InRange(zone(f).REGION_POINT_GROUP[270].R, 2460, 2540);

                    // A ruler from the origin to (300, 400) reports the 3-4-5 distance, 500 mm.
                    push(f, TOOLS + "button_AddRuler");
                    at(f, 0, 0);
                    Assert.Equal("500mm", message("OK", () => at(f, 300, 400)));

                    string plane = REGION + "draw_picture.draw_plane.";
                    // Two Enlarge presses and one Reduce press give a net gain of one zoom step.
                    int zoom = (int)field(f, plane + "SF.SFXS");
                    push(f, TOOLS + "button_Enlarge");
                    push(f, TOOLS + "button_Enlarge");
                    push(f, TOOLS + "button_Reduce");
                    Assert.Equal(zoom + 1, field(f, plane + "SF.SFXS"));
                    Func<System.Drawing.Point> origin = () => new System.Drawing.Point((int)field(f, plane + "ORIGIN_SHIFT_X"), (int)field(f, plane + "ORIGIN_SHIFT_Y"));
                    System.Drawing.Point start = origin();
                    push(f, TOOLS + "button_Move");
                    // Dragging from pixel (100, 100) to (150, 70) in move mode shifts the origin
                    // by the same +50, −30 pixels.
                    call(mouse(f), "picturebox_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                    call(mouse(f), "picturebox_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, 150, 70, 0));
                    call(mouse(f), "picturebox_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 150, 70, 0));
                    Assert.Equal(new System.Drawing.Point(start.X + 50, start.Y - 30), origin());
                    // Fit: the whole range at zoom step 5, the scanner 50 pixels below the middle.
                    push(f, TOOLS + "button_NormalDisplay");
                    // Fit resets the zoom step to 5 whatever the previous zoom and pan.
                    Assert.Equal(5, field(f, plane + "SF.SFXS"));
                    Control picture = (Control)field(f, REGION + "draw_picture.picturebox_draw");
                    Assert.Equal(new System.Drawing.Point(picture.Width / 2, picture.Height / 2 + 50), origin());

                    // With every zone hidden no zone is selected: a click in arrow mode drags nothing.
                    push(f, TOOLS + "button_Arrow");
                    // With all zones hidden, a press and move in arrow mode must leave every
                    // radius unchanged.
                    push(f, REGION + "ControlBankSelect.button_AllHide");
                    int[] hidden = radii(zone(f));
                    at(f, 0, 2500);
                    move(f, 0, 3000);
                    Assert.Equal(hidden, radii(zone(f)));
                }
            });
        }

        [Fact]
        public void Edit_menu_copies_pastes_scales_rotates_and_moves_zones()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    page(f, "BankSet");
                    control<ComboBox>(f, "BankSet", "combobox_BankNum").SelectedIndex = 1;
                    page(f, "RegionSet");
                    draw(f, "button_AddRectangular", -1000, 500, 200, 1500);
                    int[] protect = radii(zone(f));

                    // Copy shows a confirmation. Paste after selecting bank 0's warning 1 picture
                    // gives that zone the protection radii.
                    Assert.Equal("区域复制成功", message("OK", () => click(f, "区域复制CCtrlCToolStripMenuItem")));
                    select(f, 0, "warn1");
                    click(f, "区域粘贴PCtrlVToolStripMenuItem");
                    Assert.Equal(protect, radii(zone(f, 0, 1)));
                    // The mirrored paste reverses the radii order, as a left-right flip maps
                    // sample n to sample 540 − n.
                    click(f, "左右反转并粘贴区域YToolStripMenuItem");
                    Assert.Equal(protect.Reverse(), radii(zone(f, 0, 1)));

                    Assert.Equal("BANK复制成功", message("OK", () => click(f, "bANK复制ToolStripMenuItem")));
                    // Selecting bank 1 by its protection picture makes it the paste target for the
                    // whole copied bank, so both of its zones receive bank 0's zones.
                    select(f, 1, "protect");
                    Assert.Equal("BANK粘贴成功", message("OK", () => click(f, "toolStripMenuItem4")));
                    Assert.Equal(protect, radii(zone(f, 1, 0)));
                    Assert.Equal(protect.Reverse(), radii(zone(f, 1, 1)));

                    // Bank 1's zones move 200 mm ahead: the rectangle's far side to 1700 mm.
                    enter<Form_bank_move>(() => click(f, "全区域移动DToolStripMenuItem"), "numericUpDown_y", 200);
                    Assert.InRange(zone(f, 1, 0).REGION_POINT_GROUP[270].R, 1690, 1710);
                    Assert.InRange(zone(f, 1, 1).REGION_POINT_GROUP[270].R, 1690, 1710);
                    Assert.Equal(protect, radii(zone(f, 0, 0)));

                    int[] moved = radii(zone(f, 1, 0));
                    // Scaling to 50% halves each radius and keeps it to 10 mm: (r/2 + 5)/10 × 10,
                    // so 1710 gives 855 + 5 = 860, giving 860, and 1690 gives 845 + 5 = 850,
                    // giving 850.
                    enter<Form_region_magnify_reduce>(() => click(f, "区域缩放SToolStripMenuItem"), "numericUpDown_value", 50);
                    // Radii are kept to 10 mm, halves rounded up.
                    Assert.Equal(moved.Select(r => (r / 2 + 5) / 10 * 10), radii(zone(f, 1, 0)));

                    // 10° clockwise is 20 samples towards the higher numbers, for both zones.
                    int[] scaled = radii(zone(f, 1, 0)), warn = radii(zone(f, 1, 1));
                    enter<Form_rotate>(() => click(f, "全区域旋转ToolStripMenuItem"), "numericUpDown_value", 10);
                    // Sample n moves to n + 20, so the first 521 old samples equal the new ones
                    // from sample 20 on, and the last 20 samples drop off the end.
                    Assert.Equal(scaled.Take(521), radii(zone(f, 1, 0)).Skip(20));
                    Assert.Equal(warn.Take(521), radii(zone(f, 1, 1)).Skip(20));
                }
            });
        }

        [Fact]
        public void View_menu_zooms_turns_and_sets_grid_coordinates_points_and_bank_bar()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    page(f, "RegionSet");
                    string picture = REGION + "draw_picture.";
                    // A ticked View item is marked by a √ in its text, not by its Checked state.
                    Func<string, bool> marked = name => menu(f, name).Text.Contains("√");
                    int zoom = (int)field(f, picture + "draw_plane.SF.SFXS");
                    // Each menu zoom moves one step: +1, then −2, so the result is the start − 1.
                    click(f, "放大ToolStripMenuItem");
                    Assert.Equal(zoom + 1, field(f, picture + "draw_plane.SF.SFXS"));
                    click(f, "缩小ToolStripMenuItem");
                    click(f, "缩小ToolStripMenuItem");
                    Assert.Equal(zoom - 1, field(f, picture + "draw_plane.SF.SFXS"));
                    click(f, "整体显示FToolStripMenuItem");
                    Assert.Equal(5, field(f, picture + "draw_plane.SF.SFXS"));

                    // The plane rotation dialog sets ROTATE_DEG directly from the typed degrees.
                    enter<Form_draw_plane_rotate>(() => click(f, "调整绘图方向ToolStripMenuItem"), "numericUpDown_deg", 90);
                    Assert.Equal(90, field(f, picture + "draw_plane.ROTATE_DEG"));

                    // The grid: spacing 500 mm and right-angle coordinates at the start.
                    Assert.Equal(500, ((Class_GUI)field(f, "gui")).Draw_space);
                    Assert.True(marked("mmToolStripMenuItem2") && marked("直角坐标ToolStripMenuItem"));
                    // The 200 mm grid item changes both the GUI's spacing and the coordinate
                    // layer's grid, and moves the tick from the 500 mm item.
                    click(f, "mmToolStripMenuItem1");
                    Assert.Equal(200, ((Class_GUI)field(f, "gui")).Draw_space);
                    Assert.Equal(200, field(f, picture + "coverage_coordinate.space_grid"));
                    Assert.True(marked("mmToolStripMenuItem1") && !marked("mmToolStripMenuItem2"));
                    // This item hides the coordinates and clears both coordinate ticks. Choosing
                    // polar or right-angle sets the type again and ticks only that item.
                    click(f, "显示ToolStripMenuItem");
                    Assert.Equal(CoordinateType.not_display, field(f, picture + "coverage_coordinate.coordinate_type"));
                    Assert.False(marked("直角坐标ToolStripMenuItem") || marked("极坐标PToolStripMenuItem"));
                    click(f, "极坐标PToolStripMenuItem");
                    Assert.Equal(CoordinateType.polar, field(f, picture + "coverage_coordinate.coordinate_type"));
                    Assert.True(marked("极坐标PToolStripMenuItem"));
                    click(f, "直角坐标ToolStripMenuItem");
                    Assert.Equal(CoordinateType.right_angle, field(f, picture + "coverage_coordinate.coordinate_type"));
                    Assert.True(marked("直角坐标ToolStripMenuItem") && !marked("极坐标PToolStripMenuItem"));

                    // The all-points item toggles the edit layer's all_edit_point together with
                    // its tick.
                    Assert.False(marked("整体点ToolStripMenuItem"));
                    click(f, "整体点ToolStripMenuItem");
                    Assert.True(marked("整体点ToolStripMenuItem") && (bool)field(f, picture + "coverage_edit_region.all_edit_point"));
                    click(f, "整体点ToolStripMenuItem");
                    Assert.False(marked("整体点ToolStripMenuItem") || (bool)field(f, picture + "coverage_edit_region.all_edit_point"));

                    // Hiding the bank bar also turns the fold button's arrow to ▼. Clicking again
                    // shows the bar and restores the tick.
                    Control bar = (Control)field(f, REGION + "ControlBankSelect.panel_Bank");
                    Assert.True(marked("bANK选择栏ToolStripMenuItem") && bar.Visible);
                    click(f, "bANK选择栏ToolStripMenuItem");
                    Assert.False(marked("bANK选择栏ToolStripMenuItem") || bar.Visible);
                    Assert.Equal("▼", ((Button)field(f, TOOLS + "button_fold")).Text);
                    click(f, "bANK选择栏ToolStripMenuItem");
                    Assert.True(marked("bANK选择栏ToolStripMenuItem") && bar.Visible);
                }
            });
        }

        [Fact]
        public void Mode_menu_switches_between_monitor_and_set_mode()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    Control monitor = (Control)field(f, "gui.WorkRegion.monitor_page.panel_monitor");
                    Control tabs = (Control)field(f, PAGES + "page_switch.panel_switch");
                    Assert.True(tabs.Visible && !monitor.Visible);
                    // Monitor mode hides the page tabs and every settings panel. Set mode brings
                    // the tabs back, and page switching still works.
                    click(f, "监视模式MToolStripMenuItem");
                    Assert.True(monitor.Visible);
                    Assert.False(tabs.Visible || pages.Any(p => ((Control)field(f, PAGES + "Page" + p + ".panel_" + p)).Visible));
                    click(f, "设定模式CToolStripMenuItem");
                    Assert.True(tabs.Visible && !monitor.Visible);
                    page(f, "SafeFunction");
                }
            });
        }

        [Fact]
        public void Language_menu_switches_menus_and_pages_to_english_and_back()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    // Reads each item's text so that it can be compared with the language class's
                    // strings.
                    Func<string, string> text = name => menu(f, name).Text;
                    Button region = (Button)field(f, PAGES + "page_switch.button_RegionSet");
                    click(f, "eNGLISHToolStripMenuItem");
                    Assert.Equal(new[] { english.文件, english.新建, english.模式, english.监视模式, english.帮助, english.版本 },
                        new[] { "文件FToolStripMenuItem", "新建NCtrlNToolStripMenuItem", "toolStripMenuItem2", "监视模式MToolStripMenuItem", "帮助HToolStripMenuItem", "版本AToolStripMenuItem" }.Select(text));
                    Assert.Equal(english.区域设定, region.Text);
                    click(f, "汉语ToolStripMenuItem");
                    // Back in Chinese, the File and Help items carry their (F) and (H) accelerator
                    // suffixes, which the English texts lack.
                    Assert.Equal(new[] { chinese.文件 + "(F)", chinese.新建, chinese.模式, chinese.帮助 + "(H)" },
                        new[] { "文件FToolStripMenuItem", "新建NCtrlNToolStripMenuItem", "toolStripMenuItem2", "帮助HToolStripMenuItem" }.Select(text));
                    Assert.Equal(chinese.区域设定, region.Text);
                }
            });
        }

        [Fact]
        public void Language_and_mode_menus_work_before_a_project_is_open()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start(null))
                {
                    click(f, "eNGLISHToolStripMenuItem");
                    Assert.Equal(english.文件, menu(f, "文件FToolStripMenuItem").Text);
                    click(f, "监视模式MToolStripMenuItem");
                    click(f, "设定模式CToolStripMenuItem");
                    click(f, "汉语ToolStripMenuItem");
                    Assert.Equal(chinese.文件 + "(F)", menu(f, "文件FToolStripMenuItem").Text);
                    Assert.True(f.Visible && !f.IsDisposed);
                    Assert.Null(project(f));
                }
            });
        }

        [Fact]
        public void Help_menu_shows_the_manual_message_and_the_version()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start(null))
                {
                    // With no value pairs, enter only presses the version dialog's OK. This is
                    // done before and after a project exists.
                    enter<Form_version>(() => click(f, "版本AToolStripMenuItem"));
                    // With no manual available, the manual item shows a message box instead.
                    Assert.Equal("帮助文档缺失", message("OK", () => click(f, "用户手册ToolStripMenuItem")));
                    create("LS1B", () => click(f, "新建NCtrlNToolStripMenuItem"));
                    enter<Form_version>(() => click(f, "版本AToolStripMenuItem"));
                }
            });
        }

        [Fact]
        public void Report_page_setup_and_print_setup_show_their_dialogs()
        {
            Test_ui.run(() =>
            {
                using (Form_main f = start())
                {
                    PrintDocument document = (PrintDocument)field(f, "print.printDocument1");
                    int pages = 0;
                    // The report preview is counted the same way as in the print tests.
                    expect<PrintPreviewDialog>(d => pages = Test_file_print.preview_pages(d), () => tool(f, "toolStripButton_report_file"));
                    Assert.Equal(5, pages);     // LS4B: 4 pages and one for each bank used

                    // The page setup dialog is found by its caption. Its landscape option must
                    // reach the window's document settings.
                    expect(Test_ui.answer(d => d.Text == "Page Setup", d =>
                    {
                        ((RadioButton)Test_ui.find(d, c => c.Name == "radio_landscape")).Checked = true;
                        Test_ui.press(d, "button_ok");
                    }), () => tool(f, "toolStripButton_page_setup"));
                    Assert.True(document.DefaultPageSettings.Landscape);

                    // The print dialog is found by its caption. Its copies box must set
                    // PrinterSettings.Copies to 2.
                    expect(Test_ui.answer(d => d.Text == "Print", d =>
                    {
                        ((NumericUpDown)Test_ui.find(d, c => c is NumericUpDown)).Value = 2;
                        ((Button)Test_ui.find(d, c => c.Text == "OK")).PerformClick();
                    }), () => tool(f, "toolStripButton_print_setup"));
                    Assert.Equal(2, document.PrinterSettings.Copies);
                }
            });
        }
    }
}
