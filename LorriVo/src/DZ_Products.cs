/*
 * Flat record of one product: catalogue fields, file and image paths, string dimensions and an MD5
 * code, with a few display and command fields ahead of them.
 */
namespace LorriVo
{
    public class DZ_Products
    {
        public string DomContent { get; set; }
        public string CmdTypeId { get; set; }
        public string CmdNumber { get; set; }
        public string TypeText { get; set; }
        public string GoodsType { get; set; }
        //DZ_Product
        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string GoodsTypeId { get; set; }
        public string TypeId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string FilePath { get; set; }
        public string ImgPath { get; set; }
        /// <summary>
        /// Width, Height and Depth are strings, so any arithmetic on them needs parsing first and
        /// must handle empty or null values.
        /// </summary>
        public string Width { get; set; }
        public string Height { get; set; }
        public string Depth { get; set; }
        public string Description { get; set; }
        public string MD5Code { get; set; }
        public string NodeType { get; set; }
        //产品分类名称路径
        public string PathText { get; set; }
        //DZ_ProductImg
        public string XImgPath { get; set; }
        public string DetailsImgPath { get; set; }
        /// <summary>
        /// Status is the only member here that is not a string.
        /// </summary>
        public bool Status { get; set; }
    }
}
