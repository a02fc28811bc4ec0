/*
 * Shows a modal picker over a tree of part types. Selecting a node stores its id in Id, and
 * confirming succeeds only once an id is set, returning true through DialogResult so the caller
 * can read Id.
 */
using LorriVo;
using quarovia.Popup;
using BRIRIVIK;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.UC_Control.Operation3D
{
    public partial class ShareProSelectType : Window
    {
        /// <summary>
        /// Stays "" until a PartsType node is selected; Button_Click_1 refuses to confirm while it
        /// is empty.
        /// </summary>
        public string Id = "";
        public ShareProSelectType()
        {
            InitializeComponent();
            // The tree comes from SelectPartsBasePartsType(0). When they exist, the first root is
            // expanded and its first child is marked selected; the count checks keep an empty tree
            // or childless root from failing.
            ViewModel ve = new ViewModel(new RightMenuServices().SelectPartsBasePartsType(0));
            TreePartsBasePartsType.DataContext = ve.TreeNodes;
            if (ve.TreeNodes.Count > 0)
            {
                ve.TreeNodes[0].IsExpanded = true;
                if (ve.TreeNodes[0].ChildList.Count > 0)
                {
                    ve.TreeNodes[0].ChildList[0].IsSelected = true;
                }
            }
        }
        private void TreePartsBasePartsType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A selection that is not a PartsType returns early and keeps the previous Id.
            PartsType item = (sender as TreeView).SelectedItem as PartsType;
            if (item == null)
            {
                return;
            }
            this.Id = item.id;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (this.Id == "")
            {
                CXMessageBox tip = new CXMessageBox(BoxType.Info, "请选择分类");
                tip.ShowDialog();
                return;
            }
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling returns false from ShowDialog and leaves Id as it was.
            this.DialogResult = false;
        }
       
    }
}
