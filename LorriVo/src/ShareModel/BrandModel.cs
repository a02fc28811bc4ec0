/*
 * Carries a brand's ID, Name and Number, the entry type of FilterModel.BrandModels.
 */
namespace LorriVo.ShareModel
{
    public class BrandModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
