/*
 * Material type record of seven strings: ID, name, FanSheXiShu, PingHuaDu, AoTuDu, TouMingDu and a
 * memo.
 */
namespace VelsaLix
{
    public class TableMatType_Model
    {
        public string MatTypeID { get; set; }
        public string MatTypeName { get; set; }
        public string FanSheXiShu { get; set; }
        public string PingHuaDu { get; set; }
        public string AoTuDu { get; set; }
        public string TouMingDu { get; set; }
        public string Memo { get; set; }
    }
}
