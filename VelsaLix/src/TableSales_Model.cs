/*
 * Five string properties: SalesID, SalesName, SalesTel, SalesAdd and SalesPerson, with no logic.
 */
namespace VelsaLix
{
    public class TableSales_Model
    {
        public string SalesID { get; set; }
        public string SalesName { get; set; }
        public string SalesTel { get; set; }
        public string SalesAdd { get; set; }
        public string SalesPerson { get; set; }

    }
}
