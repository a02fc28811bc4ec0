/*
 * Builds a tree of SourceMaterialType rows from a flat list. Rows whose ParentId is "0" become
 * roots, and the rest are nested under the row whose Id matches their ParentId.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace LorriVo
{
    public class ViewModelSourceMaterialType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private List<SourceMaterialType> treenodes = new List<SourceMaterialType>();

        public List<SourceMaterialType> TreeNodes
        {
            get { return treenodes; }
            set {
                treenodes = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("TreeNodes"));
                }
            }
        }

        public ViewModelSourceMaterialType(List<SourceMaterialType> treeNodes)
        {
            this.TreeNodes = treeNodes;
            // Passing null makes the LINQ Where call throw ArgumentNullException, and an empty
            // list yields no roots.
            TreeNodes = getChildNodes("0", treenodes);
        }

        /// <summary>
        /// Example with ids 1 (parent "0"), 2 (parent 1) and 3 (parent 1): root 1 gets Children [2,
        /// 3], and both 2 and 3 get empty Children lists.
        /// </summary>
        List<SourceMaterialType> getChildNodes(string parentID, List<SourceMaterialType> nodes)
        {
            var items = nodes.Where(x => x.ParentId == parentID).ToList();
            var noItems = nodes.Where(x => x.ParentId != parentID).ToList();

            foreach (var item in items)
            {
                item.Children = getChildNodes(item.Id, noItems);
            }
            return items;
        }
    }
}
