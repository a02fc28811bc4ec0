// Stand-in for the Access OLE DB provider: the schema rowset GetOleDbSchemaTable answers (the table list).
using System;

namespace AccessOleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }
}
