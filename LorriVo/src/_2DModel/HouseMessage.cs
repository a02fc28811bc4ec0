/*
 * Holds a house's name, area type, numeric area and a System.Drawing bitmap.
 */
using System.Drawing;

namespace LorriVo._2DModel
{
    public class HouseMessage
    {
        public string HouseName { get; set; }
        public string HouseAreaType { get; set; }
        public float HouseArea { get; set; }
        public System.Drawing.Bitmap HouseImage { get; set; }
    } 
}
