// Stand-in for the Access OLE DB provider: the parameter types callers name (values as in System.Data.OleDb).
namespace AccessOleDb
{
    public enum OleDbType
    {
        Empty = 0,
        Integer = 3,
        Double = 5,
        Date = 7,
        Boolean = 11,
        Variant = 12,
        VarChar = 200,
        Binary = 128,
        VarWChar = 202
    }
}
