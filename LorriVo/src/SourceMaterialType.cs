/*
 * Tree node for source material types. ViewModelSourceMaterialType links the nodes by matching
 * ParentId to Id and fills Children.
 */
using System.Collections.Generic;

namespace LorriVo
{
    public class SourceMaterialType
    {
        public string Id { get; set; }
        public string ParentId { get; set; }
        public string FuncTypeId { get; set; }
        public string BigClass { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string FuncText { get; set; }
        public string BigClassText { get; set; }

        public string title { get; set; }
        public List<SourceMaterialType> Children { get; set; }
        /// <summary>
        /// That view model does not fill the lowercase children list; it fills only Children.
        /// </summary>
        public List<SourceMaterialType> children { get; set; }
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }
}
