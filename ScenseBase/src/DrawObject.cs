/*
 * Base class for objects drawn in a scene. It holds a name, ID, type, selection state, visibility
 * and lock flags, and its virtual methods are mostly empty defaults for subclasses to override.
 * The constructor and draw take their Graphics from the owning Scene. clone builds a new object
 * and calls CopyBase to pass the shared fields into it. SavetBaseXml and LoadBaseXml write and
 * read the id, name, class and Visible attributes, and carry over any "extra" child element
 * unchanged.
 */
using System;
using System.Xml;
using System.Drawing;

namespace ScenseBase
{
    // 绘制对象基类
    public class DrawObject : IObjectInterface
    {
        /// <summary>
        /// These back isShow_2D and isMove and start as true; both are copied by CopyBase but are
        /// not written to XML.
        /// </summary>
        private bool m_bShow = true;
        private bool m_bMove = true;
        /// <summary>
        /// Set by CopyBase to the object a copy was made from; it stays null for objects that were
        /// not produced that way.
        /// </summary>
        protected DrawObject m_CloneFatherObject = null;
        protected Graphics m_g = null;
        protected string m_name = "未知物体";
        protected Scene m_scene = null;
        protected Object_Type m_objtype = Object_Type.OBJ_UNKNOW;
        /// <summary>
        /// Stays -1 until setObjID or LoadBaseXml assigns a value.
        /// </summary>
        protected long m_nObjectID = -1;
        public string N_Cx2dName = "";
        protected Object_STATE m_State = Object_STATE.OBJ_UNSELECTED;
        protected Color m_selectcolor = Color.Blue;
        protected string m_className = "未知物体";
        /// <summary>
        /// The "extra" child element found by LoadBaseXml, kept so SavetBaseXml can write it back
        /// out; null when no such element was read.
        /// </summary>
        private XmlElement m_extra = null;
        /// <summary>
        /// Written as the Visible attribute and kept apart from m_bShow; 1 by default.
        /// </summary>
        protected int n_visible = 1;
        /// <summary>
        /// Holds 1 when locked and 0 when unlocked, read and written only through SetLock and
        /// GetIsLock.
        /// </summary>
        private int n_islock_2d = 0;

        /// <summary>
        /// sc must not be null, because the constructor reads its Graphics straight away.
        /// </summary>
        public DrawObject(Scene sc, string name)
        {
            m_scene = sc;
            m_name = name;
            setGraphics(sc.getGraphics());
        }

        public DrawObject CloneFatherObject
        {
            get { return m_CloneFatherObject; }
            set { m_CloneFatherObject = value; }
        }

        public virtual void mirror()
        {
        }

        public virtual void DrawHouseImage(Graphics graph)
        {
        }

        public virtual void New_DrawSmallMap(Graphics smallgrap, PointH center)
        {
        }

        public virtual void mirror(PointH center, Mirror_Type mirrortype = Mirror_Type.Mirror_X)
        {
        }

        public virtual void ActCommand(string strcommand)
        {
        }

        // 复制基本属性
        public void CopyBase(DrawObject one)
        {
            // Copies from this object into one. m_className, m_extra and n_visible are not copied,
            // so the target keeps its own values for them.
            one.m_g = m_g;
            one.m_name = m_name;
            one.m_nObjectID = m_nObjectID;
            one.m_objtype = m_objtype;
            one.m_scene = m_scene;
            one.m_selectcolor = m_selectcolor;
            one.m_State = m_State;
            one.CloneFatherObject = this;
            one.isMove = isMove;
            one.isShow_2D = isShow_2D;
            one.N_Cx2dName = N_Cx2dName;
            one.n_islock_2d = n_islock_2d;
        }

        public virtual RectangleF getRect()
        {
            return new RectangleF();
        }

        // 保存基本属性
        public void SavetBaseXml(XmlElement xmlbase)
        {
            xmlbase.SetAttribute("id", m_nObjectID.ToString());
            xmlbase.SetAttribute("name", m_name);
            xmlbase.SetAttribute("class", m_className);
            xmlbase.SetAttribute("Visible", n_visible.ToString());
            if (!string.IsNullOrEmpty(N_Cx2dName))
            {
                // The attribute is left out when N_Cx2dName is null or empty.
                xmlbase.SetAttribute("Cx2dName", N_Cx2dName);
            }
            if (m_extra != null)
            {
                // ImportNode makes a deep copy owned by the output document; appending a node that
                // belongs to another XmlDocument would throw.
                xmlbase.AppendChild(xmlbase.OwnerDocument.ImportNode(m_extra, true));
            }
        }

