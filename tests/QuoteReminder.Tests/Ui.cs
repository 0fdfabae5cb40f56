using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 行情提醒;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuoteReminder.Tests
{
    /// <summary>
    /// Drives the program's windows under Xvfb: writes the settings file the form reads, shows the
    /// form, and closes every modal window (message boxes, dialogs) from a Windows Forms timer.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A new main window whose settings file holds conf, or is gone when conf is null.</summary>
        public static FormPricingCheck Create(string conf)
        {
            FormPricingCheck form = new FormPricingCheck();
            // The program keeps it beside its .exe, which under the test host is the SDK's folder; the
            // tests keep theirs in their own output folder.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf.txt");
            typeof(FormPrice).GetField("conffile", Any).SetValue(form, file);
            if (conf == null)
                File.Delete(file);
            else
                File.WriteAllText(file, conf);
            return form;
        }

        /// <summary>Runs act and returns the modal windows it opened; each is handed to onDialog, then closed.</summary>
        public static List<Form> Dialogs(Action act, Action<Form> onDialog = null)
        {
            List<Form> seen = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    if (onDialog != null)
                        onDialog(f);
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>The texts of the message boxes that act shows (Mono keeps a box's text in msgbox_text).</summary>
        public static List<string> Messages(Action act)
        {
            return Dialogs(act).Select(f => (string)f.GetType().GetField("msgbox_text", Any).GetValue(f)).ToList();
        }

        public static DataGridView Grid(FormPrice form)
        {
            return Get<DataGridView>(form, "dataGridView1");
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static void Call(object o, string name, params object[] args)
        {
            typeof(FormPrice).GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>Adds grid rows above the new-row placeholder, one code each.</summary>
        public static void AddRows(DataGridView grid, params string[] codes)
        {
            foreach (string code in codes)
                grid.Rows[grid.Rows.Add()].Cells["Number"].Value = code;
        }
    }
}
