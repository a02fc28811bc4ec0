/*
 * Provides the base for interactive operations bound to a Scene. It keeps the scene, a Graphics
 * taken from that scene, a display name and the current DrawObject. It declares virtual hooks for
 * lifecycle, mouse, keyboard, drag-and-drop and command events. Every hook here has an empty body
 * and instanceobject returns null, so all behaviour comes from subclasses that override them. The
 * base class imposes no order between the hooks; callers decide when each one fires.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ScenseBase
{
    public class BaseOperate : IDrawInterface
    {
        /// <summary>
        /// Object the operation currently works on, null until assigned; within this class only the
        /// CurBaseObj setter writes it.
        /// </summary>
        protected DrawObject m_curBaseObj = null;
        /// <summary>
        /// The constructor always overwrites this default with its name argument, even when that
        /// argument is null.
        /// </summary>
        protected string m_name = "未知操作";
        protected Scene m_scene=null;
        /// <summary>
        /// Filled from the scene in setScene, so it stays null for an operation built with a null
        /// scene.
        /// </summary>
        protected System.Drawing.Graphics m_g = null;
        public BaseOperate(Scene sc, string name)
        {
             // The scene and its Graphics are bound before the name is stored.
             setScene(sc);
             m_name = name;
        }
        /// <summary>
        /// 设置操作所属场景
        /// </summary>
        /// <param name="sc"></param>
        public void setScene(Scene sc)
        {
            m_scene = sc;
            // With a null scene, m_scene becomes null while m_g keeps whatever Graphics it held
            // before.
            if (m_scene != null)
                m_g = m_scene.getGraphics();
        }
        /// <summary>
        /// 实例化一个对象
        /// </summary>
        /// <returns></returns>
        public virtual DrawObject instanceobject()
        {
            // The base returns null, so callers get no object unless a subclass overrides this.
            return null;
        }
        public virtual void ActCommand(string strcommand)
        {

        }
        /// <summary>
        /// 界面初始化，
        /// 注：调用之时，操作对象尚未实例化
        /// </summary>
        public virtual void InitUI()
        {

        }
        /// <summary>
        /// 操作开始事件
        /// </summary>
        public virtual void OnBeginOp()
        {
        }
        /// <summary>
        /// 操作完毕前事件
        /// </summary>
        public virtual void OnFinshOp()
        {
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="e"></param>
        public virtual void mousemove(object sender, Point e, MOUSE_TYPE type)
        {

        }
        /// <summary>
        /// 鼠标按键释放
        /// </summary>
        /// <param name="e"></param>
        public virtual void mouseup(object sender, Point e, MOUSE_TYPE type)
        {
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        public virtual void mousedown(object sender, Point e, MOUSE_TYPE type)
        {

        }
        /// <summary>
        /// Coordinate-based mouse overloads; in the base class they are independent of the
        /// Point-based ones above, and neither calls the other.
        /// </summary>
        public virtual void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {
        }
        public virtual void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {
        }
        public virtual void mousedown(MOUSE_TYPE mousetype, int x, int y)
        { }
        public virtual void DoubleClick(MOUSE_TYPE mousetype, int x, int y)
        { 
        
        }
        public virtual void OnkeyDown(object sender, KeyEventArgs e)
        {
        }
        public virtual void OnkeyDown(int e)
        {
        }
        public virtual void OnDragDrop(object sender, DragEventArgs e)
        { }
        public virtual void OnDragEnter(object sender, DragEventArgs e)
        { }
        private void setname(string name)
        {
            m_name = name;
        }
        private string getname()
        {
            return m_name;
        }
        public DrawObject CurBaseObj
        {
            get {
                return m_curBaseObj;
            }
            set { 
                m_curBaseObj = value;
            }
        }
        public virtual void downenter()
        { 
        
        
        }

        public virtual void JinXiang()
        { 
        
        }
        public virtual void CopyObj()
        { 
        
        }
        public virtual void SetCengJi(int i)
        {

        }
        public virtual void AddLock(bool isadd)
        {
        }

        public virtual void New_DeleteObj()
        {
        }
        public virtual void New_UpObjValue(bool isClose)
        {
        }

        /// <summary>
        /// Drop hooks receive the drop position plus the dropped item's name, file path, size text,
        /// info and an optional price that defaults to 0; the base ignores them all.
        /// </summary>
        public virtual void New_MouseDown_DropObj(PointH downPT, string ObjName, string filePath, string Size, string info, float price = 0)
        {
        }

        public virtual void New_MouseMove_DropObj(PointH movePT)
        {
        }

        public virtual void New_MouseUp_DropObj(PointH downPT)
        {
        }

        public virtual void New_KeyDown(string keydown)
        {
        }

        public virtual void New_ReSetOption()
        {
        }

        public virtual void New_CalData(string methodName)
        {
        }

        public virtual void New_DropObject(string info)
        { 
        
        }
    }
}