        // 读取基本属性
        public void LoadBaseXml(XmlElement xmlbase)
        {
            string strID = xmlbase.GetAttribute("id");
            // GetAttribute returns "" when id is missing, and long.Parse then throws a
            // FormatException.
            m_nObjectID = long.Parse(strID);
            m_name = xmlbase.GetAttribute("name");
            m_className = xmlbase.GetAttribute("class");
            // The class name is lowercased here in the same way as the ClassName setter, so "ABC"
            // is stored as "abc".
            m_className = m_className.ToLower();
            string strVisible = xmlbase.GetAttribute("Visible");
            // A missing Visible attribute reads as "", which leaves n_visible at its current value
            // (1 by default).
            if (strVisible != "")
            {
                n_visible = Convert.ToInt32(strVisible);
            }
            // SelectSingleNode returns the first child element named extra, or null when there is
            // none.
            m_extra = (XmlElement)xmlbase.SelectSingleNode("extra");
        }

        public virtual DrawObject clone()
        {
            // The base version always produces a plain DrawObject, so subclasses must override
            // clone to keep their own type.
            DrawObject one = new DrawObject(m_scene, m_name);
            CopyBase(one);
            return one;
        }

        public virtual DrawObject instance(Scene sc, string name)
        {
            DrawObject one = new DrawObject(sc, name);
            return one;
        }

        public virtual void draw()
        {
            // The Graphics is fetched again on every draw, so m_g follows any change the scene
            // makes to it.
            m_g = m_scene.getGraphics();
        }

        public virtual void ChangeStyle(HouseStyle hStyle)
        {
        }

        public virtual bool loadfromxml(string strxml)
        {
            return true;
        }

        public virtual bool loadfromxml(XmlNode Module)
        {
            return true;
        }

        public virtual XmlNode savetoxml(XmlDocument outdoc)
        {
            return null;
        }

        public virtual string getxml()
        {
            return "";
        }

        public virtual Hitinfo isHit(PointH p, float w, bool bAddSelect)
        {
            Hitinfo info = new Hitinfo();
            return info;
        }

        public virtual void onProperty()
        {
        }

        public virtual bool onhitrect(RectangleF selectrec)
        {
            return true;
        }

        public virtual float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
        {
            // A result of -1 together with a default point means the base class found no nearest
            // point.
            float fDistance = -1;
            nearPoint = new PointH();
            return fDistance;
        }

        public void setGraphics(Graphics g)
        {
            m_g = g;
        }

        public void setname(string name)
        {
            m_name = name;
        }

        public string getname()
        {
            return m_name;
        }

        public void settype(Object_Type obtype)
        {
            m_objtype = obtype;
        }

        public Object_Type gettype()
        {
            return m_objtype;
        }

        public void setObjID(long ID)
        {
            m_nObjectID = ID;
            // The ID is appended to the current name. For example, "obj" with ID 12 becomes
            // "obj12", and a later call with 3 gives "obj123".
            setname(getname() + m_nObjectID.ToString());
        }

        public void Selected()
        {
            m_State = Object_STATE.OBJ_SELECTED;
        }

        public virtual void unSelected()
        {
            m_State = Object_STATE.OBJ_UNSELECTED;
        }

        public bool isSelected()
        {
            return m_State == Object_STATE.OBJ_SELECTED;
        }

        public long getObjectID()
        {
            return m_nObjectID;
        }

        public virtual void Move(PointH p)
        {
        }

        public virtual void rotate(PointH center, float angle)
        {
        }

        public virtual void Move(PointH center, PointH p)
        {
        }

        public virtual void rotate(float angle)
        {
        }

        public virtual void scale(float scale)
        {
        }

        public virtual void scale(PointH center, float scale)
        {
        }

        public virtual void scale(float scalex, float scaley)
        {
        }

        public virtual void YYF_MoveAll(PointH startPT, PointH endPT)
        {
        }

        public virtual void scale(PointH center, float scalex, float scaley)
        {
        }

        public string ClassName
        {
            get { return m_className; }
            set
            {
                m_className = value;
                m_className = m_className.ToLower();
            }
        }

        public bool isMove
        {
            get { return m_bMove; }
            set { m_bMove = value; }
        }

        public bool isShow_2D
        {
            get { return m_bShow; }
            set { m_bShow = value; }
        }

        public void SetLock(bool islock)
        {
            // GetIsLock only checks for 1, so the lock state must be set through this method.
            n_islock_2d = islock ? 1 : 0;
        }

        public bool GetIsLock()
        {
            return n_islock_2d == 1;
        }

        public virtual void Delete()
        {
        }
    }
}
