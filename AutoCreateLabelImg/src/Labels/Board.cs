/*
 * A serializable description of one sheet of board material. Its scalar values are written as XML
 * attributes, and its panels are written as Panel child elements. Every value is kept as a string,
 * so XmlSerializer does no numeric parsing: a thickness of 18 stays the text "18".
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AutoCreateLabelImg.Labels
{
    public class Board
    {
        private string _baseName;
        private string _colorName;
        private string _thickness;
        private string _width;
        private string _length;

        private string _name;
        private string _iD;
        /// <summary>
        /// This list is exposed through the Panel property, which is marked [XmlElement].
        /// </summary>
        private List<Panel> _panel;
        /// <summary>
        /// 属性--板料名称--_baseName
        /// </summary>
        [XmlAttribute]
        public string basename
        {
            get { return this._baseName; }
            set { this._baseName = value; }
        }
        [XmlAttribute]
        public string colorname
        {
            get { return this._colorName; }
            set { this._colorName = value; }
        }
        [XmlAttribute]
        public string thickness
        {
            get { return this._thickness; }
            set { this._thickness = value; }
        }
        [XmlAttribute]
        public string width
        {
            get { return this._width; }
            set { this._width = value; }
        }
        [XmlAttribute]
        public string length
        {
            get { return this._length; }
            set { this._length = value; }
        }
        [XmlAttribute]
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        [XmlAttribute]
        public string ID
        {
            get { return this._iD; }
            set { this._iD = value; }
        }
        /// <summary>
        /// [XmlElement] on a list writes each Panel as a repeated Panel child directly under Board,
        /// with no wrapping element; a null list writes no Panel children at all.
        /// </summary>
        [XmlElement]
        public List<Panel> Panel
        {
            get { return this._panel; }
            set { this._panel = value; }
        }
    }
}
