using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TK_2_Configurator;

namespace Tests
{
    /// <summary>
    /// Drives a real Form1 through its controls, with the data files in a folder of its own.
    /// </summary>
    static class Driver
    {
        public static readonly string Output = Path.GetDirectoryName(typeof(Form1).Assembly.Location);

        /// <summary>
        /// Starts a Form1 whose data files are copies in a new folder (or in folder), in the given
        /// culture, as the program's own start does.
        /// </summary>
        public static Form1 Open(string culture = "en-US", string folder = null)
        {
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "tk2-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                foreach (string name in new[] { "Dictionary.ini", "Configuration_Varta816.ini", "Pcnconfig.cfg", "USA.PNG", "Russian.PNG", "Ukraine.PNG" })
                {
                    File.Copy(Path.Combine(Output, name), Path.Combine(folder, name));
                }
            }
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            var form = new Form1();
            form.path = folder;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A member of the form, a control or a table, by its name in the code.</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        public static TextBox Box(Form1 form, string name) => Get<TextBox>(form, name);

        /// <summary>Types text into a box and leaves it with the mouse.</summary>
        public static void Type(Control box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        public static void Click(Form1 form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The value of the TK table's row of the given type.</summary>
        public static string TK(Form1 form, string type)
        {
            for (int i = 0; i < form.TK.GetLength(0); i++)
            {
                if (form.TK[i, 1] == type) return form.TK[i, 0];
            }
            return null;
        }

        /// <summary>
        /// Runs action; each modal window it opens (a message box, a file dialog) is handed to
        /// answer, which closes it by default. Returns the windows' captions.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            var captions = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    captions.Add(window.Text);
                    (answer ?? (w => w.Close()))(window);
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return captions;
        }

        /// <summary>Puts a path into a file dialog's name box and accepts it.</summary>
        public static void Choose(Form dialog, string file)
        {
            All(dialog).OfType<ComboBox>().First(box => box.Text == "").Text = file;
            dialog.AcceptButton.PerformClick();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
