/*
 * Lets the user pick a parts subcategory from a tree and hands it back as a dialog result. The
 * tree data loads once the window has rendered. Selection changes keep ret_TablePartsType set only
 * for nodes whose pid is not "0". Enter closes with DialogResult true only when such a node is
 * held; otherwise it shows an error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LorriVo.MotorFurnitureModel;
using WPF3D.DAL;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    public partial class manger_Tree : Window
    {
        public manger_Tree()
        {
            InitializeComponent();
            // Loading waits for ContentRendered, so the window is shown before the tree data is
            // fetched.
            ContentRendered += Manger_Tree_ContentRendered;
        }

        private void Manger_Tree_ContentRendered(object sender, EventArgs e)
        {
            LoadMotorFurniture();
        }

        //载入配件信息
        void LoadMotorFurniture()
        {
            var datatabletype = NewPartsBaseHelper.GetTablePartsTypeTree_Zenroro();
            // Expands only the first top-level node, and only if the list has any.
            if (datatabletype.Count > 0)
            {
                (datatabletype[0]).IsExpanded = true;
            }

            // Clearing DataContext first makes the tree rebind even when the same list instance is
            // assigned again.
            chapterTree.DataContext = null;
            chapterTree.DataContext = datatabletype;
        }

        /// <summary>
        /// The caller reads this after ShowDialog returns true; it is null when no valid node is
        /// selected.
        /// </summary>
        public TablePartsType ret_TablePartsType { get; set; }

        private void chapterTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e)
        {
            ret_TablePartsType = null;
            // A node with pid "0" is rejected, so only child categories can be returned. Selecting
            // such a node also clears any earlier choice, since the property is reset first.
            TablePartsType temp = (TablePartsType)chapterTree.SelectedItem;
            if (temp != null)
            {
                if (temp.pid != "0")
                {
                    ret_TablePartsType = temp;
                }
            }
        }
        
        /// <summary>
        /// Application base directory, read once when the class is first used.
        /// </summary>
        public static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        private void Close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        private void TreeViewItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void Enter(object sender, RoutedEventArgs e)
        {
            if (ret_TablePartsType != null)
            {
                // Setting DialogResult closes a window shown with ShowDialog and makes that call
                // return true.
                DialogResult = true;
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("请正确选择子分类");
            }
        }

        private void Cancel(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
