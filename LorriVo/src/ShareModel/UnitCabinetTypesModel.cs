/*
 * Holds one cabinet type entry (ID, Name and Number) for FilterModel.UnitCabinetTypes.
 */
namespace LorriVo.ShareModel
{
    public class UnitCabinetTypesModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
