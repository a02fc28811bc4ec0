/*
 * Holds the contents of one floor plan in the ordered list m_objs, where list position is both
 * paint order and layer order. Rooms sit in a separate list, m_rooms, and there are two selection
 * lists. addObject and addObjectBack give each object a new scene ID and insert it by its
 * ObjType_Sort rank. loadfromxml instead appends objects in file order through LoadAddObjec and
 * runs "init" on everything at the end. Move, rotate and scale act on every object or only on the
 * selection, depending on the scene-wide OpState. Hit tests walk the list from the end so the top
 * object wins, and they fill the selection, whose bounding rect and center drive later drag moves.
 * The snapping helpers gather wall or room points, pick a target and publish guide-line
 * coordinates through the scene's XLine and YLine.
 */
using PrisaRel;
using BridaTro;
using BrileZo;
using ElteRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using VelviTro;
using DormeRel;


namespace ScenseBase
{
    /// <summary>
    /// Derives from DrawObject so the scene can draw, hit-test and save a house like any other
    /// object; most overrides simply forward the call to the child objects in m_objs.
    /// </summary>
    public class House : DrawObject
    {
        /// <summary>
        /// Index 0 is painted first and so sits at the bottom. inDraw walks upward, the hit tests
        /// walk downward, and getObjList(string) reverses the list so callers receive the topmost
        /// object first.
        /// </summary>
        private List<DrawObject> m_objs = new List<DrawObject>();			//房子里的组成东西加进来
        /// <summary>
        /// Filled by addSelectObj and addSelectObjNoRect and emptied by cancelSelect. In the
        /// OBJ_EIDT_HOUSEROOM state, Move, rotate and scale change only these objects.
        /// </summary>
        private List<DrawObject> m_Selectedobjs = new List<DrawObject>();	//选中的物件
        /// <summary>
        /// Filled only by the room-select branch of onhitrect. For a hit ground it also holds every
        /// wall of that ground's room, and each entry is added at most once.
        /// </summary>
        public List<DrawObject> m_SelectedRooms = new List<DrawObject>();	//选中的房间
        /// <summary>
        /// Never drawn or hit-tested directly. GetRoomList and the VALLELIA_ helpers cast every
        /// entry to Room, so only Room instances can be stored here without those casts failing.
        /// </summary>
        private List<DrawObject> m_rooms = new List<DrawObject>();			//房子里的组成东西加进来房间信息单独列出来，便于计算
        protected DrawObject m_curObject = null;								//当前的被选中的物体
        private DrawObject m_curRoom = null;								//当前被选中的房间
        /// <summary>
        /// The 3000 default is replaced in the constructor by the scene's floor height and again by
        /// the "height" attribute in loadfromxml. Y_ReSetAllWallHeight pushes this value to every
        /// visible wall.
        /// </summary>
        private float m_floorheigth = 3000;								//当前楼层高度
        /// <summary>
        /// Bounding box of all walls, rebuilt by CalAllWallRect after adds, moves, mirrors and
        /// rotations by position. If the house has no walls, the previous value is kept.
        /// </summary>
        public RectangleF m_allwallRect;	//墙边框

        /// <summary>
        /// Running combination of the rects of the selected objects. cancelSelect resets it to an
        /// empty rectangle.
        /// </summary>
        private RectangleF m_selectRect;	//选中区域的边框
        /// <summary>
        /// Scratch result of getRect. It is returned unchanged when the house has no objects.
        /// </summary>
        private RectangleF m_rect;
        //临时位置
        private PointH m_selectcenter = null;
        /// <summary>
        /// Stored and saved as the "elev" attribute.
        /// </summary>
        private float m_elev = 0;


        //扩充使用，把2个不同界面软件联通
        public string N_HouseGUID = "";

        //保留参数用
        public string Y_OtherData = "";
        /// <summary>
        /// Marks the object as a house and copies the scene's current floor height. No objects or
        /// rooms exist until something is added or loaded.
        /// </summary>
        public House(Scene sc, string name) : base(sc, name)
        {
            ClassName = "House";
            settype(Object_Type.OBJ_HOUSE);
            m_floorheigth = m_scene.getfloorheigth();
        }

        /// <summary>
        /// Factory used through the operator mechanism: it builds an empty house bound to the given
        /// scene.
        /// </summary>
        public override DrawObject instance(Scene sc, string name)
        {
            DrawObject newobj = new House(sc, name);

            return newobj;
        }
        public override void onProperty()
        {
        }

        /// <summary>
        /// Paints onto the window's own Graphics and disposes it afterwards, whereas draw uses the
        /// scene's Graphics and leaves it open.
        /// </summary>
        public void DrawWin()
        {
            m_g = this.m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }

		//只是添加数据，不用初始化 用于批量添加，后面可以统一调用Act初始化一下，减少计算
		public long LoadAddObjec(DrawObject obj)
		{
			// Bulk-load path: the object is appended to the end with the ID it already carries.
			// There is no new ID and no layer sorting, so the file order becomes the layer order.
			// Returns -1 for null.
			long res = -1;
			if (obj == null)
				return res;
			m_objs.Add(obj);
            // The wall box is rebuilt on every append, so loading n objects scans all the walls n
            // times.
            CalAllWallRect();  //计算外框墙体，用于画3D效果图 
			res = obj.getObjectID();
			return res;
		}

		/// <summary>
		/// An object already in the list keeps its ID and position and its current ID is returned.
		/// Only a new object gets a fresh scene ID and a rank-ordered insert. Returns -1 for null.
		/// </summary>
		public long addObject (DrawObject obj)
		{
			if (obj == null)
				return -1;
			if (!m_objs.Contains(obj))
			{
				long tempid = m_scene.getNewID();
				obj.setObjID(tempid);
                Add_OrderbyObj(obj);
			}
			return obj.getObjectID();
		}
        /// <summary>
        /// Forwards to the scene's counter, so every house in the scene shares it. loadfromxml
        /// raises it to the largest ID it reads.
        /// </summary>
        public long m_nAddObject {
            get { return m_scene.m_nAddObject; }
            set { m_scene.m_nAddObject = value; }
        }
        //获取指定类型物件的最后位置
        public int getlastGroundIndex(string classname)
        {
            // Scans from the top, so the result is the highest index whose ClassName matches
            // exactly. Returns -1 when there is no such object.
            for (int index = m_objs.Count - 1; index >= 0; index--)
            {
                var item = m_objs[index];
                if (item.ClassName == classname)
                {
                    return index;
                }
            }
            return -1;
        }
		//按层次添加物件并重算墙体外框
		public void  addObjectBack(DrawObject obj)
		{
			// Unlike addObject, there is no membership check here. Each call assigns a new scene
			// ID and inserts the object by rank, then rebuilds the wall box.
			if (obj == null)
				return;
			long tempid = m_scene.getNewID();
			obj.setObjID(tempid);
            Add_OrderbyObj(obj);
            CalAllWallRect();  //计算外框墙体，用于画3D效果图

		}

        //地面几家放到最下面，墙，其余物件放最上面
        private void Add_OrderbyObj(DrawObject obj)
        {
            try
            {
                // The insert index comes from the ObjType_Sort ranks. If a class name is not a
                // member of that enum, Enum.Parse throws, the catch shows a message box and the
                // object is not added.
                int for_index = N_GetCengJi(obj.ClassName);
                m_objs.Insert(for_index, obj);
            }
            catch (Exception)
            {
                MessageBox.Show("添加层次遇到问题");
            }

        }
        /// <summary>
        /// Counts the objects whose rank is less than or equal to the new object's rank and uses
        /// that count as the insert index. If the list is already sorted by rank, the new object
        /// lands after its equals and below every higher rank. For example, with ranks [1,1,3], a
        /// new rank-1 object counts 2 and goes in at index 2, ahead of the rank-3 object.
        /// Enum.Parse is case-sensitive and throws for any name, new or existing, that is not in
        /// ObjType_Sort.
        /// </summary>
        public int N_GetCengJi(string classname)
        {
            int for_index;
            int type1 = (int)Enum.Parse(typeof(ObjType_Sort), classname);
            for_index = 0;
            foreach (var item in m_objs)
            {
                int type2 = (int)Enum.Parse(typeof(ObjType_Sort), item.ClassName);
                if (type2 <= type1)
                {
                    for_index++;
                }
            }
            return for_index;
        }
		/// <summary>
		/// Binds m_g to the scene's Graphics before painting. The Graphics is not disposed here.
		/// </summary>
		public override void draw ()
		{
			m_g = m_scene.getGraphics();
			inDraw();
		}

