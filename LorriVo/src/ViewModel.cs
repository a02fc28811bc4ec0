/*
 * Turns a flat list of PartsType nodes into a tree for binding. The constructor stores the list,
 * then replaces TreeNodes with the nodes whose pid is "-1" once getChildNodes has filled in every
 * ChildList beneath them. Nodes that cannot be reached from a "-1" root are left out.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.ComponentModel;

namespace LorriVo
{
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private List<PartsType> treenodes = new List<PartsType>();
        public List<PartsType> TreeNodes
        {
            get { return treenodes; }
            set { treenodes = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("TreeNodes")); }
        }
        public ViewModel(List<PartsType> treeNodes)
        {
            TreeNodes = treeNodes;
            TreeNodes = getChildNodes("-1", treenodes);
        }
        /// <summary>
        /// Each call passes on only the nodes that did not match at this level, so recursion depth
        /// never exceeds the node count. A leaf gets an empty ChildList, not null.
        /// </summary>
        private List<PartsType> getChildNodes(string parentID, List<PartsType> nodes)
        {
            var children = nodes.Where(x => x.pid == parentID).ToList();
            var others = nodes.Where(x => x.pid != parentID).ToList();
            foreach (var c in children)
            {
                c.ChildList = getChildNodes(c.id, others);
            }
            return children;
        }
    }
}
