/*
 * Plain record of a project id, a name and an integer sequence.
 */
namespace LorriVo
{
    /// <summary>
    /// 集中的工程
    /// </summary>
    public class JobList
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Seq { get; set; }
    }
}
