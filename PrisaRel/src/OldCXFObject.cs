using System;
using System.Drawing;
using System.Collections.Generic;

namespace PrisaRel
{
    /// <summary>
    /// 枚举  数据来源
    /// </summary> 
    public enum Old_DataSours_TP
    {
        CXF旧文件,
        三维家文件,
        自动识别户型
    };

    /// <summary>
    /// Container for one older floor-plan file; the constructor creates every list, so none is null
    /// after construction.
    /// </summary>
    public class OldObject
    {

        /// <summary>
        /// Source of the data; defaults to the first enum member but the constructor always
        /// overwrites it.
        /// </summary>
        public Old_DataSours_TP optTP = Old_DataSours_TP.CXF旧文件;

        public string Version = "";

        public OldObject(Old_DataSours_TP tp)
        {
            optTP = tp;
            Walls = new List<OldWallDT>();
            Doors = new List<OldDoorDT>();
            Windows = new List<OldWindowDT>();
            Balconys = new List<OldBalconyDT>();
            Models = new List<OldModelDT>();
            ComposeGroups = new List<OldComposeGroupDT>();
            SuspendedCeiling = new List<OldSuspendedCeilingDT>();
            OtherClassType = new List<OtherClass>();
        }

        /// <summary>
        /// 墙
        /// </summary>
        public List<OldWallDT> Walls { get; set; }
        /// <summary>
        /// 门
        /// </summary>
        public List<OldDoorDT> Doors { get; set; }
        /// <summary>
        /// 窗户
        /// </summary>
        public List<OldWindowDT> Windows { get; set; }
        /// <summary>
        /// 阳台
        /// </summary>
        public List<OldBalconyDT> Balconys { get; set; }
        /// <summary>
        /// 模型
        /// </summary>
        public List<OldModelDT> Models { get; set; }
        /// <summary>
        /// 集成吊顶
        /// </summary>
        public List<OldSuspendedCeilingDT> SuspendedCeiling { get; set; }
        /// <summary>
        /// 装配
        /// </summary>
        public List<OldComposeGroupDT> ComposeGroups { get; set; }

        /// <summary>
        /// Holds entries whose class name has no typed list, keeping their raw XML in InnetXML.
        /// </summary>
        public List<OtherClass> OtherClassType { get; set; }

    }

    public class OtherClass
    {
        public string ClassName { get; set; }
        public string InnetXML { get; set; }
    }

    /// <summary>
    /// 墙的类型
    /// </summary>
    public enum WallType
    {
        /// <summary>
        /// 普通墙
        /// </summary>
        Normal_Wall = 1,
        /// <summary>
        /// 弧墙
        /// </summary>
        Arc_Wall = 2,
        /// <summary>
        /// 独立墙(承重墙)
        /// </summary>
        Alone_Wall = 3,
        /// <summary>
        /// 虚拟墙
        /// </summary>
        Virtual_Wall = 4
    }

    /// <summary>
    /// Wall segment from StartPT to EndtPT; units follow the source file.
    /// </summary>
    public class OldWallDT
    {
        public string ClassName { get; set; }
        /// <summary>
        ///墙起点
        /// </summary>
        public PointF StartPT { get; set; }
        /// <summary>
        ///墙终点
        /// </summary>
        public PointF EndtPT { get; set; }
        /// <summary>
        ///墙宽度
        /// </summary>
        public float WallWidth { get; set; }

        public float WallHeight { get; set; }
    }

    public class OldDoorDT
    {
        public string ClassName { get; set; }
        /// <summary>
        /// 门名称
        /// </summary>
        public string DoorName { get; set; }
        /// <summary>
        /// 门中心点
        /// </summary>
        public PointF CenterPT { get; set; }
        /// <summary>
        /// 门Z值
        /// </summary>
        public float CenterZ { get; set; }
        /// <summary>
        /// 门宽度
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 门高度
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// 门长度 门套
        /// </summary>
        public float Length { get; set; }
        /// <summary>
        /// 文件角度
        /// </summary>
        public float Angle { get; set; }
        /// <summary>
        /// wdoorid
        /// </summary>
        public long wdoorid { get; set; }

