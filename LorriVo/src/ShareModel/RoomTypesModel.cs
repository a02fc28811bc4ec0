/*
 * Holds one room type entry (ID, Name and Number) for FilterModel.RoomTypes.
 */
namespace LorriVo.ShareModel
{
    public class RoomTypesModel
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
