/*
 * Parts-library entry whose node and part ids, subtype, part number, URL path, info and picture
 * path are all strings.
 */
namespace LorriVo._3DModel
{
   /// <summary>
    /// 配件库种类
   /// </summary>
    public  class PartsClass
    {
        /// <summary>
        /// 配件种类名
        /// </summary>
        public string Name { get; set; }
        public string NodeID { get; set; }
        public string PartsID { get; set; }
        public string SubType { get; set; }
        public string PartsNumber { get; set; }
        public string UrlPath { get; set; }
        public string Info { get; set; }
        public string PicPath { get; set; }  
    }
}
