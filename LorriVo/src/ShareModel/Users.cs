/*
 * Holds one user row: IDs, role, login number, password text, contact fields, state, user type and
 * company. UpdateTime is a string rather than a DateTime, so it is neither parsed nor validated
 * here.
 */
namespace LorriVo.ShareModel
{
    public class Users
    {
        public int ID { get; set; }
        public int RoleID { get; set; }
        public string UserNumber { get; set; }
        public string PassWord { get; set; }
        public string UserName { get; set; }
        public string UCardID { get; set; }
        public string UTelPhone { get; set; }
        public int State { get; set; }
        public string Memo { get; set; }
        public string UpdateTime { get; set; }
        public int UserType { get; set; }
        public int CompanyId { get; set; }
    }
}
