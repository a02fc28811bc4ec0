/*
 * Holds one panel record for XML serialization. Every scalar property becomes an attribute of the
 * Panel element, and each item in Drill becomes a repeated Drill child element. All attributes are
 * plain strings, so sizes, coordinates and codes are kept as text exactly as written, and any
 * parsing or validation is left to the code that reads them. No logic lives here: the serializer
 * fills and reads the properties directly.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DataModel;
using DataModel.Helper;

namespace DataModel.CutModel
{
    public class Panel
    {
        [XmlAttribute]
        public string OrderCode { get; set; }
        [XmlAttribute]
        public string ContractCode { get; set; }
        [XmlAttribute]
        public string UserName { get; set; }
        [XmlAttribute]
        public string UserTel { get; set; }
        [XmlAttribute]
        public string UserAddr  { get; set; }
        [XmlAttribute]
        public string ShopName  { get; set; }
        [XmlAttribute]
        public string ShopPhoneNo  { get; set; }
        [XmlAttribute]
        public string Designer { get; set; }
        [XmlAttribute]
        public string DesignerPhone { get; set; }
        [XmlAttribute]
        public string InstallDate { get; set; }
        [XmlAttribute]
        public string DeliveryDate { get; set; }
        [XmlAttribute]
        public string GoodsType { get; set; }

        /// <summary>
        /// ID, Name and the group fields that follow are free text. Nothing here checks uniqueness
        /// or format, and a null value is left out of the written XML.
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string DrillEdge { get; set; }
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string ComposeGroup { get; set; }
        [XmlAttribute]
        public string ComposeID { get; set; }
        /// <summary>
        /// Length, Width and Thickness are strings, so callers must parse a value such as "600.5"
        /// themselves, and an empty or non-numeric value does not stop serialization.
        /// </summary>
        [XmlAttribute]
        public string Length { get; set; }
        [XmlAttribute]
        public string Width { get; set; }
        [XmlAttribute]
        public string Thickness { get; set; }

        /// <summary>
        /// Length0 and Width0 are independent attributes stored beside Length and Width, and
        /// nothing here links their values.
        /// </summary>
        [XmlAttribute]
        public string Length0 { get; set; }
        [XmlAttribute]
        public string Width0 { get; set; }

        [XmlAttribute]
        public string CncCode { get; set; }
        [XmlAttribute]
        public string CncCode0 { get; set; }
        [XmlAttribute]
        public string CncCode1 { get; set; }
        [XmlAttribute]
        public string CncCode2 { get; set; }

        [XmlAttribute]
        public string Data { get; set; }
        [XmlAttribute]
        public string ShapeData { get; set; }
        [XmlAttribute]
        public string CutShape { get; set; }
        [XmlAttribute]
        public string HoleData { get; set; }
        [XmlAttribute]
        public string X { get; set; }
        [XmlAttribute]
        public string Y { get; set; }

        [XmlAttribute]
        public string PanelEdge { get; set; }

        [XmlAttribute]
        public string PanelType { get; set; }

        [XmlAttribute]
        public string LabelXpos { get; set; }
        [XmlAttribute]
        public string LabelYpos { get; set; }

        /// <summary>
        /// The four Edge and four EdgeThick attributes are separate properties rather than arrays,
        /// so code that walks them by number has to name each one.
        /// </summary>
        [XmlAttribute]
        public string Edge1 { get; set; }
        [XmlAttribute]
        public string Edge2 { get; set; }
        [XmlAttribute]
        public string Edge3 { get; set; }
        [XmlAttribute]
        public string Edge4 { get; set; }

        [XmlAttribute]
        public string EdgeThick1 { get; set; }
        [XmlAttribute]
        public string EdgeThick2 { get; set; }
        [XmlAttribute]
        public string EdgeThick3 { get; set; }
        [XmlAttribute]
        public string EdgeThick4 { get; set; }


        [XmlAttribute]
        public string Memo { get; set; }
        [XmlAttribute]
        public string DrawingType { get; set; }
        [XmlAttribute]
        public string DrillingInfo { get; set; }
        [XmlAttribute]
        public string Remark { get; set; }

        [XmlAttribute]
        public string ProductionRoute { get; set; }
        [XmlAttribute]
        public string OrderSeq { get; set; }
        [XmlAttribute]
        public string BatchNo { get; set; }
        [XmlAttribute]
        public string ProType { get; set; }
        [XmlAttribute]
        public string Cloud3DUrl { get; set; }
        [XmlAttribute]
        public string SN { get; set; }
        [XmlAttribute]
        public string PN { get; set; }

        /// <summary>
        /// XmlElement with no wrapper puts each drill as a Drill child directly under Panel, in
        /// list order.
        /// </summary>
        [XmlElement]
        public List<Drill> Drill { get; set; }
    }


}
