/*
 * Holds one vertex record as eight text values that XmlSerializer can write out and read back as
 * child elements. Each property only stores and returns its backing field, with no parsing, checks
 * or defaults.
 */
using System.Xml.Serialization;

namespace DorriVel.MidaVan
{

    /// <summary>
    /// The class has no constructor of its own, so it gets the implicit public parameterless one
    /// that XmlSerializer needs to create instances when reading.
    /// </summary>
    public class Vertex
    {
        /// <summary>
        /// Every field starts as null, and XmlSerializer writes no element for a null string here,
        /// so unset values are absent from the output.
        /// </summary>
        private string _paramType;
        private string _x;
        private string _y;
        private string _xm;
        private string _ym;
        private string _xc;
        private string _yc;
        private string _angle;

        /// <summary>
        /// With no name given, the element is named after the property, so renaming any property
        /// changes the XML and stops earlier files from filling it.
        /// </summary>
        [XmlElement]
        public string ParamType
        {
            get
            {
                return _paramType;
            }
            set
            {
                _paramType = value;
            }

        }

        [XmlElement]
        public string X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        [XmlElement]
        public string Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        [XmlElement]
        public string Xm
        {
            get
            {
                return _xm;
            }
            set
            {
                _xm = value;
            }
        }

        [XmlElement]
        public string Ym
        {
            get
            {
                return _ym;
            }
            set
            {
                _ym = value;
            }
        }

        [XmlElement]
        public string Xc
        {
            get
            {
                return _xc;
            }
            set
            {
                _xc = value;
            }
        }

        [XmlElement]
        public string Yc
        {
            get
            {
                return _yc;
            }
            set
            {
                _yc = value;
            }
        }

        /// <summary>
        /// Angle is kept as text like the other values, and this class never converts it to a
        /// number.
        /// </summary>
        [XmlElement]
        public string Angle
        {
            get
            {
                return _angle;
            }
            set
            {
                _angle = value;
            }
        }
    }
}
