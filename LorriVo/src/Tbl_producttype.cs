/*
 * Defines a product type row and a view model that turns a flat list of those rows into a tree.
 * Rows with ParentId -1 become the roots, and each node's ChildList is filled recursively with the
 * rows whose ParentId equals its Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;

namespace LorriVo
{
    /// <summary>
    /// 产品类型
    /// </summary>
    public class tbl_producttype
    {
        public int Id { get; set; }
        public Nullable<DateTime> CreateTime { get; set; }
        public string CreatorId { get; set; }
        public string CreatorRealName { get; set; }
        public Nullable<DateTime> UpdateTime { get; set; }
        public bool Deleted { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }
        public int flag { get; set; }
        public int Seq { get; set; }
        public List<tbl_producttype> ChildList { get; set; }
    }

    public class ViewModelTblType : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private List<tbl_producttype> treenodes = new List<tbl_producttype>();

        public List<tbl_producttype> TreeNodes
        {
            get { return treenodes; }
            set
            {
                treenodes = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("TreeNodes"));
                }
            }
        }

        public ViewModelTblType(List<tbl_producttype> treeNodes)
        {
            this.TreeNodes = treeNodes;
            // Both assignments run inside the constructor, before any handler can subscribe, so
            // neither raises PropertyChanged. The second assignment replaces the flat list with
            // the roots only.
            TreeNodes = getChildNodes(-1, treenodes);
        }


        /// <summary>
        /// Example with (Id, ParentId) pairs A(1,-1), B(2,1), C(3,2) and D(4,9): the result is
        /// roots [A] with A→B→C, and D is dropped because its parent is never reached. Each call
        /// passes down only the rows outside the current level, so the list shrinks with depth and
        /// the recursion ends.
        /// </summary>
        List<tbl_producttype> getChildNodes(int parentID, List<tbl_producttype> nodes)
        {
            var items = nodes.Where(x => x.ParentId == parentID).ToList();
            var noItems = nodes.Where(x => x.ParentId != parentID).ToList();

            foreach (var item in items)
            {
                item.ChildList = getChildNodes(item.Id, noItems);
            }
            return items;
        }
    }
}
