using System;
using System.IO;

namespace BRIRIVIK.Tests
{
    /// <summary>
    /// Keeps the database files beside the test assembly as built: each test works on them and the
    /// files are put back afterwards.
    /// </summary>
    public sealed class LocalDbFiles : IDisposable
    {
        private static readonly string[] Files = { "db/PRODUCT.cdb", "db/cupboard.mdb", "standard/db/standard.mdb" };
        private readonly string appBase = AppDomain.CurrentDomain.BaseDirectory;

        public LocalDbFiles()
        {
            foreach (string f in Files)
            {
                File.Copy(Path.Combine(appBase, f), Path.Combine(appBase, f + ".bak"), true);
            }
        }

        public void Dispose()
        {
            foreach (string f in Files)
            {
                File.Copy(Path.Combine(appBase, f + ".bak"), Path.Combine(appBase, f), true);
                File.Delete(Path.Combine(appBase, f + ".bak"));
            }
        }
    }
}
