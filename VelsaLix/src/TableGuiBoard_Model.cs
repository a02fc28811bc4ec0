/*
 * Same six string properties as TableGuiBoard, declared as a separate, unrelated type.
 */
namespace VelsaLix
{
    public class TableGuiBoard_Model
    {
        public string ID { get; set; }
        public string ColorName { get; set; }
        public string BaseName { get; set; }
        public string ThickNess { get; set; }
        public string Exclude { get; set; }
        public string BigClass { get; set; }
    }
}
