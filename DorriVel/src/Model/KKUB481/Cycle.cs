/*
 * Describes a named cycle for XML serialization, with its name read as an attribute and its fields
 * as repeated child elements.
 */
using System.Collections.Generic;

namespace DorriVel.Model.KKUB481
{
    public class Cycle
    {
        private string _Name;
        [System.Xml.Serialization.XmlAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        /// <summary>
        /// Has no initializer, so Field stays null until it is set or filled during XML
        /// deserialization.
        /// </summary>
        private List<Field> _Field;
        [System.Xml.Serialization.XmlElement()]
        public List<Field> Field
        {
            get
            {
                return this._Field;
            }
            set
            {
                this._Field = value;
            }
        }
    }
}
