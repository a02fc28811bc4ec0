/*
 * Plain record that pairs an integer id with a material name.
 */
namespace LorriVo
{
    public class MatClass
    {
        public int id { get; set; }
        public string matname { get; set; }
    }
}
