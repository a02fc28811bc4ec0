namespace Pano3D.BLL.Service
{
    /// <summary>
    /// 根据滤镜类型取得对应的RGB计算
    /// </summary>
    public class Filter_Calculate
    {
        /// <summary>
        /// Any unlisted filter type returns null, so callers must check the result before calling
        /// Cal_RGB.
        /// </summary>
        public static ICalRGB DisPost_RGB(Filter_Type filter_Type)
        {
            switch (filter_Type)
            {
                case Filter_Type.HuiDu:
                    return new HuiDu_Filter();
                case Filter_Type.HuaiJiu:
                    return new HuaiJiu_Filter();
                case Filter_Type.HeiBai:
                    return new HeiBai_Filter();
                case Filter_Type.AnDiao:
                    return new AnDiao_Filter();
                default:
                    return null;
            }
        }
    }
}
