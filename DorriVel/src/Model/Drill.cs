/*
 * Holds one drill record as plain values that XmlSerializer reads and writes, with each public
 * property mapped to an XML attribute named exactly like the property.
 */
using System.Xml.Serialization;

namespace DorriVel.Model
{
    /// <summary>
    /// Every property is a bare wrapper over its backing field with no checks, so any double,
    /// including a negative value or NaN, is kept as given. The numbers default to 0 and Name
    /// defaults to null.
    /// </summary>
    public class Drill
    {
        private string name;

        private double _x;

        private double _y;

        private double _diam;

        private double _depth;

        private double _x1;

        private double _y1;

        private double _x2;

        private double _y2;
        /// <summary>
        /// XmlSerializer writes no attribute for a null string, so a null Name is left out of the
        /// serialized element.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        /// <summary>
        /// The property names are lower-case, and XML attribute matching is case-sensitive, so
        /// documents must use these exact lower-case names.
        /// </summary>
        [XmlAttribute]
        public double x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }
        [XmlAttribute]
        public double y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }
        [XmlAttribute]
        public double diam
        {
            get
            {
                return this._diam;
            }
            set
            {
                this._diam = value;
            }
        }
        [XmlAttribute]
        public double depth
        {
            get
            {
                return this._depth;
            }
            set
            {
                this._depth = value;
            }
        }
        [XmlAttribute]
        public double x1
        {
            get
            {
                return this._x1;
            }
            set
            {
                this._x1 = value;
            }
        }
        [XmlAttribute]
        public double y1
        {
            get
            {
                return this._y1;
            }
            set
            {
                this._y1 = value;
            }
        }
        [XmlAttribute]
        public double x2
        {
            get
            {
                return this._x2;
            }
            set
            {
                this._x2 = value;
            }
        }
        [XmlAttribute]
        public double y2
        {
            get
            {
                return this._y2;
            }
            set
            {
                this._y2 = value;
            }
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading; each field keeps its default until a matching attribute sets it.
        /// </summary>
        public Drill()
        {
        }
    }
}
