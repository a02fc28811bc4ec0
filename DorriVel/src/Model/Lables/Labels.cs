/*
 * Maps the label XML: Version, PanelCount, BoardCount and PiciCode are string attributes, and each
 * Board in the list becomes a Board child element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.Model.Lables
{
    public class Labels
    {
        private string _Version;
        [XmlAttribute]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        /// <summary>
        /// PanelCount and BoardCount are stored as given; nothing here keeps them equal to the size
        /// of the Board list or to the number of its panels.
        /// </summary>
        private string _PanelCount;
        [XmlAttribute]
        public string PanelCount
        {
            get { return _PanelCount; }
            set { _PanelCount = value; }
        }
        private string _BoardCount;
        [XmlAttribute]
        public string BoardCount
        {
            get { return _BoardCount; }
            set { _BoardCount = value; }
        }
        private string _PiciCode;
        [XmlAttribute]
        public string PiciCode
        {
            get { return _PiciCode; }
            set { _PiciCode = value; }
        }
        private List<Board> _Board;
        [XmlElement]
        public List<Board> Board
        {
            get { return _Board; }
            set { _Board = value; }
        }
    }
}
