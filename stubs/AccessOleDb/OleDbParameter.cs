// Stand-in for the Access OLE DB provider: a command parameter (bound by position, as OLE DB binds "?").
namespace AccessOleDb
{
    public class OleDbParameter
    {
        public string ParameterName { get; set; }

        public object Value { get; set; }

        public OleDbType OleDbType { get; set; }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }
    }
}