        private void inDraw()
        {
            // Ascending order, so later objects are painted over earlier ones. Objects hidden
            // through isShow_2D are skipped, and the scene's check boxes can also suppress text
            // lines, furniture and ground.
            for (int i = 0; i < m_objs.Count(); i++)
            {
                if (!m_objs[i].isShow_2D)
                    continue;
                DrawObject obj = m_objs[i];
                if (!m_scene.checkBoxTextLine)
                {
                    //文本文件不显示 则跳过
                    if (obj.gettype() == Object_Type.OBJ_TEXTLINE)
                        continue;
                }
                //家具
                if (!m_scene.checkBoxFruniture)
                {
                    //家具不显示 则跳过
                    if (obj.gettype() == Object_Type.OBJ_FURNITURE)
                        continue;
                }
                //地面
                if (!m_scene.isShowGround)
                {
                    if (obj.gettype() == Object_Type.OBJ_GROUND)
                        continue;
                }

                obj.draw();
            }
            if (isSelected())
            {
                Pen p = new Pen(m_selectcolor, 1);
            }
        }

        /// <summary>
        /// Each child draws its small-map form around the same caller-supplied center. The
        /// CalAllWallRect call also refreshes m_allwallRect as a side effect.
        /// </summary>
        public override void New_DrawSmallMap(Graphics smallgrap, PointH center)
        {
            RectangleF rect = CalAllWallRect();
            PointH startp = new PointH(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            for (int i = 0; i < m_objs.Count(); i++)
            {
                m_objs[i].New_DrawSmallMap(smallgrap, center);
            }
        }
        /// <summary>
        /// Returns a copy so callers cannot shift the stored drag reference. It is null until
        /// addSelectObj or a room-edit Move has set it; cancelSelect does not reset it.
        /// </summary>
        public PointH SelectCenter
        {
            get
            {
                if (m_selectcenter == null)
                    return null;
                else
                    return m_selectcenter.Clone();
            }


        }
		/// <summary>
		/// In OBJ_HOUSE_ALL every child takes the one-point Move and the wall box is rebuilt. In
		/// OBJ_EIDT_HOUSEROOM only the selection moves, from m_selectcenter to p. In any other
		/// state nothing happens.
		/// </summary>
		public override void Move (PointH p)
		{
			if (this.m_opstate == OP_STATE.OBJ_HOUSE_ALL)
			{
				foreach (var item in m_objs)
				{
					item.Move(p);
				}
                CalAllWallRect();
			}
			else if (this.m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
			{
                // With more than one selected object, the scene's wall snapping (AdsorptionWall)
                // is set to 0 for the duration of the move and then restored, so snapping stays
                // off while a group is dragged. m_selectcenter must already be set or the Clone
                // call fails.
                int isadosorb = 0;
                if (m_Selectedobjs.Count > 1)
                {
                    isadosorb = m_scene.AdsorptionWall;
                    m_scene.AdsorptionWall = 0;
                }
				foreach (var item in m_Selectedobjs)
				{
					item.Move(m_selectcenter.Clone(), p.Clone());  // 由于对象Move中会改变移动起始位置，这里需要clone
				}
                if (m_Selectedobjs.Count > 1)
                {
                    m_scene.AdsorptionWall = isadosorb;
                }
				// Storing p makes the next call relative. For example, with center (100,100), a
				// call with (130,100) moves 30 in X, and a following call with (150,100) moves
				// only 20 more.
				m_selectcenter = p.Clone();

			}
			
		}
		/// <summary>
		/// Two-point form of the move. In OBJ_HOUSE_ALL each child's isMove flag is forced true for
		/// its own Move call and then put back, and the wall box is rebuilt. In room edit only the
		/// selection moves and p itself, not a copy, becomes the new center.
		/// </summary>
		public override void Move (PointH center, PointH p)
		{
			PointH cha = new PointH(p.X - center.X, p.Y - center.Y);

			if (this.m_opstate == OP_STATE.OBJ_HOUSE_ALL)
			{
				foreach (var item in m_objs)
				{
                    bool old = item.isMove;
                    item.isMove = true;
					item.Move(center,p);
                    item.isMove = old;
				}
                CalAllWallRect();
			}
			else if (this.m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
			{
				foreach (var item in m_Selectedobjs)
				{
					item.Move(center, p); 
				}
				m_selectcenter = p;

			}
			
		}
        /// <summary>
        /// Moves every child whatever the OpState, with the same temporary isMove override as the
        /// two-point Move, then rebuilds the wall box.
        /// </summary>
        public override void YYF_MoveAll(PointH startPT, PointH endPT)
        {
            foreach (var item in m_objs)
            {
                bool old = item.isMove;
                item.isMove = true;
                item.Move(startPT, endPT);
                item.isMove = old;
            }
            CalAllWallRect();
        }
		/// <summary>
		/// Dispatches on OpState like Move, but no branch rebuilds m_allwallRect. CalAllWallRect
		/// must be called afterwards if the wall box is needed.
		/// </summary>
		public override void rotate (PointH center, float angle)
		{
			if (this.m_opstate == OP_STATE.OBJ_HOUSE_ALL)
			{
				foreach (var item in m_objs)
				{
					item.rotate(center,angle);
				}
			}
			else if (this.m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
			{
				foreach (var item in m_Selectedobjs)
				{
					item.rotate(center,angle);
				}
			}
			
		}

		/// <summary>
		/// float.Parse throws when "height" or "elev" is missing or not a number, and it uses the
		/// current culture's number format. GetElementsByTagName returns every descendant named
		/// "object", not only direct children.
		/// </summary>
		public override bool loadfromxml (XmlNode Module)
		{
            Y_OtherData = "";
			XmlElement ele = (XmlElement)Module;
			m_floorheigth = float.Parse(ele.GetAttribute("height"));
			m_elev=float.Parse(ele.GetAttribute("elev"));
			LoadBaseXml(ele);
            XMLHelper.New_GetXmlAttract<string>(ele, "N_HouseGUID", ref this.N_HouseGUID);

			XmlNodeList objectlist = ele.GetElementsByTagName("object");
			if (objectlist == null)
				return false;
			for (int i = 0; i < objectlist.Count; i++)
			{
				XmlElement ele1 = (XmlElement)objectlist[i];
				string classname = ele1.GetAttribute("class");
				// A class with no registered operator is not instantiated. Its XML text is kept in
				// Y_OtherData and written back by savetoxml, so unknown content survives a load
				// and save.
				BaseOperate opobj = m_scene.getOperateror(m_scene.getOpClassName(classname));
				if (opobj == null)
				{
					Y_OtherData += ele1.OuterXml;
					continue;
				}
                DrawObject newobj = opobj.instanceobject();
				bool issucc=newobj.loadfromxml(ele1);
				// A failed load is not added, but its ID still takes part in raising m_nAddObject
				// below.
				if (issucc)
					LoadAddObjec(newobj);
                if (m_nAddObject < newobj.getObjectID())
                {
                    m_nAddObject = newobj.getObjectID();
                }
			}
			//逻辑处理开始,房间处理
			//目的是为了方便后续计算
			XmlNodeList roomlist = ele.GetElementsByTagName("room");
			BaseOperate roomop = m_scene.getOperateror("RoomOperater");
			for (int i = 0; i < roomlist.Count; i++)
			{
				XmlElement ele1 = (XmlElement)roomlist[i];
				DrawObject obj1 = roomop.instanceobject();
				obj1.LoadBaseXml(ele1);
				//加到房间列表
				m_rooms.Add(obj1);
				obj1.ActCommand("init");
			}
			//逻辑处理结束
			foreach (var item in m_objs)
			{
				item.ActCommand("init");
			}

			return true;
		}

		/// <summary>
		/// Children are written in list order, and loadfromxml appends them in that same order, so
		/// layer order survives a save and reload. Children whose savetoxml returns null are
		/// omitted.
		/// </summary>
		public override XmlNode savetoxml (XmlDocument outdoc)
		{
			XmlElement ele = (XmlElement)outdoc.CreateNode(XmlNodeType.Element, "house", "");
			ele.SetAttribute("height",m_floorheigth.ToString() );
			ele.SetAttribute("elev",m_elev.ToString() );
            XMLHelper.New_SetAttrucute<string>(ele, "N_HouseGUID", this.N_HouseGUID);
			SavetBaseXml(ele);
			foreach (var item in m_objs)
			{
				XmlNode newsub = item.savetoxml(outdoc);
				if (newsub != null)
				{
					ele.AppendChild(newsub);
				}
			}
			// Appending to InnerXml re-parses all of the element's content together with the raw
			// text of the unknown objects kept from the load.
			ele.InnerXml += Y_OtherData;
			return ele;
		}

		/// <summary>
		/// Applies to every child whatever the OpState. The center is cloned for each child so that
		/// no child's changes reach the point the next child receives.
		/// </summary>
		public override void mirror (PointH center, Mirror_Type mirrortype = Mirror_Type.Mirror_X)
		{
            foreach (var item in m_objs)
            {
                item.mirror(center.Clone(), mirrortype);
            }
            CalAllWallRect();  //计算外框墙体，用于画3D效果图
		}

		/// <summary>
		/// Rotates every child except those of class "floor", ignoring OpState, then rebuilds the
		/// wall box.
		/// </summary>
		public void rotatebypos(PointH centerPos, float angle)
		{
            
			foreach (var item in m_objs)
			{
                if (item.ClassName != "floor")
                {
                    item.rotate(centerPos.Clone(), angle);
                }
			}
            CalAllWallRect();  //计算外框墙体，用于画3D效果图 
		}


		/// <summary>
		/// Same OpState dispatch as the other rotate. The wall box is not rebuilt.
		/// </summary>
		public override void rotate (float angle)
		{
			if (this.m_opstate == OP_STATE.OBJ_HOUSE_ALL)
			{
				foreach (var item in m_objs)
				{
					item.rotate(angle);
				}
			}
			else if (this.m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
			{
				foreach (var item in m_Selectedobjs)
				{
					item.rotate(angle);
				}
			}
			
		}

		/// <summary>
		/// Whole-house or selection-only depending on OpState. The wall box is not rebuilt.
		/// </summary>
		public override void scale(float scale)
		{
			if (this.m_opstate == OP_STATE.OBJ_HOUSE_ALL)
			{
				foreach (var item in m_objs)
				{
					item.scale(scale);
				}
			}
			else if (this.m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
			{
				foreach (var item in m_Selectedobjs)
				{
					item.scale(scale);
				}
			}
		}
		/// <summary>
		/// Scales about the given center, with the same dispatch on OpState.
		/// </summary>
		public override void scale(PointH center,float scale)
		{
			if (this.m_opstate == OP_STATE.OBJ_HOUSE_ALL)
			{
				foreach (var item in m_objs)
				{
					item.scale(center, scale);
				}
			}
			else if (this.m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
			{
				foreach (var item in m_Selectedobjs)
				{
					item.scale(center, scale);
				}
			}


		}
		/// <summary>
		/// Returns the live list, so any insert made through it skips the ID assignment and rank
		/// ordering of addObject.
		/// </summary>
		public List<DrawObject> getObectList()
		{
			return m_objs;
		}
        /// <summary>
        /// Live selection list; changes made through it bypass m_selectRect and m_selectcenter.
        /// </summary>
        public List<DrawObject> getSelectObectList()
        {
            return m_Selectedobjs;
        }
		/// <summary>
		/// Clears the house's own selected flag, then the flag and list of every selected child.
		/// </summary>
		public override void unSelected()
		{
			base.unSelected();
			cancelSelect();
		}

		/// <summary>
		/// Unselects each child before emptying the list, so no child keeps a selected flag.
		/// m_selectcenter is left as it was.
		/// </summary>
		public void cancelSelect()
		{
			foreach (var item in m_Selectedobjs)
			{
				item.unSelected();
			}
			m_Selectedobjs.Clear();
			m_selectRect = new RectangleF();
		}
		//内部已经是否已经选中
		public bool isInSelect(DrawObject inone)
		{
			// Linear search using Equals, so membership follows each object's Equals.
			foreach (var item in m_Selectedobjs)
			{
				if (item.Equals(inone))
				{
					return true;
				}
			}
			return false;
		}
		//添加选中物体不刷新区域信息
		//为房间移动服务
		public void addSelectObjNoRect(DrawObject one)
		{
			// Adds the object without calling Selected() and without updating m_selectRect or
			// m_selectcenter, then redraws, so a later move keeps using the old center.
			if (isInSelect(one)) return;
 			m_Selectedobjs.Add(one);
			draw();
		}

		/// <summary>
		/// The first pick sets the rect; later picks are combined into it with cal.tworectoOne. The
		/// center is always the middle of the result, so a rect at (0,0) of size 100×50 gives a
		/// center of (50,25).
		/// </summary>
		public void addSelectObj(DrawObject one)
		{
			if (isInSelect(one)) return;
			if (m_Selectedobjs.Count == 0)
			{
				m_selectRect = one.getRect();
			}
			else 
			{
				m_selectRect = cal.tworectoOne(m_selectRect, one.getRect());
			}
			m_selectcenter = new PointH(m_selectRect.X + m_selectRect.Width / 2, m_selectRect.Y + m_selectRect.Height / 2);
			one.Selected();
			m_Selectedobjs.Add(one);
		}
		/// <summary>
		/// Linear scan over all objects, hidden ones included. Returns the first match or null.
		/// </summary>
		public DrawObject GetObjectByID(long id)
		{
			DrawObject retobj = null;
			foreach (var item in m_objs)
			{
				if (item.getObjectID() == id)
				{
					return item;
				}
			}
			return retobj;
		}
		/// <summary>
		/// Only removes the object from the list. It stays in any selection list and is not told to
		/// Delete; delSeleted does that separately.
		/// </summary>
		public void delObject(DrawObject obj)
		{
			if (m_objs.Contains(obj))
			{
				m_objs.Remove(obj);
			}
			
		}

        /// <summary>
        /// Hides each selected object that is also in m_objs, comparing by reference.
        /// </summary>
        public void New_HiddenSelectObject()
        {
            foreach (var selectobj in m_Selectedobjs)
            {
                foreach (var item in m_objs)
                {
                    if (selectobj == item)
                    {
                        item.isShow_2D = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only ever sets isShow_2D to true: either for every object, or for objects whose
        /// ClassName matches exactly.
        /// </summary>
        public void New_ShowHouseObject(string objname, bool showALl)
        {
            foreach (var item in m_objs)
            {
                if (showALl)
                {
                    item.isShow_2D = true;
                    continue;
                }
                if (item.ClassName == objname)
                {
                    item.isShow_2D = true;
                }
            }
        }
        /// <summary>
        /// Class names are compared case-insensitively. Matching objects are shown or hidden
        /// according to isShow.
        /// </summary>
        public void New_ShowHiddenHouseObject(string objname, bool isShow)
        {
            foreach (var item in m_objs)
            {
                if (item.ClassName.ToLower() == objname.ToLower())
                {
                    item.isShow_2D = isShow;
                } 
            }
        }
        /// <summary>
        /// Case-insensitive class match. Each matching object's isShow_2D is set to the showALl
        /// flag.
        /// </summary>
        public void New_Lock_HouseObject(string objname, bool showALl)
        {
            foreach (var item in m_objs)
            {
                if (item.ClassName.ToLower() == objname.ToLower())
                {
                    item.isShow_2D = showALl;
                }
            }
        }
        //清除掉所有选中房间
        public void clearSelectRooms()
        {
            // Unselects each recorded room object before emptying the list.
            for (int i = 0; i < m_SelectedRooms.Count; i++)
            {
                m_SelectedRooms[i].unSelected();
            }
            m_SelectedRooms.Clear();
        }
        //点击选择
        public override bool onhitrect(RectangleF selectrec)
        {
            // Always clears the current selection first and always returns true. A rect that hits
            // nothing therefore leaves the house with nothing selected.
            cancelSelect();

            // Room-select mode lasts one call, because the scene flag is reset below. Text lines,
            // walls, doors, windows and balconies are skipped. Visibility is not checked, so
            // hidden objects can also be picked here.
            if (m_scene.m_isRoomSelect)
            {
                //先清除掉房间选择
                clearSelectRooms();
                foreach (var item in m_objs)
                {
                    if (item.ClassName == "textline" || item.ClassName == "wall" || item.ClassName == "door" || item.ClassName == "window" || item.ClassName == "balcony")
                        continue;
                    if (item.onhitrect(selectrec))
                    {
                        m_scene.setcurhouse(this);
                        addSelectObj(item);
                        m_SelectedRooms.Add(item);
                        if (item.gettype() == Object_Type.OBJ_GROUND)
                        {
                            // For a hit ground, the walls of its room are added too. Walls already
                            // in m_SelectedRooms are skipped so none is listed twice.
                            Ground groud = (Ground)item;
                            Room r = groud.GetGroundRoom();
                            //选中墙体
                            foreach (var roomchild_wall in r.getwalls())
                            {
                                if (m_SelectedRooms.Contains(roomchild_wall))
                                    continue;
                                m_SelectedRooms.Add(roomchild_wall);
                                addSelectObj(roomchild_wall);

                            }
                        }
                    }
                }
                m_scene.m_isRoomSelect = false;
            }
            else
            {
                // Normal mode: every visible object whose hit test accepts the rect joins the
                // selection.
                foreach (var item in m_objs)
                {
                    if (!item.isShow_2D)
                        continue;
                    if (item.onhitrect(selectrec))
                    {
                        m_scene.setcurhouse(this);
                        addSelectObj(item);
                    }


                }
            }
            draw();
            return true;
        }

        public void delSeleted()
        {
            // Iterates m_Selectedobjs while delObject edits only m_objs, so the loop is not
            // disturbed by the removals.
            lock (this)
            {
                foreach (var item in m_Selectedobjs)
                {
                    // Objects of class composegroup are skipped here and stay in the house.
                    if (item.ClassName == "composegroup")
                        continue;
                    //如果被删除的是吊顶 则同步删除吊顶上的开洞
                    if (item.ClassName=="suspendedceiling")
                    { 
                        //吊顶的开洞集合
                        List<DrawObject> cik= this.getObjList("ceilinghole");
                        // getObjList returns only visible holes, so a hidden hole that belongs to
                        // a deleted ceiling stays in the house. The holes come from a separate
                        // list, so deleting them does not disturb that loop.
                        foreach (var c in cik)
                        {
                            CeilingHole ch=(CeilingHole)c;
                            if (ch.Y_Suspend_Id == item.getObjectID())
                            {
                                this.delObject(c);
                            }
                        }
                    }

                    delObject(item);
                    item.Delete();
                }
                // After removal the selection is cleared and the house redrawn.
                cancelSelect();
                draw();
            }
            
        }
        /// <summary>
        /// Calls isHit with bAddSelect false, so the selection lists are not changed, although
        /// isHit still makes this the current house when something is hit.
        /// </summary>
        public  Hitinfo isTestHot(PointH p, float w = 10)
        {
            return this.isHit(p, w, false);

        }
        /// <summary>
        /// Only walls are tested, from the top down. Hits are linked through m_next. In room edit
        /// every hit wall is collected; otherwise the first hit is returned. With bAddSelect, the
        /// old selection is cleared and each hit wall is selected.
        /// </summary>
        public Hitinfo isHitWall(PointH p, float w = 10f, bool bAddSelect = true)
        {
            Hitinfo hi = null;
            Hitinfo retifo = hi;
            if (bAddSelect)
                cancelSelect();
            if (m_objs.Count <= 0)
                return hi;
            for (int index = m_objs.Count - 1; index >= 0; index--)
            {
                var item = m_objs[index];
                if (item.ClassName != "wall")
                    continue;
                Hitinfo temphi = item.isHit(p, w, bAddSelect);
                if (temphi != null)
                {
                    if (temphi.m_hitstate != HIT_STATE.OBJ_UNHIT)
                    {
                        m_scene.setcurhouse(this);
                        temphi.m_hithouse = this;
                        if (hi == null)
                            retifo = hi = temphi;
                        else
                        {
                            hi.m_next = temphi;
                            hi = temphi;
                        }
                        if (bAddSelect)
                        {
                            if (item.ClassName == "wall")
                            {
                                addSelectObj(item);
                            }
                        }
                        //编辑房间时继续往下搜索
                        if (m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
                            continue;
                        else
                        {
                            return retifo;
                        }

                    }
                    else
                    {
                    }
                }
            }
            return retifo;
        }
        public List<DrawObject> getSelectRooms()
        {
            return m_SelectedRooms;
        }

        /// <summary>
        /// True as soon as any recorded room object reports a hit object. bAddSelect is passed on
        /// to that object's own hit test.
        /// </summary>
        public bool isInselectRoom(PointH p, float w = 10, bool bAddSelect = true)
        {
            bool result = false;
            for (int i = 0; i < m_SelectedRooms.Count; i++)
            {
                var item = m_SelectedRooms[i];
                Hitinfo hi = item.isHit(p, w, bAddSelect);
                if (hi != null)
                {
                    if (hi.m_hitobject != null)
                    {
                        m_scene.setcurhouse(this);
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Visible objects are tested from the top down. A hit unselects any other current house
        /// and makes this one current and selected.
        /// </summary>
        public override Hitinfo isHit(PointH p, float w = 10f, bool bAddSelect = true)
        {
            Hitinfo hi = null;
            Hitinfo retifo = hi;
            if (p == null)
                return hi;
            if (m_objs.Count <= 0)
                return hi;
            bool result = true;

            for (int index = m_objs.Count - 1; index >= 0; index--)
            {
                if (!m_objs[index].isShow_2D)
                    continue;
                var item = m_objs[index];
                Hitinfo temphi = item.isHit(p, w, bAddSelect);
                if (temphi != null)
                {
                    if (temphi.m_hitstate != HIT_STATE.OBJ_UNHIT)
                    {
                        if (m_scene.getcurhouse() != this)
                        {
                            if (m_scene.getcurhouse() != null)
                                m_scene.getcurhouse().unSelected();
                        }
                        this.Selected();
                        m_scene.setcurhouse(this);
                        temphi.m_hithouse = this;
                        if (hi == null)
                            retifo = hi = temphi;
                        else
                        {
                            hi.m_next = temphi;
                            hi = temphi;
                        }
                        // With bAddSelect, the selection is replaced by the single hit object and
                        // that hit is returned at once, so at most one object becomes selected.
                        if (bAddSelect)
                        {
                            if (result)
                            {
                                cancelSelect();
                            }
                            addSelectObj(item);
                            result = false;
                            return retifo;
                        }
                        //编辑房间时继续往下搜索
                        if (m_opstate == OP_STATE.OBJ_EIDT_HOUSEROOM)
                            continue;
                        else
                        {
                            return retifo;
                        }

                    }
                    else
                    {
                    }
                }
            }
            return retifo;
        }

        //重载图片
        public void N_ReLoadModelImg()
        {
            // Only visible objects are reloaded, because getObjList filters on isShow_2D. Each
            // "model" is cast to Furniture and each "floor" to Ground, and the cast throws if the
            // class behind the name differs.
            List<DrawObject> loadobjs = this.getObjList("model");
            foreach (var item in loadobjs)
            {
                Furniture temobj = (Furniture)item;
                temobj.New_ReLoadImg();
            }
            //重载地面
            List<DrawObject> loadobjs2 = this.getObjList("floor");
            foreach (var item in loadobjs2)
            {
                Ground temobj = (Ground)item;
                temobj.New_ReLoadImg();
            }
        }
        /// <summary>
        /// Only visible models whose pid3D equals the argument are reloaded.
        /// </summary>
        public void N_ReLoadModelImg(string pid3d)
        {
            List<DrawObject> loadobjs = this.getObjList("model");
            foreach (var item in loadobjs)
            {
                Furniture temobj = (Furniture)item;
                if (temobj.getpid3D() == pid3d)
                {
                     temobj.New_ReLoadImg();
                }
            }
        }
        /// <summary>
        /// Checks every object, hidden ones included. Any class name that contains "model" or
        /// "composegroup" as a substring makes the result false.
        /// </summary>
        public bool New_AllowJinXiang()
        {
            bool isok = true;
            List<DrawObject> loadobjs = this.getObectList();
            foreach (var item in loadobjs)
            {
                if (item.ClassName.Contains("model") || item.ClassName.Contains("composegroup"))
                {
                    isok = false;
                }
            }
            return isok;
        }

        //设置房子里面所有墙的高度
        public void Y_ReSetAllWallHeight()
        {
            // Sets every visible wall to the house's floor height. Each room that has a ground
            // then copies the room's own height into that ground's N_Floorheight.
            List<DrawObject> allwall = getObjList("wall");
            foreach (var item in allwall)
            {
                Wall t = (Wall)item;
                t.wallheight = m_floorheigth;
            }
            //刷新地面高度
            List<Room> allRoom = GetRoomList();
            foreach (var item in allRoom)
            {
                if (item.getground() != null)
                {
                    item.getground().N_Floorheight = item.GetRoomHeight();
                }
            }
        }

        /// <summary>
        /// Passes the scene's m_SkbHeight to each visible wall's Cal_Skb.
        /// </summary>
        public void Y_ReSetAllWall_Skb_Height()
        {
            List<DrawObject> allwall = getObjList("wall");
            foreach (var item in allwall)
            {
                Wall t = (Wall)item;
                t.Cal_Skb(m_scene.m_SkbHeight);
            }
        }

        /// <summary>
        /// The listed objects are removed before the scene runs "recal", so the recalculation no
        /// longer sees them. After that the scene is switched to WallOperate, the selection is
        /// cleared and finshEnd is called. A null list does nothing.
        /// </summary>
        public void DisPoseExceptionObject(List<DrawObject> allobject)
        {
            if (allobject == null)
            {
                return;
            }
            foreach (var item in allobject)
            {
                delObject(item);
            }
            m_scene.setcuroperate("WallOperate");
            //重新计算信息
            m_scene.ActCommand("recal");
            cancelSelect();
            m_scene.finshEnd();
        }

        public bool New_TestPointInGround(PointF testPT, ref List<PointH> inPTs)
        {
            // getObjList returns the grounds top-first, so the highest ground containing the point
            // wins. On a hit, inPTs receives a copy of its outline.
            List<DrawObject> allground = getObjList("floor");
            //从上至下查找，优先层次高的
            foreach (var item in allground)
            {
                Ground gp = (Ground)item;

                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(gp.Points);
                if (hit != null)
                {
                    if (hit.IsVisible(testPT))
                    {
                        inPTs = gp.Clone_Points();
                        return true;
                    }
                }
                hit.Dispose();
            }
            return false;
        }
        //平台
        public bool New_TestPointInPlatform(PointF testPT, ref List<PointH> inPTs)
        {
            // Same top-first containment search over visible platforms, returning a copy of the
            // first containing outline.
            List<DrawObject> allground = getObjList("platform");
            //从上至下查找，优先层次高的
            foreach (var item in allground)
            {
                SolbeNex.Platform gp = (SolbeNex.Platform)item;

                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(gp.Points);
                if (hit != null)
                {
                    if (hit.IsVisible(testPT))
                    {
                        inPTs = gp.Clone_Points();
                        return true;
                    }
                }
                hit.Dispose();
            }
            return false;
        }
        /// <summary>
        /// Answers only whether any visible ground contains the point; no outline is returned.
        /// </summary>
        public bool New_TestPointInGround(PointF testPT)
        {
            List<DrawObject> allground = getObjList("floor");
            //从上至下查找，优先层次高的
            foreach (var item in allground)
            {
                Ground gp = (Ground)item;

                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(gp.Points);
                if (hit != null)
                {
                    if (hit.IsVisible(testPT))
                    {
                        return true;
                    }
                }
                hit.Dispose();
            }
            return false;
           
        }
        //测试是否在吊顶内
        public bool New_TestPointIn_Suspendedceiling(PointF testPT,ref List<PointH> inPTs,ref float elev)
        {
            // Besides the outline copy, returns the containing ceiling's Y_elev through elev. Both
            // ref arguments are left untouched when no ceiling contains the point.
            List<DrawObject> allground = getObjList("suspendedceiling");
            //从上至下查找，优先层次高的
            foreach (var item in allground)
            {
                SuspendedCeiling gp = (SuspendedCeiling)item;

                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(gp.Points);
                if (hit != null)
                {
                    if (hit.IsVisible(testPT))
                    {
                        inPTs = gp.Clone_Points();
                        elev = gp.Y_elev;
                        return true;
                    }
                }
                hit.Dispose();
            }
            return false;

        }
        public SuspendedCeiling New_TestPointIn_Suspendedceiling(PointF testPT)
        {
            // Returns the topmost visible suspended ceiling containing the point, or null.
            List<DrawObject> allground = getObjList("suspendedceiling");
            //从上至下查找，优先层次高的
            foreach (var item in allground)
            {
                SuspendedCeiling gp = (SuspendedCeiling)item;

                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(gp.Points);
                if (hit != null)
                {
                    if (hit.IsVisible(testPT))
                    {
                       
                        return gp;
                    }
                }
                hit.Dispose();
            }
            return null;

        }
        //测试是否在吊顶开洞内
        public bool New_TestPointIn_CeilingHole(PointF testPT, ref List<PointH> inPTs, ref float elev)
        {
            // On a hit, the elevation is looked up through the hole's Y_Suspend_Id. If that
            // ceiling is not found, elev keeps the caller's value even though the method returns
            // true.
            List<DrawObject> allground = getObjList("ceilinghole");
            //从上至下查找，优先层次高的
            foreach (var item in allground)
            {
                CeilingHole gp = (CeilingHole)item;

                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(gp.Points);
                if (hit != null)
                {
                    if (hit.IsVisible(testPT))
                    {
                        inPTs = gp.Clone_Points();
                        DrawObject inorder = GetObjectByID(gp.Y_Suspend_Id);
                        if (inorder!=null)
                        {
                            elev = ((SuspendedCeiling)inorder).Y_elev; 
                        }
                       
                        return true;
                    }
                }
                hit.Dispose();
            }
            return false;

        }

        #region 吸附点处理

        public PointH New_CatchWall_AllPoint(List<PointH> otherPTs, PointH needcatchPT, PointH PaiChuPT, double length = 100)
        {
            List<PointH> allPT = this.New_GetAllWall_SidePT();
            if (otherPTs != null)
            {
                foreach (var item in otherPTs)
                {
                    if (!allPT.Contains(item) && item != PaiChuPT)
                    {
                        allPT.Add(item);
                    }
                }
            }
            
            return New_CatchPoint(allPT, needcatchPT, length);
        }
        public List<PointH> New_GetCeilingHole_AllPoint(List<PointH> allPT = null)
        {
            // Starts from a copy of the given list and appends every vertex of each visible
            // ceiling hole. The vertices are added as the holes' own PointH objects, not clones,
            // and duplicates are kept.
            List<PointH> retPT = new List<PointH>();
            if (allPT != null)
            {
                retPT.AddRange(allPT);
            }
            List<DrawObject> ceilinghols = getObjList("ceilinghole");
            foreach (var item in ceilinghols)
            {
                CeilingHole item1 = (CeilingHole)item;
                foreach (var item2 in item1.Points)
                {
                    retPT.Add(item2);
                }
            }
            return retPT;
        }
        public PointH New_CatchWall_SidePoint(List<PointH> otherPTs, PointH needcatchPT, PointH PaiChuPT, double length = 100)
        {
            // Candidate set is wall side points plus any new otherPTs other than PaiChuPT.
            List<PointH> allPT = this.New_GetAllWall_SidePT();
            if (otherPTs != null)
            {
                foreach (var item in otherPTs)
                {
                    if (!allPT.Contains(item) && item != PaiChuPT)
                    {
                        allPT.Add(item);
                    }
                }
            }
            return New_CatchPoint(allPT, needcatchPT, length);

        }

        public PointH New_CatchWall_SidePoint(PointH needcatchPT, List<PointH> PaiChuPT, double length = 100)
        {
            // Removes each excluded point from the side-point candidates. List.Remove drops only
            // the first equal entry.
            List<PointH> allPT = this.New_GetAllWall_SidePT();
            if (PaiChuPT != null)
            {
                foreach (var item in PaiChuPT)
                {
                    allPT.Remove(item);
                }
            }
            return New_CatchPoint(allPT, needcatchPT, length);

        }
        public PointH New_CatchWall_AllPoint(PointH needcatchPT, List<PointH> PaiChuPT, double length = 100)
        {
            // Same as the overload above, but starting from all wall points rather than only side
            // points.
            List<PointH> allPT = this.New_GetAllWall_AllPT();
            if (PaiChuPT != null)
            {
                foreach (var item in PaiChuPT)
                {
                    allPT.Remove(item);
                }
            }
            return New_CatchPoint(allPT, needcatchPT, length);

        }

        public PointH New_CatchWall_SidePoint(PointH needcatchPT, double length = 100)
        {
            List<PointH> allPT = this.New_GetAllWall_SidePT();
            return New_CatchPoint(allPT, needcatchPT, length);
        }

        public PointH New_CatchWall_AllPoint(PointH needcatchPT, double length = 100)
        {
            List<PointH> allPT = this.New_GetAllWall_AllPT();
            return New_CatchPoint(allPT, needcatchPT, length);
        }


        /// <summary>
        /// Both guide values are reset to 0 first, so a miss leaves no guide line showing.
        /// </summary>
        public PointH New_CatchPoint(List<PointH> allPT, PointH needcatchPT, double length = 100)
        {
            m_scene.XLine = 0;
            m_scene.YLine = 0;
            PointH newcenterpoint = null;
           
            float xpx = 0;
            float ypy = 0;
            PointH retPT = needcatchPT.Clone();
            // A candidate closer than length becomes the target, and length shrinks to its
            // distance. Later candidates, and the axis tests below, therefore use the tighter
            // radius, which makes the result depend on the order of the candidates.
            foreach (var item in allPT)
            {
                //先寻找完全吸附的点
                double len = CalTool.GetLineLength(needcatchPT, item);
                if (len < length)
                {
                    newcenterpoint = item.Clone();
                    length = len;
                }
                //再寻找纯横竖线上的点
                if ((item.X - length <= needcatchPT.X) && ((item.X + length) >= needcatchPT.X))
                {
                    xpx = item.X;
                }
                if ((item.Y - length <= needcatchPT.Y) && ((item.Y + length) >= needcatchPT.Y))
                {
                    ypy = item.Y;
                }
            }
            //找到目标点
            if (newcenterpoint != null)
            {
                //画纯直线
                m_scene.XLine = newcenterpoint.X;
                m_scene.YLine = newcenterpoint.Y;
                return newcenterpoint;
            }
            //没有找到目标点
            else
            {
                
                //寻找纯直线
                //同时纯横竖
                if (xpx != 0 && ypy != 0)
                {
                    m_scene.XLine = xpx;
                    m_scene.YLine = ypy;
                    retPT.X = xpx;
                    retPT.Y = ypy;
                    return retPT;
                }
                if (xpx != 0)
                {
                    m_scene.XLine = xpx;
                    retPT.X = xpx;
                    return retPT;
                }
                if (ypy != 0)
                {
                    m_scene.YLine = ypy;
                    retPT.Y = ypy;
                    return retPT;
                }
            }
            // With no snap, the caller's own point is returned, not a copy.
            return needcatchPT;
        }

        //获取所有墙体上的点
        public List<PointH> New_GetAllWall_AllPT()
        {
            // Uses every wall of every type, hidden or not, and keeps one clone of each point,
            // skipping points the list already Contains.
            List<PointH> retallPT = new List<PointH>();
            List<Wall> allwall = getWallList(false);
            foreach (var item in allwall)
            {
                List<PointH> allpts = item.YYF_GetAllPoint();
                foreach (var item1 in allpts)
                {
                    if (!retallPT.Contains(item1))
                    {
                        retallPT.Add(item1.Clone());
                    }
                }
            }
            return retallPT;
        }

        public List<PointH> New_GetAllWall_CenterPT(PointH exPT = null)
        {
            // Clones the wall center points without duplicates, then removes exPT. Remove drops
            // only the first equal entry and does nothing when there is no match.
            List<PointH> retallPT = new List<PointH>();
            List<Wall> allwall = getWallList(false);
            foreach (var item in allwall)
            {
                List<PointH> allpts = item.N_GetWallCenterPT();
                foreach (var item1 in allpts)
                {
                    if (!retallPT.Contains(item1))
                    {
                        retallPT.Add(item1.Clone());
                    }
                }
            }
            retallPT.Remove(exPT);
            return retallPT;
        }

        //获取所有墙体线上的点
        public List<PointH> New_GetAllWall_SidePT()
        {
            // Same deduplicated, cloned collection, built from each wall's side points.
            List<PointH> retallPT = new List<PointH>();
            List<Wall> allwall = getWallList(false);
            foreach (var item in allwall)
            {
                List<PointH> allpts = item.YYF_GetWallPoint_SidePT();
                foreach (var item1 in allpts)
                {
                    if (!retallPT.Contains(item1))
                    {
                        retallPT.Add(item1.Clone());
                    }
                }
            }
            return retallPT;
        }
        #endregion

        //按克隆来源查找物件
        public DrawObject FindCloneByFater(DrawObject fater)
        {
            // Compares by reference and ignores objects without a clone source. Returns the first
            // object whose clone source is fater.
            foreach (var item in m_objs)
            {
                if ((object)item.CloneFatherObject == (object)fater && item.CloneFatherObject != null)
                {
                    return item;
                }
            }
            return null;
        }

        public bool havedata()
        {
            return m_objs.Count > 0;
        }

        //获取第一个选中的物件
        public DrawObject GetCurSelectObj()
        {
            // The first object added to the selection, or null when nothing is selected.
            if (m_Selectedobjs.Count < 1)
                return null;
            return m_Selectedobjs[0];
        }

        public override DrawObject clone()
        {
            // The copy is made the scene's current house before the children are added. Each
            // cloned child then gets a new ID and a rank-ordered insert through addObject.
            House newhouse = new House(m_scene, m_name);
            CopyBase(newhouse);
            m_scene.setcurhouse(newhouse);
            foreach (var item in m_objs)
            {
                newhouse.addObject(item.clone());
            }
            foreach (var room in m_rooms)
            {
                // Each room is cloned through AddRoom, so the last room cloned becomes the copy's
                // current room.
                newhouse.AddRoom(room.clone());
            }
            newhouse.floorheigth = floorheigth;
            newhouse.elev = elev;
            // The original's wall box is recalculated and then handed to the copy.
            newhouse.AllWallRect = CalAllWallRect();
            return newhouse;
        }

        public float elev
        {
            get { return m_elev; }
            set { m_elev = value; }
        }

        /// <summary>
        /// Stored on the scene, so every house shares one operation state. Switching it changes
        /// which objects Move, rotate and scale affect.
        /// </summary>
        public OP_STATE m_opstate
        {
            get { return m_scene.OpState; }
            set { m_scene.OpState = value; }
        }

        public bool m_isDuplex
        {
            get { return m_scene.getDuplexCheck(); }
        }

        /// <summary>
        /// Combines the rects of all objects, hidden ones included. With no objects it returns the
        /// previous m_rect, which starts out empty.
        /// </summary>
        public override RectangleF getRect()
        {
            bool isfirst = true;
            foreach (var item in m_objs)
            {
                RectangleF itemrect = item.getRect();
                if (isfirst)
                {
                    m_rect = itemrect;
                    isfirst = false;
                }
                else
                {
                    m_rect = cal.tworectoOne(m_rect, itemrect);
                }
            }
            return m_rect;
        }

        //计算外框墙体
        public RectangleF CalAllWallRect()
        {
            // Includes every wall type and hidden walls. The result is also cached in
            // m_allwallRect, and with no walls the old cached value is returned.
            List<Wall> allwall = getWallList(false);
            bool isfirst = true;
            foreach (var item in allwall)
            {
                RectangleF wallrect = item.getRect();
                if (isfirst)
                {
                    m_allwallRect = wallrect;
                    isfirst = false;
                }
                else
                {
                    m_allwallRect = cal.tworectoOne(m_allwallRect, wallrect);
                }
            }
            return m_allwallRect;
        }

        /// <summary>
        /// Lets clone store a precomputed wall box without recalculating it.
        /// </summary>
        public RectangleF AllWallRect
        {
            get { return m_allwallRect; }
            set { m_allwallRect = value; }
        }

        public string m_houseStyle
        {
            get { return m_scene.gethouseStyle(); }
        }

        /// <summary>
        /// Property form of the same field that setfloorheigth and getfloorheigth access.
        /// </summary>
        public float floorheigth
        {
            get { return m_floorheigth; }
            set { m_floorheigth = value; }
        }

        public void setfloorheigth(float floorheigth)
        {
            m_floorheigth = floorheigth;
        }

        public float getfloorheigth()
        {
            return m_floorheigth;
        }

        public DrawObject getCurRoom()
        {
            return m_curRoom;
        }

        public void setCurRoom(DrawObject curRoom)
        {
            m_curRoom = curRoom;
        }

        /// <summary>
        /// m_curRoom is always overwritten, even with null, but only a non-null room is added to
        /// the list. Duplicates are not checked.
        /// </summary>
        public void AddRoom(DrawObject room)
        {
            m_curRoom = room;
            if (m_curRoom != null)
            {
                m_rooms.Add(room);
            }
        }

        //查找距离最近的物件
        public DrawObject GetNearObject(PointH inPoint, ref PointH nearPoint, float checkdistangce = 10f, Object_Type objtype = Object_Type.OBJ_All)
        {
            // Each visible object of the requested type reports its perpendicular distance through
            // getNearverticalPoint; a negative value means no foot point. The ref nearPoint is
            // reused as scratch by each call and set to the winner at the end.
            DrawObject retobj = null;
            float mindis = 0;
            bool isfirst = true;
            PointH retpt = new PointH();
            foreach (var item in m_objs)
            {
                if (!item.isShow_2D)
                    continue;
                if (objtype != Object_Type.OBJ_All && item.gettype() != objtype)
                    continue;
                float dis = item.getNearverticalPoint(inPoint, ref nearPoint);
                if (dis >= 0 && dis <= checkdistangce)
                {
                    if (isfirst)
                    {
                        retobj = item;
                        mindis = dis;
                        retpt = nearPoint;
                        isfirst = false;
                        continue;
                    }
                    // Using >= means a tie goes to the later object, which is higher in layer
                    // order.
                    if (mindis >= dis)
                    {
                        retobj = item;
                        retpt = nearPoint;
                        mindis = dis;
                    }
                }
            }
            // When nothing lies within checkdistangce, the method returns null and nearPoint
            // becomes a new default PointH.
            nearPoint = retpt;
            return retobj;
        }

        /// <summary>
        /// Returns the smallest non-negative distance over all children, hidden ones included, or
        /// -1 if none. When no child has a valid distance, nearPoint holds whatever the first child
        /// wrote.
        /// </summary>
        public override float getNearverticalPoint(PointH inpoint, ref PointH nearPoint)
        {
            float mindis = -1;
            PointH retpt = new PointH();
            bool isfirst = true;
            foreach (var item in m_objs)
            {
                float dis = item.getNearverticalPoint(inpoint, ref nearPoint);
                if (isfirst)
                {
                    retpt = nearPoint;
                    isfirst = false;
                }
                if (dis >= 0)
                {
                    if (mindis < 0 || mindis > dis)
                    {
                        retpt = nearPoint;
                        mindis = dis;
                    }
                }
            }
            nearPoint = retpt;
            return mindis;
        }

        public void DelRoom(DrawObject inroom)
        {
            if (inroom == null)
                return;
            // Clears the current room if it is the one being removed, so m_curRoom never points at
            // a removed room.
            if (m_curRoom != null && m_curRoom.Equals(inroom))
            {
                m_curRoom = null;
            }
            m_rooms.Remove(inroom);
        }

        /// <summary>
        /// Returns inroom itself when an Equals match is in m_rooms, and null otherwise.
        /// </summary>
        private DrawObject FindRoom(DrawObject inroom)
        {
            DrawObject retroom = null;
            foreach (var item in m_rooms)
            {
                if (inroom.Equals(item))
                {
                    return inroom;
                }
            }
            return retroom;
        }

        public List<DrawObject> getRoomList()
        {
            return m_rooms;
        }

        public List<Room> GetRoomList()
        {
            // Casts each stored room to Room into a new list. Changes to the returned list do not
            // affect m_rooms.
            List<Room> retrooms = new List<Room>();
            foreach (var item in m_rooms)
            {
                retrooms.Add((Room)item);
            }
            return retrooms;
        }

        //吸附房间内墙点
        public PointH VALLELIA_CatchRoomInWallPoint(PointH curPT)
        {
            // For each room, the first inner point within 200 of the point replaces it and clears
            // both guides. The break only leaves that room's loop, so later rooms test against the
            // already snapped point and may move it again. For example, a point at (0,150) snaps
            // to a corner at (0,0), 150 away.
            foreach (var item in m_rooms)
            {
                Room room = (Room)item;
                List<PointH> inpts = room.YYF_GetRoomIn_Point();
                foreach (var pt in inpts)
                {
                    double len = CalTool.GetLineLength(pt, curPT);
                    if (len <= 200)
                    {
                        curPT = pt;
                        m_scene.XLine = 0;
                        m_scene.YLine = 0;
                        break;
                    }
                }
            }
            return curPT;
        }

        public List<PointH> VALLELIA_GetAllRoomInPT()
        {
            // Collects each room's inner points without duplicates. These are the rooms' own
            // PointH objects, not clones.
            List<PointH> retallPT = new List<PointH>();
            foreach (var item in m_rooms)
            {
                Room room = (Room)item;
                foreach (var pt in room.YYF_GetRoomIn_Point())
                {
                    if (!retallPT.Contains(pt))
                    {
                        retallPT.Add(pt);
                    }
                }
            }
            return retallPT;
        }

        //判断点在哪个房间内
        public DrawObject VALLELIA_CalIsRoomIn(PointH curPT)
        {
            // Returns the first room whose GetRoomIn_Point outline contains the point, or null.
            foreach (var item in m_rooms)
            {
                Room room = (Room)item;
                List<PointH> inpts = room.GetRoomIn_Point();
                if (CalTool.TestPointInGraph(inpts, curPT))
                {
                    return item;
                }
            }
            return null;
        }

        public bool VALLELIA_CalIsRoomIn(PointH curPT, ref Room roominpt)
        {
            // On false, roominpt still refers to the last room tested, not null.
            foreach (var item in m_rooms)
            {
                roominpt = (Room)item;
                List<PointH> inpts = roominpt.GetRoomIn_Point();
                if (CalTool.TestPointInGraph(inpts, curPT))
                {
                    return true;
                }
            }
            return false;
        }

        public List<Wall> getNoSelfWallList(List<Wall> nolists)
        {
            // Every wall of every type, hidden ones included, except those in nolists.
            List<Wall> retwalls = new List<Wall>();
            foreach (var item in m_objs)
            {
                if (item.gettype() == Object_Type.OBJ_WALL)
                {
                    if (nolists.Contains((Wall)item))
                        continue;
                    retwalls.Add((Wall)item);
                }
            }
            return retwalls;
        }

        /// <summary>
        /// With notaloe true only Normal_Wall walls are returned; with false every wall is. Hidden
        /// walls are included either way.
        /// </summary>
        public List<Wall> getWallList(bool notaloe = true)
        {
            List<Wall> retwalls = new List<Wall>();
            foreach (var item in m_objs)
            {
                if (item.gettype() == Object_Type.OBJ_WALL)
                {
                    Wall wall = (Wall)item;
                    if (notaloe && wall.N_WallType != WallType.Normal_Wall)
                        continue;
                    retwalls.Add(wall);
                }
            }
            return retwalls;
        }

        //参与计算的墙体
        public List<Wall> N_GetCalWallList()
        {
            // Every wall except the Virtual_Wall type.
            List<Wall> retwalls = new List<Wall>();
            foreach (var item in m_objs)
            {
                if (item.gettype() == Object_Type.OBJ_WALL)
                {
                    Wall wall = (Wall)item;
                    if (wall.N_WallType == WallType.Virtual_Wall)
                        continue;
                    retwalls.Add(wall);
                }
            }
            return retwalls;
        }

        /// <summary>
        /// Filters by type rather than class name, includes hidden text lines and keeps
        /// bottom-first order, unlike the string overloads.
        /// </summary>
        public List<DrawObject> getTextLineList()
        {
            return getObjList(Object_Type.OBJ_TEXTLINE);
        }

        /// <summary>
        /// Objects of class "model" keep their style; everything else gets the new one.
        /// </summary>
        public override void ChangeStyle(HouseStyle hStyle)
        {
            foreach (var item in m_objs)
            {
                if (item.ClassName == "model")
                    continue;
                item.ChangeStyle(hStyle);
            }
        }

        public bool isHaveTextLine()
        {
            // Only visible text lines count.
            List<DrawObject> textlines = getObjList("textline");
            return textlines.Count > 0;
        }

        //清除所有文本
        public void clearTextLine()
        {
            // Removes every OBJ_TEXTLINE object, hidden ones included. After each removal the scan
            // restarts at the same index, because later items shift down by one. For [wall, text,
            // text, door], it removes at 1 twice, then finds no more from 1 and stops.
            int startindex = 0;
            bool isover = false;
            while (!isover)
            {
                isover = true;
                for (int i = startindex; i < m_objs.Count; i++)
                {
                    DrawObject item = m_objs[i];
                    if (item.gettype() == Object_Type.OBJ_TEXTLINE)
                    {
                        isover = false;
                        m_objs.Remove(item);
                        startindex = i;
                        break;
                    }
                }
            }
        }

        public DOORWINDOW_STATE checkWindowndDooor()
        {
            // Returns the largest state across all "wall" objects according to enum order. It
            // starts from noDOORnoWINDOW, which is returned when there are no walls.
            DOORWINDOW_STATE retstate = DOORWINDOW_STATE.noDOORnoWINDOW;
            foreach (var item in m_objs)
            {
                if (item.ClassName == "wall")
                {
                    Wall wall = (Wall)item;
                    DOORWINDOW_STATE wallstate = wall.DOORWINDOWstate();
                    if (wallstate > retstate)
                    {
                        retstate = wallstate;
                    }
                }
            }
            return retstate;
        }

        //小地图点击地面
        public bool New_HitGround(float X, float Y)
        {
            // Every visible floor gets its small-map flag updated, set only on the grounds that
            // contain the point. The hit test uses zero tolerance and does not touch the
            // selection.
            bool ishit = false;
            PointH hitpt = new PointH(X, Y);
            List<DrawObject> allground = getObjList("floor");
            foreach (var item in allground)
            {
                Ground ground = (Ground)item;
                Hitinfo hi = ground.isHit(hitpt, 0, false);
                if (hi.m_hitobject != null)
                {
                    ground.N_SmallMapIsSelect = true;
                    ishit = true;
                }
                else
                {
                    ground.N_SmallMapIsSelect = false;
                }
            }
            return ishit;
        }

        public string New_HitGround(PointF testPT)
        {
            // All room grounds are reset before testing. Each containing floor is then flagged and
            // adds "FloorID=<id>" plus "&Cx2dName=<name>" when the name is not empty. For id 12
            // and name A this gives "FloorID=12&Cx2dName=A". Several hits are joined with no
            // separator.
            New_ClearSmallMap("");
            string retstr = "";
            long floorid = 0;
            List<DrawObject> allground = getObjList("floor");
            foreach (var item in allground)
            {
                Ground ground = (Ground)item;
                System.Drawing.Drawing2D.GraphicsPath hit = CalTool.GetPointsPath(ground.New_Lock_GetAllPoints());
                if (hit != null && hit.IsVisible(testPT))
                {
                    floorid = item.getObjectID();
                    retstr = retstr + "FloorID=" + floorid.ToString();
                    if (item.N_Cx2dName != "")
                    {
                        retstr = retstr + "&Cx2dName=" + item.N_Cx2dName;
                    }
                    ground.N_SmallMapIsSelect = true;
                }
            }
            return retstr;
        }

        public void New_SetGroundColor(List<DrawObject> grounds, long id)
        {
            // Exactly the grounds with the given ID are flagged; every other ground in the list is
            // cleared.
            foreach (var item in grounds)
            {
                Ground ground = (Ground)item;
                ground.N_SmallMapIsSelect = ground.getObjectID() == id;
            }
        }

        public void New_ClearSmallMap(string roomname = "")
        {
            // Works through the rooms rather than m_objs. Each room's ground is flagged when its
            // GroundName equals roomname and cleared otherwise.
            List<DrawObject> allroom = getRoomList();
            foreach (var item in allroom)
            {
                Room room = (Room)item;
                if (room.getground() != null)
                {
                    Ground ground = room.getground();
                    ground.N_SmallMapIsSelect = ground.GroundName == roomname;
                }
            }
        }

        //按类名获取显示的物件，从上至下
        public List<DrawObject> getObjList(string classname)
        {
            // Returns only visible objects with an exact, case-sensitive class match, reversed so
            // the topmost comes first. The point-in-shape tests rely on that order.
            List<DrawObject> retobjs = new List<DrawObject>();
            foreach (var item in m_objs)
            {
                if (item.isShow_2D && item.ClassName == classname)
                {
                    retobjs.Add(item);
                }
            }
            retobjs.Reverse();
            return retobjs;
        }

        public List<SuspendedCeiling> get_All_Suspendedceiling()
        {
            // Casts each visible "suspendedceiling" to SuspendedCeiling, in top-first order.
            List<SuspendedCeiling> retlist = new List<SuspendedCeiling>();
            foreach (var item in getObjList("suspendedceiling"))
            {
                retlist.Add((SuspendedCeiling)item);
            }
            return retlist;
        }

        public List<CeilingHole> get_All_Hole()
        {
            // Casts each visible "ceilinghole" to CeilingHole, in top-first order.
            List<CeilingHole> retlist = new List<CeilingHole>();
            foreach (var item in getObjList("ceilinghole"))
            {
                retlist.Add((CeilingHole)item);
            }
            return retlist;
        }

        public List<DrawObject> getObjList(List<string> classnames)
        {
            // Like the single-name version, but matches any of the given class names.
            List<DrawObject> retobjs = new List<DrawObject>();
            foreach (var item in m_objs)
            {
                if (item.isShow_2D && classnames.Contains(item.ClassName))
                {
                    retobjs.Add(item);
                }
            }
            retobjs.Reverse();
            return retobjs;
        }

        public List<DrawObject> getObjList(Object_Type objtype)
        {
            // Matches by type, includes hidden objects and keeps bottom-first order.
            List<DrawObject> retobjs = new List<DrawObject>();
            foreach (var item in m_objs)
            {
                if (item.gettype() == objtype)
                {
                    retobjs.Add(item);
                }
            }
            return retobjs;
        }

        //移到同类物件的最上层
        public void New_Set_CengJi(DrawObject optObj)
        {
            // Floors and walls are never reordered. Because optObj has its own class, lastindex is
            // never below curindex. After RemoveAt the later items shift down, so the insert
            // places it just after the former last sibling: [A0,B,A1,A2,C] becomes [B,A1,A2,A0,C].
            if (optObj.ClassName == "floor" || optObj.ClassName == "wall")
                return;
            int curindex = m_objs.FindIndex(x => (object)x == (object)optObj);
            int lastindex = m_objs.FindLastIndex(x => x.ClassName == optObj.ClassName);
            if (curindex != -1 && lastindex != -1 && curindex != lastindex)
            {
                m_objs.RemoveAt(curindex);
                m_objs.Insert(lastindex, optObj);
            }
        }

        //移到最下层
        public void New_Set_CengJi_Xia(DrawObject optObj)
        {
            // Only classes named in ObjType_Sort can be moved. The object goes to index 0, below
            // every object whatever its rank.
            ObjType_Sort sorttype;
            if (!Enum.TryParse<ObjType_Sort>(optObj.ClassName, out sorttype))
                return;
            int curindex = m_objs.FindIndex(x => (object)x == (object)optObj);
            if (curindex != -1)
            {
                m_objs.RemoveAt(curindex);
                m_objs.Insert(0, optObj);
            }
        }

        public void Set_N_HouseGUID()
        {
            // A new GUID is generated only when the field is null or whitespace, so an existing
            // value loaded from XML is kept.
            if (string.IsNullOrWhiteSpace(N_HouseGUID))
            {
                N_HouseGUID = Guid.NewGuid().ToString();
            }
        }

        public string Get_N_HouseGUID()
        {
            // Ensures an ID exists before returning it, so the result is never blank.
            Set_N_HouseGUID();
            return N_HouseGUID;
        }


    }
}
