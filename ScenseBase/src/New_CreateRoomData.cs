/*
 * Plain data holder whose Angle string starts null, RoomTP starts empty and the five lengths start
 * at zero.
 */
namespace ScenseBase
{
    public class New_CreateRoomData
    {
        public string Angle;
        public string RoomTP = "";
        public float LenA = 0;
        public float LenB = 0;
        public float LenC = 0;
        public float LenD = 0;
        public float LenE = 0;
    }
}
