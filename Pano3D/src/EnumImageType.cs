namespace Pano3D
{
    /// <summary>
    /// 选项卡（0为效果图  1为全景  2为方案）
    /// </summary>
    public enum EnumImageType
    {
        XiaoGuo = 0,
        QuanJin = 1,
        FangAn = 2
    }
}
