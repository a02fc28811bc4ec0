/*
 * Defines three flat records for colours: a colour type tree node, a colour, base material and
 * thickness combination, and a colour entry. ViewModelColorType builds the DZ_ColorType tree by
 * matching ParentId to Id, so these two fields decide its shape.
 */
using System.Collections.Generic;

namespace LorriVo
{
    public class DZ_ColorType {
        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string ICreatorIdd { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string CompanyId { get; set; }
        public string ParentId { get; set; }
        public string BigClass { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        
        /// <summary>
        /// IsExpanded and IsSelected are plain auto-properties, so changing them from code raises
        /// no change notification.
        /// </summary>
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }

        
        /// <summary>
        /// Stays null until ViewModelColorType assigns it. For a leaf it reaches, that assignment
        /// gives an empty list, not null.
        /// </summary>
        public List<DZ_ColorType> ChildList { get; set; }
    }

    public class ColorMatThcik
    {
        /// <summary>
        /// Each Text member above the divider sits beside an id member below that shares its stem,
        /// such as ColorText and ColorId.
        /// </summary>
        public string InCludeText { get; set; }
        public string TypeId { get; set; }
        public string ColorText { get; set; }
        public string BaseMatText { get; set; }
        public string BigClassText { get; set; }
        public string CompanyText { get; set; }
        //---------------------------------
        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string CompanyId { get; set; }
        public string BigClass { get; set; }
        public string ColorId { get; set; }
        public string BaseMatId { get; set; }
        /// <summary>
        /// Thick is a string, like every other member of this class.
        /// </summary>
        public string Thick { get; set; }
        public string InClude { get; set; }
    }

  public class DZ_Color
    {
        public string Spec { get; set; }
        public string TypeText { get; set; }
        public string CompanyText { get; set; }
        public string MatName { get; set; }

        /// <summary>
        /// phd, atd, fsxs and tmd are strings here, while DZ_Mat holds the same names as doubles,
        /// so copying values between them needs parsing.
        /// </summary>
        public string phd { get; set; }
        public string atd { get; set; }
        public string fsxs { get; set; }
        public string tmd { get; set; }

        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string CompanyId { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string TypeId { get; set; }
        public string ImgPath { get; set; }
        public string XImgPath { get; set; }
        public string MD5Code { get; set; }
        public string MatId { get; set; }
    }
}
