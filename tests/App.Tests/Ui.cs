using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using XLuSharpLibrary.DbAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>Each test class gets a new database file, made from the shipped schema.</summary>
    public abstract class ScreenTest
    {
        protected ScreenTest()
        {
            DbConfig.DbFile = Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid().ToString("N") + ".db");
        }
    }

    /// <summary>Works screens as a user does: their controls by field name, and the modal windows they open.</summary>
    public static class Ui
    {
        /// <summary>A control or other field of a form, by its name in the form's code.</summary>
        public static T Get<T>(object form, string field)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new ArgumentException(field);
        }

        /// <summary>Calls a form's event handler (or other method) by name, as its control would.</summary>
        public static void Call(object form, string method, params object[] args)
        {
            MethodInfo m = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
            m.Invoke(form, args);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs <paramref name="action"/>; each window that opens while it runs (dialogs, message boxes)
        /// is handed, in order, to the next handler, which must close it. Returns the titles of the
        /// windows seen. A window with no handler left is closed with OK.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] handlers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            int next = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    if (known.Contains(f) || !f.Visible) continue;
                    known.Add(f);
                    seen.Add(f.Text);
                    // Handled after this tick returns, so that a window the handler opens is seen too.
                    Action<Form> handler = next < handlers.Length ? handlers[next++] : (w => w.DialogResult = DialogResult.OK);
                    f.BeginInvoke((Action)(() => handler(f)));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>Shows a screen (not modal), lets it load, and returns it.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
