/*
 * One board entry of the Labels XML. Its identity, size, color and base name are string
 * attributes, and its panels are repeated child elements. Sizes stay as text and are not parsed
 * here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.Model.Lables
{
    public class Board
    {
        private string _ID;
        [XmlAttribute]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [XmlAttribute]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// length, width and thickness keep their lower-case names, which are also their attribute
        /// names in the XML.
        /// </summary>
        private string _length;
        [XmlAttribute]
        public string length
        {
            get { return _length; }
            set { _length = value; }
        }
        private string _width;
        [XmlAttribute]
        public string width
        {
            get { return _width; }
            set { _width = value; }
        }
        private string _thickness;
        [XmlAttribute]
        public string thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }
        private string _colorname;
        [XmlAttribute]
        public string colorname
        {
            get { return _colorname; }
            set { _colorname = value; }
        }
        private string _basename;
        [XmlAttribute]
        public string basename
        {
            get { return _basename; }
            set { _basename = value; }
        }
        /// <summary>
        /// The items are of type Panels, but each is written as an element named Panel, a name
        /// taken from the property.
        /// </summary>
        private List<Panels> _Panel;
        [XmlElement]
        public List<Panels> Panel
        {
            get { return _Panel; }
            set { _Panel = value; }
        }
    }
}
