/*
 * Holds static, writable settings for connecting to a WCF service: a user name, a password and a
 * base URL.
 */
namespace LabelDesign
{
    public class Appsetting
    {
        public static string WcfUserName = "labeluser";
        public static string WcfPwd = "YOUR_WCF_PASSWORD";
        public static string WcfUrl = "http://wcf-service.example/";

        public Appsetting()
        {
        }
    }
}
