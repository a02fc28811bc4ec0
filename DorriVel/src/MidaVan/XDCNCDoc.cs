/*
 * Top of the board document: a FileType string and the XDBoards wrapper, both written as child
 * elements; with no XmlRoot, the root is named XDCNCDoc.
 */
using System.Xml.Serialization;

namespace DorriVel.MidaVan
{
    public class XDCNCDoc
    {
        private string _FileType;
         [XmlElement]
        public string FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }
        private XDBoards _XDBoards;
          [XmlElement]
        public XDBoards XDBoards
        {
            get { return _XDBoards; }
            set { _XDBoards = value; }
        }
    
    }
}
