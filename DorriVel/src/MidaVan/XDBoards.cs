/*
 * Wraps the board list so that each XDBoard is written as a repeated child element, with no extra
 * wrapping element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.MidaVan
{
    public class XDBoards
    {
        private List<XDBoard> _XDBoard;
        [XmlElement]
        public List<XDBoard> XDBoard
        {
            get { return _XDBoard; }
            set { _XDBoard = value; }
        }
    }
}
