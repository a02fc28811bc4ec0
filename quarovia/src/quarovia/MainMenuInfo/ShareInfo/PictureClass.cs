namespace quarovia.MainMenuInfo.ShareInfo
{
    /// <summary>
    /// 分享图片：Type 0 封面图片，1 产品图片
    /// </summary>
    public class PictureClass
    {
        public int Type { get; set; }
        public string FullPath { get; set; }
        public string Name { get; set; }
    }
}
