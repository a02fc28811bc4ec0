/*
 * Turns a flat list of DZ_ColorType rows into a tree for binding. Rows whose ParentId is the
 * string "0" become roots, and every other row is nested under the row whose Id matches its
 * ParentId.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace LorriVo
{
    public class ViewModelColorType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private List<DZ_ColorType> treenodes = new List<DZ_ColorType>();

        public List<DZ_ColorType> TreeNodes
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

        public ViewModelColorType(List<DZ_ColorType> treeNodes)
        {
            this.TreeNodes = treeNodes;

            // Rows with a null ParentId never match "0", so they never become roots.
            TreeNodes = getChildNodes("0", treenodes);

        }

        /// <summary>
        /// Each call returns new lists but sets ChildList on the objects passed in. Rows whose
        /// chain of parents never reaches "0" are left out of the tree and their ChildList is not
        /// touched.
        /// </summary>
        List<DZ_ColorType> getChildNodes(string parentID, List<DZ_ColorType> nodes)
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
