/*
 * Product record with nullable DateTime timestamps and bool Deleted and Status flags, while its
 * sizes stay strings.
 */
using System;

namespace LorriVo.OnlineDecor.ShareModel
{
  public  class Up_DZ_Products
    {
       
        public string BigClass { get; set; }
        public string PathText { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// CreateTime and UpdateTime are nullable, so a missing time is null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// Deleted and Status are non-nullable bools, so both are false when unset.
        /// </summary>
        public bool Deleted { get; set; }
        public string CompanyId { get; set; }
        public string FuncTypeId { get; set; }
        public string NodeTypeId { get; set; }
        public string TypeId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string FilePath { get; set; }
        public string ImgPath { get; set; }
        public string XImgPath { get; set; }
        public string DetailsImgPath { get; set; }
        /// <summary>
        /// Width, Height and Depth are strings and need parsing before any size arithmetic.
        /// </summary>
        public string Width { get; set; }
        public string Height { get; set; }
        public string Depth { get; set; }
        public string Description { get; set; }
        public string MD5Code { get; set; }
        public bool Status { get; set; }
    }
}
