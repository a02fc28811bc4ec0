/*
 * Maps an element that holds repeated Cycle children straight into the Cycle list, with no
 * wrapping element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.Model.KKUB481
{
    public class CycleFile
    {
        private List<Cycle> _Cycle;

        [XmlElement]
        public List<Cycle> Cycle
        {
            get { return _Cycle; }
            set { _Cycle = value; }
        }

    }
}
