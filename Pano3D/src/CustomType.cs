using Pano3D.MainMenuInfo.PicRender;

namespace Pano3D
{
    /// <summary>
    /// Values start at 1, so 0 is not a valid filter.
    /// </summary>
    public enum Filter_Type
    {
        /// <summary>
        /// 灰度
        /// </summary>
        HuiDu=1,
        /// <summary>
        /// 怀旧
        /// </summary>
        HuaiJiu = 2,
        /// <summary>
        /// 黑白
        /// </summary>
        HeiBai = 3,
        /// <summary>
        /// 暗调
        /// </summary>
        AnDiao = 4
        

    }

    /// <summary>
    /// Values start at 1, so a default of 0 is not a defined member.
    /// </summary>
    public enum DataType
    {
        XiaoGuoTu=1,
        QuanJinTu=2
    }
}
