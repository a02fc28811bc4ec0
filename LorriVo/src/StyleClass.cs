/*
 * Plain record of an integer style id, a company id and a style name.
 */
namespace LorriVo
{
    public class StyleClass
    {
        public int id { get; set; }
        public string CompanyId { get; set; }
        public string sname { get; set; }
    }
}
