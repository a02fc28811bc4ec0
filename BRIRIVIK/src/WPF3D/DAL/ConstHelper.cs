namespace WPF3D.DAL
{
    /// <summary>
    /// 数据库常量
    /// </summary>
    public class ConstHelper
    {
        /// <summary>
        /// 本地产品库 db\PRODUCT.cdb 的密码
        /// </summary>
        public const string OldPwd = "<ACCESS_DB_PASSWORD>";
    }
}
