using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LabelDesign.Tests
{
    /// <summary>
    /// The exe folder layout (Config, data, Report) as the working directory, with ReportMain opened on its batch
    /// as the program starts it, and the local server for the upload.
    /// </summary>
    public sealed class BatchFolder : IDisposable
    {
        public readonly string Work;
        public readonly ReportMain Form;
        public readonly CloudServer.Server Server;
        readonly string oldDirectory = Environment.CurrentDirectory;

        /// <summary>
        /// Every test in the collection shares this one instance, so the form, its selected board
        /// and the files under Work carry over between tests.
        /// </summary>
        public BatchFolder()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Work = Path.Combine(Path.GetTempPath(), "LabelDesign.Tests-" + Path.GetRandomFileName());
            foreach (string dir in new[] { "Config", "data", "Report" })
            {
                foreach (string file in Directory.GetFiles(Path.Combine(bin, dir), "*", SearchOption.AllDirectories))
                {
                    // TrimStart works whether or not BaseDirectory ends with a separator.
                    // File.Copy never overwrites, which is fine because Work is a new random
                    // folder.
                    string target = Path.Combine(Work, file.Substring(bin.Length).TrimStart('/', '\\'));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
            }
            // Set before the server and the form start, so relative paths resolve to the copy and
            // never to the files beside the binaries.
            Environment.CurrentDirectory = Work;
            Server = CloudServer.Server.Start(18761, Path.Combine(Work, "cloud"));
            Form = new ReportMain();
            Form.Show();
            // Lets the form's load and show handlers run before any test touches it.
            Application.DoEvents();
        }

        public static T Get<T>(object target, string field)
        {
            // A misspelt field name gives a NullReferenceException, not a clear message.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(ReportMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public void Dispose()
        {
            Form.Dispose();
            Server.Dispose();
            // The working directory goes back first because Windows will not delete a folder that
            // is the process's current directory.
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(Work, true);
        }
    }

    [CollectionDefinition("batch folder")]
    public class BatchFolderCollection : ICollectionFixture<BatchFolder>
    {
    }
}
