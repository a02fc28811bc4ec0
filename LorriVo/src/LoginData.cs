namespace LorriVo
{
    //1.2.2 登录
    public class LoginData
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 微信是否登录
        /// </summary>
        public string IsRegist { get; set; }

        /// <summary>
        /// 用户AccessToken
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Kept as a string like Id, and null when the login reply carries none.
        /// </summary>
        public string OpenId { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        public string Photo { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string Sign { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyText { get; set; }

        /// <summary>
        /// 公司标识
        /// </summary>
        public string CompanyCode { get; set; }


        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// 返回结果提示
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// The spelling Compant3DName is kept as shown; anything that fills this object by property
        /// name depends on it.
        /// </summary>
        public string Compant3DName { get; set; }

        public string CompanyLogo { get; set; }


        /// <summary>
        /// Defaults to false, so a reply that omits it reads as login not enabled. CompanyType
        /// below is a string, so compare it with "0", "1" or "2" as text.
        /// </summary>
        public bool IsEnableLogin { get; set; }
        /// <summary>
        /// 公司类型   0 普通公司    1 云工厂    2 云渠道
        /// </summary>
        public string CompanyType { get; set; }
        /// <summary>
        /// 用户类型 0为管理员账号， 1为工作组账号
        /// </summary>
        public int UserType { get; set; }


        /// <summary>
        /// Defaults to false, so a reply without it leaves 3D access off.
        /// </summary>
        public bool Authorize3D { get; set; }

        /// <summary>
        /// 3D公司ID
        /// </summary>
        public string CloudFacId { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string TelPhone { get; set; }

        /// <summary>
        /// 设计模块
        /// </summary>
        public int Design_Model { get; set; }

    }
}
