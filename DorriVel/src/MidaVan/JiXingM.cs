/*
 * Holds shape descriptions as plain string properties that XmlSerializer maps to child elements,
 * one per property. XDGraph keeps a flat record with coordinate pairs and a single vertex string.
 * Shape keeps size fields and a list of vertices. Neither class parses, validates or converts a
 * value, so numbers, units and flags stay as text for whoever reads them. A property left null is
 * omitted from the output by default, so a reader must treat a missing element as an unset field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorriVel.MidaVan
{
    /// <summary>
    /// A flat record in which every value, including coordinates and flags, is a string. One set of
    /// properties serves every Type value, and nothing ties which fields are filled to the chosen
    /// Type.
    /// </summary>
    public class XDGraph
    {
        #region 私有字段
        /// <summary>
        /// Backing fields for the properties below. They start as null, so a freshly built instance
        /// serializes to an element with no children.
        /// </summary>
        private string type;
        private string refPlane;
        private string refPoint;
        private string depth;
        private string cutWidth;
        private string rK;
        private string disabled;
        private string locked;
        private string x;
        private string y;
        private string xe;
        private string ye;
        private string xm;
        private string ym;
        private string xc;
        private string yc;
        private string bulge;
        private string vertex;
        private string paramType;
        private string diameter;
        
        #endregion

        #region 属性

        /// <summary>
        /// 类型:enum {'CIRCLE', 'RECTANGLE', 'RECTANGLE', 'TRIANGLE', 'STAR', 'PATH'}
        /// </summary>
        [XmlElement]
        public string Type
        { get => type; set => type = value; }

        /// <summary>
        /// 设置基准面; enum {undefined, x0y, y0z, z0x}
        /// </summary>
        [XmlElement]
        public string RefPlane
        { get => refPlane; set => refPlane = value; }
        /// <summary>
        /// 设置基准点; enum {undefined, low-left, center}
        /// </summary>
        [XmlElement]
        public string RefPoint
        { get => refPoint; set => refPoint = value; }
        /// <summary>
        /// 深度, 如"0.5"、"0.5mm"、"5%"
        /// </summary>
        [XmlElement]
        public string Depth
        { get => depth; set => depth = value; }
        /// <summary>
        /// 割缝,如"0.5"、"0.5mm"
		/// </summary>
        [XmlElement]
        public string CutWidth
        { get => cutWidth; set => cutWidth = value; }
        /// <summary>
        /// 补偿方向-1输入
        /// </summary>
        [XmlElement]
        public string RK
        { get => rK; set => rK = value; }
        /// <summary>
        /// 是否禁用, true/false
        /// </summary>
        [XmlElement]
        public string Disabled
        { get => disabled; set => disabled = value; }
        /// <summary>
        /// 是否锁定, true/false
        /// </summary>
        [XmlElement]
        public string Locked
        { get => locked; set => locked = value; }

        /// <summary>
        /// Coordinate pairs are kept as unparsed text. Each property becomes its own element named
        /// after it, so X and Xe, for example, are written as separate X and Xe elements rather
        /// than as one point element.
        /// </summary>
        [XmlElement]
        public string X { get => x; set => x = value; }
        [XmlElement]
        public string Y { get => y; set => y = value; }
        [XmlElement]
        public string Xe { get => xe; set => xe = value; }
        [XmlElement]
        public string Ye { get => ye; set => ye = value; }
        [XmlElement]
        public string Xm { get => xm; set => xm = value; }
        [XmlElement]
        public string Ym { get => ym; set => ym = value; }
        [XmlElement]
        public string Xc { get => xc; set => xc = value; }
        [XmlElement]
        public string Yc { get => yc; set => yc = value; }
        /// <summary>
        /// 凸度
        /// </summary>
        [XmlElement]
        public string Bulge
        { get => bulge; set => bulge = value; }
        /// <summary>
        ///顶点, 坐标属性, x,y 顶点的坐标；bulge 与下一个顶点间的凸度

        /// </summary>
        [XmlElement]
        public string Vertex
        { get => vertex; set => vertex = value; }

        /// <summary>
        /// 参数类型

        /// </summary>
        [XmlElement]
        public string ParamType
        { get => paramType; set => paramType = value; }

        /// <summary>
        /// Diameter has no summary. Like every other field it is kept as text, so whatever string
        /// is set is written out unchanged.
        /// </summary>
        [XmlElement]
        public string Diameter
        { get => diameter; set => diameter = value; }

        #endregion
    }
    /// <summary>
    /// Shares the reference, depth, cut and flag fields with XDGraph but describes size through
    /// Length, Width, Diameter, the angles and Sides. It holds vertices as a typed list instead of
    /// one string. The two classes are unrelated types, so copying between them must be done field
    /// by field.
    /// </summary>
    public class Shape
    {
        private string shapeID;
        private string refPlane;
        private string refPoint;
        private string depth;
        private string cutWidth;
        private string rK;
        private string disabled;
        private string locked;
        private string type;
        private string x;
        private string y;
        private string length;
        private string width;
        private string diameter;
        private string startAngle;
        private string angle;
        private string sides;
        /// <summary>
        /// A null list writes no Vertex elements, and an empty list writes none either, so the XML
        /// cannot tell the two apart.
        /// </summary>
        private List<Vertex> vertex;
        /// <summary>
        /// 图形ID
        /// </summary>
        [XmlElement]
        public string ShapeID { get => shapeID; set => shapeID = value; }
        [XmlElement]
        public string RefPlane { get => refPlane; set => refPlane = value; }
        [XmlElement]
        public string RefPoint { get => refPoint; set => refPoint = value; }
        [XmlElement]
        public string Depth { get => depth; set => depth = value; }
        [XmlElement]
        public string CutWidth { get => cutWidth; set => cutWidth = value; }
        [XmlElement]
        public string RK { get => rK; set => rK = value; }
        [XmlElement]
        public string Disabled { get => disabled; set => disabled = value; }
        [XmlElement]
        public string Locked { get => locked; set => locked = value; }
        [XmlElement]
        public string Type { get => type; set => type = value; }
        [XmlElement]
        public string X { get => x; set => x = value; }
        [XmlElement]
        public string Y { get => y; set => y = value; }
        /// <summary>
        /// 长
        /// </summary>
        [XmlElement]
        public string Length { get => length; set => length = value; }
        /// <summary>
        /// 宽
        /// </summary>
        [XmlElement]
        public string Width { get => width; set => width = value; }
        /// <summary>
        /// 直径
        /// </summary>
        [XmlElement]
        public string Diameter { get => diameter; set => diameter = value; }
        /// <summary>
        /// 起始角
        /// </summary>
        [XmlElement]
        public string StartAngle { get => startAngle; set => startAngle = value; }
        /// <summary>
        /// Angle and Sides are text like the rest, so no range or integer check happens here. A
        /// non-numeric Sides is serialized exactly as given.
        /// </summary>
        [XmlElement]
        public string Angle { get => angle; set => angle = value; }
        [XmlElement]
        public string Sides { get => sides; set => sides = value; }
        /// <summary>
        /// Because XmlElement is on a list, each item is written as a repeated Vertex element
        /// directly under Shape, with no wrapping collection element.
        /// </summary>
        [XmlElement]
        public List<Vertex> Vertex { get => vertex; set => vertex = value; }
    }
}
