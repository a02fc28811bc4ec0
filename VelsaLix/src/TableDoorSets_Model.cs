/*
 * Holds an ID, door type ID and goods ID plus thicknesses and offset, all stored as strings.
 */
namespace VelsaLix
{
   public class TableDoorSets_Model
    {
        public string ID { get; set; } 
        public string DoorTypeID { get; set; }
        public string PanelThick { get; set; }
        public string GoodsID { get; set; } 
        public string Offset { get; set; }
        public string DoorThick { get; set; }
    }
}
