/*
 * Turns a flat list of TableType entries into a tree for binding. The constructor stores the list,
 * then replaces TreeNodes with the entries whose ParentID is "0" once getChildNodes has filled in
 * every ChildList beneath them. Entries that cannot be reached from a "0" root are left out.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.ComponentModel;

namespace LorriVo.standard
{
    public class ViewModelTableType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private List<TableType> treenodes = new List<TableType>();
        public List<TableType> TreeNodes
        {
            get { return treenodes; }
            // Only assigning a new list raises PropertyChanged; adding to or removing from the
            // current list raises nothing.
            set { treenodes = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("TreeNodes")); }
        }
        public ViewModelTableType(List<TableType> treeNodes)
        {
            TreeNodes = treeNodes;
            TreeNodes = getChildNodes("0", treenodes);
        }
        private List<TableType> getChildNodes(string parentID, List<TableType> nodes)
        {
            // Matching uses ordinal string equality, so "0" and "00" differ and a null ParentID
            // never matches. A child whose parent ID is shared by two nodes may be attached under
            // both.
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
