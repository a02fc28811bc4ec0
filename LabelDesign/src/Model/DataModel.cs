using System.Collections.Generic;

namespace LabelDesign.Model
{
    /// <summary>
    /// 优化清单行：批次、原材料和花色、厚度、张数，及开料面积和利用率
    /// </summary>
    public class DataModel
    {
        public string PiciCode { get; set; }
        public string SapCode { get; set; }
        public string SapName { get; set; }
        public string Thick { get; set; }
        /// <summary>
        /// Count and SN are numeric, and Count is summed into the pick list total.
        /// </summary>
        public int Count { get; set; }
        public int SN { get; set; }
        public string ColorName { get; set; }
        public string BaseName { get; set; }
        /// <summary>
        /// length, width, CutArea and Rate are strings, so the exports write them as text cells.
        /// </summary>
        public string length { get; set; }
        public string width { get; set; }
        public string CutArea { get; set; }
        public string Rate { get; set; }
        public List<string> UserNames { get; set; }
    }
}
