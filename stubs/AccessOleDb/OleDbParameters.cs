// Stand-in for the Access OLE DB provider: the parameter list of a command.
using System.Collections.Generic;

namespace AccessOleDb
{
    /// <summary>
    /// 命令的参数表
    /// </summary>
    public class OleDbParameters : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter(name, type);
            Add(p);
            return p;
        }
    }
}
