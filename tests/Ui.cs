using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WifiMonitor;

namespace Tests
{
    /// <summary>
    /// Drives the main window as the program joins it: opens it on the sample machine, reaches its
    /// private handlers, and answers the modal windows the jobs open.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static RibbonFormMain Open(string machineText = null, bool keepLayout = false)
        {
            UseMachine(machineText);
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Norvivia\WifiInspector", false);
            if (!keepLayout) System.IO.File.Delete(LastLayout);
            RibbonFormMain form = new RibbonFormMain();
            form.Show();
            Pump(300);
            return form;
        }

        /// <summary>Points the stand-ins at a fresh machine file and drops the shared wrapper built on the last one.</summary>
        public static void UseMachine(string machineText = null)
        {
            Machine.Use(machineText);
            typeof(NetworkItems).GetField("_builder", All).SetValue(null, null);
        }

        public static string LastLayout = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layouts", "last_layout.xml");

        /// <summary>A point inside the cell of this row and field, found through the view's hit test.</summary>
        public static System.Drawing.Point Cell(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle, string field)
        {
            for (int y = 0; y < view.GridControl.Height; y += 5)
                for (int x = 0; x < view.GridControl.Width; x += 10)
                {
                    var hit = view.CalcHitInfo(new System.Drawing.Point(x, y));
                    if (hit.InRowCell && hit.RowHandle == rowHandle && hit.Column.FieldName == field)
                        return new System.Drawing.Point(x, y);
                }
            throw new InvalidOperationException("no cell " + rowHandle + " " + field);
        }

        public static void Pump(int ms = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try { return target.GetType().GetMethod(method, All).Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(RibbonFormMain form, string handler)
        {
            Call(form, handler, null, null);
        }

        /// <summary>
        /// Until the next modal window opens, waits; then runs act on it (when given) and presses its
        /// button with this caption.
        /// </summary>
        public static void Answer(string button, Action<Form> act = null, Func<bool> when = null)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal == null || (when != null && !when())) return;
                timer.Stop();
                if (act != null) act(modal);
                Button b = Controls(modal).OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == button);
                if (b != null) b.PerformClick(); else modal.Close();
            };
            timer.Start();
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c)) yield return d;
            }
        }
    }
}
