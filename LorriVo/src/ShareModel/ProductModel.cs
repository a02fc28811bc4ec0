/*
 * Holds one product entry (ID, Name and Number) for FilterModel.ProductModels.
 */
namespace LorriVo.ShareModel
{
    public class ProductModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
