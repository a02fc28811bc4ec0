/*
 * Plain record of a name, an id and a code, all held as strings.
 */
namespace LorriVo
{
    /// <summary>
    /// 大类类
    /// </summary>
    public class DZ_BigClass
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Code { get; set; }
    }
}
