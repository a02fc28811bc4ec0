using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataModel.NCSetting
{
    /// <summary>
    /// 后置指令
    /// </summary>
    public class HZ
    {
        /// <summary>
        /// Each Command is written as a repeated element with no wrapping element.
        /// </summary>
        [XmlElement]
        public List<Command> Command { get; set; }
    }
}
