using System.Data;

namespace FastReport.Data
{
    /// <summary>
    /// Stand-in for FastReport's data source: one registered DataTable. A registered source binds
    /// to the report only once Enabled is set, as in FastReport.
    /// </summary>
    public class DataComponentBase
    {
        public string Name { get; set; }

        public bool Enabled { get; set; }

        public DataTable Table { get; set; }
    }
}
