/*
 * Holds one board entry of the XDCNCDoc XML. Every field is a string except the nested Shape and
 * the XDGraph list, and each is exposed through a plain get/set property over a private field.
 * XDBoards groups these records and XDCNCDoc holds XDBoards, so a document nests as XDCNCDoc,
 * XDBoards, XDBoard, then the fields. No property validates or converts its value, so whatever
 * text is read or set is carried through as it is.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.MidaVan
{
    /// <summary>
    /// XmlSerializer writes each property as a child element named after the property, in
    /// declaration order, and leaves out null strings.
    /// </summary>
    public class XDBoard
    {
        private string _Name;
        [XmlElement]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Length, Width and Thickness are kept as text, so any string is written back unchanged;
        /// nothing here parses them or checks units or ranges.
        /// </summary>
        private string _Length;
        [XmlElement]
        public string Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        private string _Width;
        [XmlElement]
        public string Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        private string _Thickness;
        [XmlElement]
        public string Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        private string _Material;
        [XmlElement]
        public string Material
        {
            get { return _Material; }
            set { _Material = value; }
        }
        private string _PlateCode;
        [XmlElement]
        public string PlateCode
        {
            get { return _PlateCode; }
            set { _PlateCode = value; }
        }
        /// <summary>
        /// Barcode and BarcodeB are separate fields, and neither is derived from the other.
        /// </summary>
        private string _Barcode;
        [XmlElement]
        public string Barcode
        {
            get { return _Barcode; }
            set { _Barcode = value; }
        }
        private string _BarcodeB;
        [XmlElement]
        public string BarcodeB
        {
            get { return _BarcodeB; }
            set { _BarcodeB = value; }
        }
        /// <summary>
        /// Quantity is text as well, and no count is computed from it in this class.
        /// </summary>
        private string _Quantity;
        [XmlElement]
        public string Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        private string _Rotation;
        [XmlElement]
        public string Rotation
        {
            get { return _Rotation; }
            set { _Rotation = value; }
        }
        private string _CutShape;
        [XmlElement]
        public string CutShape
        {
            get { return _CutShape; }
            set { _CutShape = value; }
        }
        /// <summary>
        /// EdgeSetting and the four side fields LeftFB, RightFB, TopFB and BottomFB are independent
        /// strings; nothing here keeps them consistent with one another.
        /// </summary>
        private string _EdgeSetting;
        [XmlElement]
        public string EdgeSetting
        {
            get { return _EdgeSetting; }
            set { _EdgeSetting = value; }
        }
        private string _LeftFB;
        [XmlElement]
        public string LeftFB
        {
            get { return _LeftFB; }
            set { _LeftFB = value; }
        }
        private string _RightFB;
        [XmlElement]
        public string RightFB
        {
            get { return _RightFB; }
            set { _RightFB = value; }
        }
        private string _TopFB;
        [XmlElement]
        public string TopFB
        {
            get { return _TopFB; }
            set { _TopFB = value; }
        }
        private string _BottomFB;
        [XmlElement]
        public string BottomFB
        {
            get { return _BottomFB; }
            set { _BottomFB = value; }
        }
        /// <summary>
        /// Info1 to Info10 are ten separate string slots, and each is written as its own element
        /// rather than as a list.
        /// </summary>
        private string _Info1;
        [XmlElement]
        public string Info1
        {
            get { return _Info1; }
            set { _Info1 = value; }
        }
        private string _Info2;
        [XmlElement]
        public string Info2
        {
            get { return _Info2; }
            set { _Info2 = value; }
        }
        private string _Info3;
        [XmlElement]
        public string Info3
        {
            get { return _Info3; }
            set { _Info3 = value; }
        }
        private string _Info4;
        [XmlElement]
        public string Info4
        {
            get { return _Info4; }
            set { _Info4 = value; }
        }
        private string _Info5;
        [XmlElement]
        public string Info5
        {
            get { return _Info5; }
            set { _Info5 = value; }
        }
        private string _Info6;
        [XmlElement]
        public string Info6
        {
            get { return _Info6; }
            set { _Info6 = value; }
        }
        private string _Info7;
        [XmlElement]
        public string Info7
        {
            get { return _Info7; }
            set { _Info7 = value; }
        }
        private string _Info8;
        [XmlElement]
        public string Info8
        {
            get { return _Info8; }
            set { _Info8 = value; }
        }
        private string _Info9;
        [XmlElement]
        public string Info9
        {
            get { return _Info9; }
            set { _Info9 = value; }
        }
        private string _Info10;
        [XmlElement]
        public string Info10
        {
            get { return _Info10; }
            set { _Info10 = value; }
        }
        /// <summary>
        /// RefPlane, RefPoint, Depth and CutWidth are stored as given, without parsing.
        /// </summary>
        private string _RefPlane;
        [XmlElement]
        public string RefPlane
        {
            get { return _RefPlane; }
            set { _RefPlane = value; }
        }
        private string _RefPoint;
        [XmlElement]
        public string RefPoint
        {
            get { return _RefPoint; }
            set { _RefPoint = value; }
        }
        private string _Depth;
        [XmlElement]
        public string Depth
        {
            get { return _Depth; }
            set { _Depth = value; }
        }
        private string _CutWidth;
        [XmlElement]
        public string CutWidth
        {
            get { return _CutWidth; }
            set { _CutWidth = value; }
        }
        private string _RK;
        [XmlElement]
        public string RK
        {
            get { return _RK; }
            set { _RK = value; }
        }
        /// <summary>
        /// Disabled and Locked are strings rather than bool, so any text passes through
        /// serialization, not only true or false.
        /// </summary>
        private string _Disabled;
        [XmlElement]
        public string Disabled
        {
            get { return _Disabled; }
            set { _Disabled = value; }
        }
        private string _Locked;
        [XmlElement]
        public string Locked
        {
            get { return _Locked; }
            set { _Locked = value; }
        }
        /// <summary>
        /// Written as a nested Shape element built from that type's own members, and left out when
        /// null.
        /// </summary>
        private Shape _Shape;
        [XmlElement]
        public Shape Shape
        {
            get { return _Shape; }
            set { _Shape = value; }
        }
        /// <summary>
        /// Because XmlElement is on a list, each item becomes a sibling XDGraph element directly
        /// under the board, with no wrapping element; a null or empty list writes none.
        /// </summary>
        private List<XDGraph> _XDGraph;
        [XmlElement]
        public List<XDGraph> XDGraph
        {
            get { return _XDGraph; }
            set { _XDGraph = value; }
        }
    }
}
