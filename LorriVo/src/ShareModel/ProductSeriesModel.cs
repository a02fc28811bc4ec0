/*
 * Holds one product series entry (ID, Name and Number) for FilterModel.ProductSeries.
 */
namespace LorriVo.ShareModel
{
    public class ProductSeriesModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
