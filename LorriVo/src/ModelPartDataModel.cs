/*
 * Simple records for part colours, part styles and a part type tree whose nodes nest through
 * ChildList.
 */
using System.Collections.Generic;

namespace LorriVo
{
    public class PartsBaseColor
    {
        public string id { get; set; }
        public string cname { get; set; }
    }

    public class PartsBaseStyle
    {
        public string id { get; set; }
        public string sname { get; set; }
    }
    public class PartsType
    {
        /// <summary>
        /// seq is a public field rather than a property, so WPF data binding cannot target it.
        /// </summary>
        public int seq;

        public string id { get; set; }
        public string tname { get; set; }
        public string pid { get; set; }
        public string flag { get; set; }
        public string uid { get; set; }
        public string isred { get; set; }
        public List<PartsType> ChildList { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }
}
