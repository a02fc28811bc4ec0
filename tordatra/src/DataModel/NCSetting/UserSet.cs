using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
    /// <summary>
    /// 用户自定义设置
    /// </summary>
    public class UserSet
    {
        /// <summary>
        /// Written as a child element, which is left out when null.
        /// </summary>
        private DeleteDrill deleteDrill;
        [XmlElement]
        public DeleteDrill DeleteDrill
        {
            get { return deleteDrill; }
            set { deleteDrill = value; }
        }
    }
}
