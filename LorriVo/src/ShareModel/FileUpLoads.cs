/*
 * Bundles one upload batch: nullable IDs, a Count, company fields, and lists of ModelHouse and
 * UnitModel entries that carry file bytes. Count is set independently of the list lengths.
 */
using System.Collections.Generic;

namespace LorriVo.ShareModel
{
    public class FileUpLoads
    {
        public int? ID { get; set; }
        public int? ModelId { get; set; }
        public int? CreateBy { get; set; }
        public int Count { get; set; }
        public string Company { get; set; }
        public int CompanyId { get; set; }
        public List<ModelHouse> HouseList { get; set; }
        public List<UnitModel> UnitList { get; set; }
    }
}
