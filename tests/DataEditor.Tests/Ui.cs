using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DataEditor.Tests
{
    /// <summary>
    /// Runs the real program: Program.Main on a UI thread of its own, the test's steps on a timer
    /// inside its message loop once the editor shows, and every dialog answered from a queue.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Shown = new List<string>();
        static readonly Queue<Func<Form, DialogResult>> answers = new Queue<Func<Form, DialogResult>>();
        static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly string folder = Path.Combine(Path.GetTempPath(), "DataEditor.Tests");

        static Ui()
        {
            Directory.CreateDirectory(folder);
            // DataManager.Save writes through C:\temp, which Mono takes as a folder of the working
            // directory.
            Environment.CurrentDirectory = folder;
        }

        public static Encoding Korean { get { return Encoding.GetEncoding("ks_c_5601-1987"); } }

        /// <summary>Writes a data file in code page 949 and returns its path.</summary>
        public static string Data(string name, params string[] lines)
        {
            string dir = Path.Combine(folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Korean);
            return path;
        }

        public static string[] Lines(string path)
        {
            return File.ReadAllLines(path, Korean);
        }

        public static DataGridView Grid(this Form editor)
        {
            return editor.Find<DataGridView>("dataGridView");
        }

        public static string[] Column(this DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[column].Value)).ToArray();
        }

        /// <summary>Calls a protected or private method, as the grid or the form calls it.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>Double-clicks a cell, types text into its editor and leaves it.</summary>
        public static void Type(this DataGridView grid, int column, int row, string text)
        {
            Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(column, row));
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        public static void Press(this Form editor, string button)
        {
            editor.Find<Button>(button).PerformClick();
        }

        /// <summary>The next dialog gets this answer; unanswered dialogs get Cancel.</summary>
        public static void Answer(Func<Form, DialogResult> answer)
        {
            answers.Enqueue(answer);
        }

        public static void Answer(DialogResult result)
        {
            Answer(form => result);
        }

        /// <summary>A control of the editor by its designer name.</summary>
        public static T Find<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Starts the editor on a data file with key=value arguments, as Run does.</summary>
        public static bool Open(string path, Action<MainForm> steps, string lang = "E", bool sort = true)
        {
            return Run(new[] { "-db=" + path, "-title=T", "-sort=" + (sort ? "enable" : "no"), "-lang=" + lang }, steps);
        }

        /// <summary>
        /// Calls Program.Main with args; steps run with the editor once it shows, then every form
        /// is closed. Returns whether the editor showed.
        /// </summary>
        public static bool Run(string[] args, Action<MainForm> steps)
        {
            Shown.Clear();
            bool opened = false;
            Exception error = null;
            var thread = new Thread(() =>
            {
                var handled = new HashSet<Form>();
                var dialogs = new System.Windows.Forms.Timer { Interval = 20 };
                dialogs.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Modal || !form.Visible || !handled.Add(form))
                            continue;
                        Shown.Add(form.GetType() == messageText.DeclaringType ? (string)messageText.GetValue(form) : form.Text);
                        form.DialogResult = answers.Count > 0 ? answers.Dequeue()(form) : DialogResult.Cancel;
                    }
                };
                var start = new System.Windows.Forms.Timer { Interval = 50 };
                start.Tick += (s, e) =>
                {
                    MainForm editor = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                    if (editor == null)
                        return;
                    start.Stop();
                    opened = true;
                    try { steps(editor); }
                    catch (Exception ex) { error = ex; }
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Close();
                };
                dialogs.Start();
                start.Start();
                try { typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
                catch (TargetInvocationException ex) { error = error ?? ex.InnerException; }
                dialogs.Stop();
                start.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            answers.Clear();
            if (error != null)
                throw new Exception("in the program: " + error.Message, error);
            return opened;
        }
    }
}
