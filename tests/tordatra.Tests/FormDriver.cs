using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace tordatra.Tests
{
    /// <summary>
    /// Answers the program's modal windows (dialogs and message boxes) in the order a user would,
    /// from a WinForms timer that keeps ticking inside their message loops.
    /// </summary>
    public class FormDriver : IDisposable
    {
        readonly Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();

        public FormDriver()
        {
            timer.Tick += (s, e) => Step();
            timer.Start();
        }

        /// <summary>When the top window is of type typeName, run the action on it.</summary>
        public FormDriver Then(string typeName, Action<Form> action)
        {
            steps.Enqueue(new KeyValuePair<string, Action<Form>>(typeName, action));
            return this;
        }

        /// <summary>Fill the named public fields of a dialog and press its OK button.</summary>
        public FormDriver Fill(string typeName, params string[] nameValues)
        {
            return Then(typeName, f =>
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    Field<Control>(f, nameValues[i]).Text = nameValues[i + 1];
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>Note the message box text and answer OK.</summary>
        public FormDriver Ok()
        {
            return Then("MessageBoxForm", f =>
            {
                var text = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)).FirstOrDefault(v => !string.IsNullOrEmpty(v));
                Messages.Add(text);
                f.DialogResult = DialogResult.OK;
            });
        }

        public bool Done { get { return steps.Count == 0; } }

        void Step()
        {
            if (steps.Count == 0) return;
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (top == null || top.GetType().Name != steps.Peek().Key) return;
            var action = steps.Dequeue().Value;
            top.BeginInvoke(action, top);
        }

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Click(object form, string item)
        {
            object c = Field<object>(form, item);
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else ((Button)c).PerformClick();
        }

        /// <summary>A copy of the program's settings folders as its working folder.</summary>
        public static string WorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tordatra-" + Guid.NewGuid().ToString("N"));
            foreach (string sub in new[] { "Config", "data", "Report" })
            {
                Directory.CreateDirectory(Path.Combine(dir, sub));
                foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sub)))
                    File.Copy(f, Path.Combine(dir, sub, Path.GetFileName(f)));
            }
            return dir;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
