using System;
using System.Drawing;

namespace ScenseBase
{
    /// <summary>
    /// 带高度和弧信息的点
    /// N_Type 为 InCricle/OutCricle 时, 圆心、切点、起止角由 CalToolArc 算出写入
    /// </summary>
    public class PointH
    {
        /// <summary>
        /// Only X and Y take part in equality and hashing; Z and the arc fields are carried along
        /// but never compared.
        /// </summary>
        public float X;
        public float Y;
        public float Z;
        public PointHType N_Type = PointHType.Line;
        public float N_Radius;
        public PointF N_RCenterPT;
        public PointF N_CutStartPT;
        public PointF N_CutEndPT;
        public float N_StartAng;
        public float N_EndAng;

        public PointH()
        {
        }
        public PointH(float x, float y)
        {
            X = x;
            Y = y;
        }
        public PointH(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public PointH(float x, float y, PointHType type)
        {
            X = x;
            Y = y;
            N_Type = type;
        }
        public PointH(PointF pt)
        {
            X = pt.X;
            Y = pt.Y;
        }

        public PointH Clone()
        {
            // Every field is a value type, PointF included, so the copy shares nothing with the
            // source.
            return (PointH)MemberwiseClone();
        }
        public PointF ToPointF()
        {
            return new PointF(X, Y);
        }
        /// <summary>
        /// Both conversions keep only X and Y; converting back gives Z 0 and type Line.
        /// </summary>
        public static implicit operator PointF(PointH pt)
        {
            return new PointF(pt.X, pt.Y);
        }
        public static implicit operator PointH(PointF pt)
        {
            return new PointH(pt.X, pt.Y);
        }
        /// <summary>
        /// 平面坐标相同即相等
        /// </summary>
        public static bool operator ==(PointH a, PointH b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }
            // Floats are compared exactly, so points that differ only by rounding are unequal.
            return a.X == b.X && a.Y == b.Y;
        }
        public static bool operator !=(PointH a, PointH b)
        {
            return !(a == b);
        }
        public override bool Equals(object obj)
        {
            return obj is PointH && this == (PointH)obj;
        }
        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode();
        }
        public static PointH operator -(PointH a, PointH b)
        {
            // Z is subtracted too, but the result is a Line point without arc data.
            return new PointH(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
        public static PointH Add(PointH a, PointH b)
        {
            return new PointH(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }
    }
}
