using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MilaviaTest.Tests
{
    /// <summary>
    /// The exe folder layout (Config, data, Report) as the working directory of every test, the folder the
    /// export dialog starts in (config.ini NcSavePath) and the local server on the port of App.config.
    /// AppSettings reads these once per process, so all tests share this one folder.
    /// </summary>
    public sealed class ExportFolder : IDisposable
    {
        public readonly string Work;
        public readonly string NcSave;
        public readonly CloudServer.Server Server;
        readonly string oldDirectory = Environment.CurrentDirectory;

        public ExportFolder()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Work = Path.Combine(Path.GetTempPath(), "MilaviaTest.Tests-" + Path.GetRandomFileName());
            // Mono's folder dialog preselects only folders under the home folder
            NcSave = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MilaviaTest.Tests-" + Path.GetRandomFileName());
            foreach (string dir in new[] { "Config", "data", "Report", "samples" })
            {
                foreach (string file in Directory.GetFiles(Path.Combine(bin, dir), "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(Work, file.Substring(bin.Length).TrimStart('/', '\\'));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
            }
            Directory.CreateDirectory(NcSave);
            File.WriteAllText(Path.Combine(Work, "data", "config.ini"),
                "[Global]\r\nMarginTop=0\r\nMarginBottom=0\r\nMarginLeft=0\r\nMarginRight=0\r\n[PlantPath]\r\nNcSavePath=" + NcSave + "\r\nWorkPath=\r\n");
            Environment.CurrentDirectory = Work;
            Server = CloudServer.Server.Start(18733, Path.Combine(Work, "cloud"));
        }

        public string Sample(string name)
        {
            return Path.Combine(Work, "samples", name, "AutoCut.xml");
        }

        /// <summary>The sample batch as the optimiser leaves it in data\AutoCut.xml.</summary>
        public void ResetBatch()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"), Path.Combine(Work, "data", "AutoCut.xml"), true);
        }

        /// <summary>
        /// Runs MilaviaTest.exe's Main with args while a user answers its dialogs: the folder dialog with OK,
        /// the path-preview question with Cancel, every other message with OK.
        /// </summary>
        public void RunMain(params string[] args)
        {
            // each run starts as a new process would: an earlier "1" run leaves zip-and-upload switched on
            typeof(MilaviaTest.FileHelper).Assembly.GetType("MilaviaTest.Program")
                .GetField("IsCompressUpload", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            bool done = false;
            var user = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(300);
                    // the forms open and close on the program's thread meanwhile: a look that races with it is
                    // simply made again on the next round
                    try
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            var buttons = Buttons(form).ToList();
                            Button pick = buttons.Any(b => b.Text == "Make New Folder") || !buttons.Any(b => b.Text == "Cancel")
                                ? buttons.FirstOrDefault(b => b.Text == "OK")
                                : buttons.First(b => b.Text == "Cancel");
                            if (pick != null && form.IsHandleCreated)
                                form.BeginInvoke((Action)(() => pick.PerformClick()));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true };
            user.Start();
            var program = new Thread(() => typeof(MilaviaTest.FileHelper).Assembly.EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true };
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            bool finished = program.Join(TimeSpan.FromMinutes(2));
            Volatile.Write(ref done, true);
            user.Join();
            Assert.True(finished, "MilaviaTest did not finish");
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button b) yield return b;
                foreach (var inner in Buttons(c)) yield return inner;
            }
        }

        public void Dispose()
        {
            Server.Dispose();
            Environment.CurrentDirectory = oldDirectory;
            try { Directory.Delete(Work, true); } catch (Exception) { }
            try { Directory.Delete(NcSave, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("export folder")]
    public class ExportFolderCollection : ICollectionFixture<ExportFolder>
    {
    }
}
