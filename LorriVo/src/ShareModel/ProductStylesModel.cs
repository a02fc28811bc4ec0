/*
 * Holds one product style entry (ID, Name and Number) for FilterModel.ProductStyles.
 */
namespace LorriVo.ShareModel
{
    public class ProductStylesModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
