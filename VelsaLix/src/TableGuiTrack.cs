/*
 * String-only track record: ID, color name, track type and an exclude value.
 */
namespace VelsaLix
{
    public class TableGuiTrack
    {
        public string ID { get; set; }
        public string ColorName { get; set; }
        public string TrackType { get; set; }
        public string Exclude { get; set; }
    }
}
