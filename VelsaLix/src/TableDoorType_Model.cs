/*
 * Pairs a string ID with a door type name; nothing else.
 */
namespace VelsaLix
{
     public class TableDoorType_Model
    {
        public string ID { get; set; }
        public string DoorType { get; set; }
    }
}
