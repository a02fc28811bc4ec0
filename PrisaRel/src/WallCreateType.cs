namespace PrisaRel
{
    /// <summary>
    /// 画墙方式: 中线 / 内边线 (Scene.m_WallDrawType)
    /// </summary>
    public class WallCreateType
    {
        public const int WALL_CENTERLINE = 0;
        public const int WALL_INBORDER = 1;
    }
}
