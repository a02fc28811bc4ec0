/*
 * String-only record with ID, name, number, parts color, cover type and thick type; it holds no
 * logic.
 */
namespace VelsaLix
{
     public class TableDoorLink_Model
    {
        public string  ID { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string PartsColor { get; set; }
        public string  CoverType { get; set; }
        public string ThickType { get; set; }
    }
}
