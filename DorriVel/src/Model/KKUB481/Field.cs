/*
 * A name/value pair written as two string attributes on one element, for example Name="X"
 * Value="10".
 */
using System.Xml.Serialization;

namespace DorriVel.Model.KKUB481
{
    public class Field
    {
        private string _Name;
        [XmlAttribute]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Value;
        [XmlAttribute]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
