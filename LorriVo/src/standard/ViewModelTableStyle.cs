/*
 * Turns a flat list of TableStyle entries into a tree for binding. The constructor stores the
 * list, then replaces TreeNodes with the entries whose ParentID is "0" once getChildNodes has
 * filled in every ChildList beneath them. Entries that cannot be reached from a "0" root are left
 * out.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.ComponentModel;

namespace LorriVo.standard
{
    public class ViewModelTableStyle : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private List<TableStyle> treenodes = new List<TableStyle>();
        public List<TableStyle> TreeNodes
        {
            get { return treenodes; }
            set { treenodes = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("TreeNodes")); }
        }
        public ViewModelTableStyle(List<TableStyle> treeNodes)
        {
            // No handler can be attached before construction ends, so neither assignment notifies
            // anyone. The first assignment only stores the list that the next line reads.
            TreeNodes = treeNodes;
            TreeNodes = getChildNodes("0", treenodes);
        }
        /// <summary>
        /// Example: with A (ID 1, ParentID 0), B (ID 2, ParentID 1) and C (ParentID 9), the roots
        /// are [A], A gets [B], B gets an empty list, and C, which has no parent 9, is dropped.
        /// </summary>
        private List<TableStyle> getChildNodes(string parentID, List<TableStyle> nodes)
        {
            var children = nodes.Where(x => x.ParentID == parentID).ToList();
            var others = nodes.Where(x => x.ParentID != parentID).ToList();
            foreach (var c in children)
            {
                c.ChildList = getChildNodes(c.ID, others);
            }
            return children;
        }
    }
}
