using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows are made on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClassLibrary_tests
{
    /// <summary>
    /// Helpers for tests that open windows: run the test on its own UI thread, and answer a
    /// dialog the job opens, as a user would, from a timer on that thread.
    /// </summary>
    static class Test_ui
    {
        public static void run(Action test)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try { test(); }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null)
                throw new Exception("UI test failed", error);
        }

        /// <summary>
        /// When the first visible form that matches shows, act on it once. The timer stops once it
        /// has acted, so Enabled tells whether the dialog was seen.
        /// </summary>
        public static System.Windows.Forms.Timer answer(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static System.Windows.Forms.Timer answer<T>(Action<T> act) where T : Form
        {
            return answer(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Press a button of a dialog by its name.
        /// </summary>
        public static void press(Form form, string button)
        {
            ((Button)find(form, c => c.Name == button)).PerformClick();
        }

        /// <summary>
        /// A private field or property, or a chain of them separated by dots.
        /// </summary>
        public static object field(object o, string path)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (string name in path.Split('.'))
            {
                FieldInfo f = null;
                for (Type t = o.GetType(); f == null && t != null; t = t.BaseType)
                    f = t.GetField(name, any);
                o = f != null ? f.GetValue(o) : o.GetType().GetProperty(name, any).GetValue(o);
            }
            return o;
        }

        static IEnumerable<ToolStripMenuItem> items(ToolStripItemCollection c)
        {
            return c.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(items(i.DropDownItems)));
        }

        /// <summary>
        /// A menu item of a window's menu bar, by name.
        /// </summary>
        public static ToolStripMenuItem menu(Form f, string name)
        {
            return items(f.Controls.OfType<MenuStrip>().Single().Items).Single(i => i.Name == name);
        }

        public static Control find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c))
                    return c;
                Control inner = find(c, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// Type a path into the file dialog when it shows and press its Open / Save button.
        /// </summary>
        public static System.Windows.Forms.Timer answer_file_dialog(string path)
        {
            Func<Control, bool> ok = c => c is Button && (c.Text == "Save" || c.Text == "Open");
            // The file name box is the editable one; the file type box is a drop-down list.
            Func<Control, bool> name = c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown;
            return answer(f => find(f, ok) != null && find(f, name) != null, f =>
            {
                find(f, name).Text = path;
                ((Button)find(f, ok)).PerformClick();
            });
        }
    }
}
