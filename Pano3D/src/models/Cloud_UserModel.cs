namespace Pano3D.models
{
    /// <summary>
    /// 用户中心类
    /// </summary>
    public class Cloud_UserModel
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 账户余额
        /// </summary>
        public double Usermoney { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string enddate { get; set; }
        /// <summary>
        /// Plain int with no range check; the shown code gives it no meaning.
        /// </summary>
        public int isdate { get; set; }          
        /// <summary>
        /// Only stored here; nothing in the shown code reads it.
        /// </summary>
        public string ErrMessage { get; set; }
    }
}
