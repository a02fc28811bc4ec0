/*
 * Pairs a DataModel.CutModel.Panel with the vertex list of its shape and with layout values: the
 * top-left position, the X and Y bounds, the panel shape, and flags for the left and top edges.
 * Every member is a plain property. Nothing here computes the bounds from Points or moves the
 * panel, so callers must set these values and keep them in step.
 */
using System.Collections.Generic;
using DataModel.CutModel;

namespace DorriVel.Model
{
    /// <summary>
    /// Shape信息
    /// </summary>
    public class PanelPointModel
    {
        /// <summary>
        /// The fully qualified name avoids a clash with DorriVel.Model.Panel, which is in this
        /// namespace.
        /// </summary>
        private DataModel.CutModel.Panel _Panel;
        /// <summary>
        /// Board
        /// </summary>
        public DataModel.CutModel.Panel Panel
        {
            get { return _Panel; }
            set { _Panel = value; }
        }
        private List<Position> _Points;
        /// <summary>
        /// Shape的顶点
        /// </summary>
        public List<Position> Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        /// <summary>
        /// Starts false; only the IsDealWidth property reads or writes it.
        /// </summary>
        private bool _isDeal = false;

        public bool IsDealWidth
        {
            get { return _isDeal; }
            set { _isDeal = value; }
        }

        /// <summary>
        /// 板件形状
        /// </summary>
        public PanelShape PanelShape
        {
            set;
            get;
        }

        /// <summary>
        /// Setting LeftExist or TopExist only stores the flag; any size reduction is left to the
        /// code that reads it.
        /// </summary>
        private bool _leftExist;
        /// <summary>
        /// 左边存在需要去掉25MM
        /// </summary>
        public bool LeftExist
        {
            get { return _leftExist; }
            set
            {
                _leftExist = value;
            }
        }

        private bool _topExist;
        /// <summary>
        /// 上边存在需要去掉20mm
        /// </summary>
        /// 
        public bool TopExist
        {
            get { return _topExist; }
            set
            {
                _topExist = value;
            }
        }


        /// <summary>
        /// LeftTopX and LeftTopY are independent of Points, so changing them does not shift the
        /// vertices.
        /// </summary>
        private double _LeftTopX;
        /// <summary>
        /// 板件的X坐标
        /// </summary>
        public double LeftTopX
        {
            get { return _LeftTopX; }
            set { _LeftTopX = value; }
        }
        private double _LeftTopY;
        /// <summary>
        /// 板件的Y坐标
        /// </summary>
        public double LeftTopY
        {
            get { return _LeftTopY; }
            set { _LeftTopY = value; }
        }
        /// <summary>
        /// XMin, XMax, YMin and YMax are stored separately and are not checked against each other,
        /// so XMin can exceed XMax if it is set that way.
        /// </summary>
        private double _XMin;
        /// <summary>
        /// X最小值
        /// </summary>
        public double XMin
        {
            get { return _XMin; }
            set { _XMin = value; }
        }
        private double _XMax;
        /// <summary>
        /// X最大值
        /// </summary>
        public double XMax
        {
            get { return _XMax; }
            set { _XMax = value; }
        }
        private double _YMin;
        /// <summary>
        /// Y最小值
        /// </summary>
        public double YMin
        {
            get { return _YMin; }
            set { _YMin = value; }
        }
        private double _YMax;
        /// <summary>
        /// Y最大值
        /// </summary>
        public double YMax
        {
            get { return _YMax; }
            set { _YMax = value; }
        }

    }
}
