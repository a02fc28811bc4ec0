/*
 * Node of a product type tree. Its fields arrive flat as strings and include a parent id, display
 * texts and child lists for a hierarchical view.
 */
using System.Collections.Generic;

namespace LorriVo
{
    public class DZ_ProductType
    {
        public string GroupTypeId { get; set; }
        public string GroupTypeText { get; set; }
        public string PathText { get; set; }
        public string Id { get; set; }
        public string CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public string UpdateTime { get; set; }
        public string Deleted { get; set; }
        public string CompanyID { get; set; }
        public string ParentId { get; set; }
        public string BigClass { get; set; }
        public string BigClassText { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The two child lists differ only in case, and nothing here keeps them in sync, so code
        /// must fill and read the same one.
        /// </summary>
        public List<DZ_ProductType> children { get; set; }
        public List<DZ_ProductType> Children { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }
}
