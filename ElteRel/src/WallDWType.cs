namespace ElteRel
{
    /// <summary>
    /// 墙的门窗类型 (Wall.DWType)
    /// </summary>
    public class WallDWType
    {
        public const int WallDW_Plate = 0;
    }
}
