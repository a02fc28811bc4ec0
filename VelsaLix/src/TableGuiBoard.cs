/*
 * String-only board record: ID, color name, base name, thickness, an exclude value and a big
 * class.
 */
namespace VelsaLix
{
    public class TableGuiBoard
    {
        public string ID { get; set; }
        public string ColorName { get; set; }
        public string BaseName { get; set; }
        public string ThickNess { get; set; }
        public string Exclude { get; set; }
        public string BigClass { get; set; }
    }
}