        /// <summary>
        /// 框体是否有(1 表示有 0表示没有)
        /// </summary>
        public int Frame_Has { get; set; }
        /// <summary>
        /// 框体宽度
        /// </summary>
        public float Frame_width { get; set; }
        /// <summary>
        /// 框体高度
        /// </summary>
        public float Frame_Height { get; set; }
    }

    public class OldWindowDT
    {
        public string ClassName { get; set; }
        /// <summary>
        /// 窗户名称
        /// </summary>
        public string WindowName { get; set; }
        /// <summary>
        /// 窗户中心点
        /// </summary>
        public PointF CenterPT { get; set; }
        /// <summary>
        /// 窗户Z值(通常为离地面的高度)
        /// </summary>
        public float CenterZ { get; set; }
        /// <summary>
        /// 窗户宽度
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 窗户高度
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// 窗户长度
        /// </summary>
        public float Length { get; set; }
        /// <summary>
        /// 文件角度
        /// </summary>
        public float Angle { get; set; }
        /// <summary>
        /// 框体是否有(1 表示有 0表示没有)
        /// </summary>
        public int Frame_Has { get; set; }
        /// <summary>
        /// 框体宽度
        /// </summary>
        public float Frame_width { get; set; }
        /// <summary>
        /// 框体高度
        /// </summary>
        public float Frame_Height { get; set; }
    }

    public class OldBalconyDT
    {
        public string ClassName { get; set; }
        /// <summary>
        /// 阳台名称
        /// </summary>
        public string BalconyName { get; set; }
        /// <summary>
        /// 阳台中心点
        /// </summary>
        public PointF CenterPT { get; set; }
        /// <summary>
        /// 阳台Z值
        /// </summary>
        public float CenterZ { get; set; }
        /// <summary>
        /// 阳台宽度
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 阳台高度
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// 阳台长度
        /// </summary>
        public float Length { get; set; }
        /// <summary>
        /// 阳台角度
        /// </summary>
        public float Angle { get; set; }
    }

    public class OldModelDT
    {
        /// <summary>
        /// 模型中心点
        /// </summary>
        public PointF CenterPT { get; set; }
        /// <summary>
        /// 模型Z值
        /// </summary>
        public float CenterZ { get; set; }
        /// <summary>
        /// 模型宽度
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 模型高度
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// 模型长度
        /// </summary>
        public float Length { get; set; }
        /// <summary>
        /// 模型角度
        /// </summary>
        public float Angle { get; set; }
        /// <summary>
        /// Stored as an int flag, not a bool.
        /// </summary>
        public int flip { get; set; }
        /// <summary>
        /// 作为装配用到
        /// </summary>
        public string Info { get; set; }
    }

    /// <summary>
    /// Ceiling outline given as a point list; Height is separate from CenterZ.
    /// </summary>
    public class OldSuspendedCeilingDT
    {
        public string ClassName { get; set; }
        
        /// <summary>
        /// Z值(高度)
        /// </summary>
        public float CenterZ { get; set; }
        /// <summary>
        /// 数据集合
        /// </summary>
        public List<PointF> PointArrea { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// 扣除方式 效果图查看
        /// </summary>
        public int Type = 0;

        /// <summary>
        /// 断点
        /// </summary>
        public int IsClose = 1;
        /// <summary>
        /// 是否弧形线
        /// </summary>
        public bool IsArc = false;
        /// <summary>
        /// 半径
        /// </summary>
        public float R = 0;

        /// <summary>
        /// 截面
        /// </summary>
        public string Sect { get; set; }

        /// <summary>
        /// 截面宽度
        /// </summary>
        public float SectWidth { get; set; }
        /// <summary>
        /// 截面高度
        /// </summary>
        public float SectHeight { get; set; }
    }

    public class OldComposeGroupDT
    {
        /// <summary>
        /// 装配中心点
        /// </summary>
        public PointF CenterPT { get; set; }
        /// <summary>
        /// 装配宽度
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 装配长度
        /// </summary>
        public float Length { get; set; }
        /// <summary>
        /// 装配角度
        /// </summary>
        public float Angle { get; set; }

        /// <summary>
        /// 特殊属性
        /// </summary>
        public string OtherData { get; set; }
    }
}
