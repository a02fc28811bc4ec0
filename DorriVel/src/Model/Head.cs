/*
 * Maps XML whose root is Head: a spacing attribute and repeated Panel elements, each carrying Path
 * and Name attributes and repeated Drill elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.Model
{
    [XmlRoot(ElementName = "Head")]
    public class Head
    {

        /// <summary>
        /// Written as an attribute; when the attribute is absent on read, it stays 0.
        /// </summary>
        private double _spacing;
        /// <summary>
        /// 板间隔
        /// </summary>
        [XmlAttribute]
        public double spacing
        {
            get { return _spacing; }
            set { _spacing = value; }
        }
        private List<Panel> _Panel;

        [XmlElement]
        public List<Panel> Panel
        {
            get { return _Panel; }
            set { _Panel = value; }
        }

    }

    /// <summary>
    /// This is not the DataModel.CutModel.Panel that PanelPointModel uses; this one only maps
    /// Head's Panel elements.
    /// </summary>
    public class Panel
    {
        private string _Path;
        [XmlAttribute]
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        private string _Name;
        [XmlAttribute]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private List<Drill> _Drill;

        [XmlElement]
        public List<Drill> Drill
        {
            get { return _Drill; }
            set { _Drill = value; }
        }

    }
}
