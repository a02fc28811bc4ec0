/*
 * User data: balance as a double, end date as a string, an int isdate and an error message.
 */
using System.Windows.Controls;

namespace LorriVo._3DModel
{
    public class Cloud_UserModel
    {
        public string UserID { get;set; }
        public double Usermoney { get; set; }
        public string enddate { get; set; }
        public int isdate { get; set; }
        public string ErrMessage { get; set; }
    }
}
