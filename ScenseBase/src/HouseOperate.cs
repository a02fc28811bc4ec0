namespace ScenseBase
{
    /// <summary>
    /// 户型操作类, 创建户型
    /// </summary>
    public class HouseOperate : BaseOperate
    {
        public HouseOperate(Scene sc)
            : base(sc, "HouseOperate")
        {
        }
        /// <summary>
        /// Each call creates a new House bound to this operation's scene.
        /// </summary>
        public override DrawObject instanceobject()
        {
            House o = new House(m_scene, "户型");
            return o;
        }
    }
}
