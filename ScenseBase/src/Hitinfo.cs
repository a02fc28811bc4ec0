
/*
 * Records one hit-test result (state, struck object, room, house and plane point) and can link
 * further results through m_next into a chain.
 */
namespace ScenseBase
{
    public class Hitinfo
    {
        public Hitinfo clong()
        {
            Hitinfo info = new Hitinfo();
            info.m_hithouse = this.m_hithouse;//所属户型
            info.m_hitobject = this.m_hitobject;//撞击对象
            info.m_hitstate = this.m_hitstate;//撞击状态
            // The next link is shared, not copied, so the copy and the original point at the same
            // rest of the chain.
            info.m_next = this.m_next;
            info.m_hitpoint = this.m_hitpoint;//撞击的平面点
            info.m_hitroom = m_hitroom;//撞击的房间
            return info;
        }

        /// <summary>
        /// Starts as unhit, with null targets, until a hit test fills it in.
        /// </summary>
        public HIT_STATE m_hitstate = HIT_STATE.OBJ_UNHIT;
        public DrawObject m_hitobject = null;//撞击的对象
        public DrawObject m_hitroom = null;//撞击的房间
        public DrawObject m_hithouse = null;//撞击的户型
        public Hitinfo m_next = null;
        public PointH m_hitpoint;

    }
}
