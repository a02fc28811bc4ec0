/*
 * Shows a dialog that lists the user's custom part categories, fetched from RightMenuServices. It
 * works either as an editor or as a picker, depending on the status string given to the
 * constructor. On load, InitCollectClass adds a fixed uncategorized row with id 0 and then one row
 * per fetched category through AddItem, which builds each row's controls in code and wires their
 * handlers. In editor mode, hovering reveals edit and delete buttons and Enter in a row's box
 * renames through the service; the handlers find related controls by walking Parent and Children.
 * In picker mode each row is a button whose click stores its id in TypeId and closes the window.
 */
using LorriVo.OnlineDecor;
using BRIRIVIK;
using quarovia.Popup;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace quarovia.ChildForm
{
    /// <summary>
    /// EditCollection.xaml 的交互逻辑
    /// </summary>
    public partial class EditCollection : Window
    {
        /// <summary>
        /// Id of the category picked in mode "1", as the string form of the row button's Tag. It
        /// stays "0", the same id as the uncategorized row, when the window closes without a pick.
        /// </summary>
        public string TypeId { get; set; }
        /// <summary>
        /// Mode string: "1" builds picker buttons and any other value builds editable rows.
        /// btn_Submit runs its duplicate check only for "0" and "1", so other values add without
        /// one.
        /// </summary>
        private string _status { get; set; }
        /// <summary>
        /// Filled by InitCollectClass with the fetched categories; Edit_KeyDown checks rename
        /// targets against these names.
        /// </summary>
        List<LorriVo.tbl_type> list = new List<LorriVo.tbl_type>();


        /// <summary>
        /// Only stores the mode and the default TypeId; the rows are built later, when the window
        /// raises Loaded.
        /// </summary>
        public EditCollection(string status)
        {
            InitializeComponent();
            TypeId = "0";
            _status = status;
        }

        /// <summary>
        /// Switches a row into edit mode. The clicked button sits in the StackPanel inside the
        /// row's label Grid, so two Parent steps reach that Grid, which is hidden. One more step
        /// reaches the row Grid, whose TextBox is shown holding the label's current text.
        /// </summary>
        private void EditCollection_Click(object sender, RoutedEventArgs e)
        {
            var grid = (Grid)((StackPanel)((Button)sender).Parent).Parent;
            grid.Visibility = Visibility.Hidden;
            string classvalue = "";
            // The label Grid holds one TextBlock and the button panel, so this loop ends holding
            // the label's text.
            foreach (var item in grid.Children)
            {
                if (item.GetType().Name == "TextBlock")
                {
                    classvalue = ((TextBlock)item).Text;
                }
            }

            var rowGrid = (Grid)grid.Parent;
            foreach (var item in rowGrid.Children)
            {
                if (item.GetType().Name == "TextBox")
                {
                    var edit = (TextBox)item;
                    edit.Focusable = true;
                    edit.Visibility = Visibility.Visible;
                    edit.Text = classvalue;
                }

            }
        }

        private void CloseCollection_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the new-category input panel in place of the add button; btn_Cancle reverses this.
        /// </summary>
        private void NewAdd_Click(object sender, RoutedEventArgs e)
        {
            btn_NewAdd.Visibility = Visibility.Hidden;
            grid_InputClass.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Deletes a category row. AddItem gives the uncategorized row no delete button, so only
        /// fetched or newly added rows reach here.
        /// </summary>
        private void DeleteCollection_Click(object sender, RoutedEventArgs e)
        {
            var grid = (Grid)((StackPanel)((Button)sender).Parent).Parent;
            string strClassValue = "";
            string strClassId = "";
            var rowGrid = (Grid)grid.Parent;
            foreach (var item in rowGrid.Children)
            {
                if (item.GetType().Name == "TextBox")
                {
                    var edit = (TextBox)item;
                    edit.Text = strClassValue;
                    // The TextBox Tag holds the int category id set by AddItem, so its string form
                    // is never empty for rows built there.
                    strClassId = edit.Tag.ToString();
                }
            }
            if (!string.IsNullOrEmpty(strClassId))
            {

                // The notice's result isn't read, so the delete call runs as soon as the box is
                // closed.
                CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "删除分类收藏的产品将移动到未分类下！");
                cXMessageBox.ShowDialog();

                // The row Grid leaves the list only when the service reports success; otherwise it
                // stays where it is.
                if (RightMenuServices.DeleteCustomPartsTypes(strClassId).Result)
                {
                    gridItemsClass.Children.Remove(rowGrid);
                }
            }
        }

        /// <summary>
        /// Adds the category typed in txt_InputClass. The trimmed text must be non-empty and must
        /// not match a name already shown. The service then creates the category, and a row is
        /// appended with the id it returns.
        /// </summary>
        private void btn_Submit(object sender, RoutedEventArgs e)
        {
            string classvalueNew = txt_InputClass.Text.Trim();
            if (string.IsNullOrEmpty(classvalueNew))
            {
                CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "输入的分类不能为空！请输入分类");
                cXMessageBox.ShowDialog();
                return;
            }
            bool isExist = false;
            // Counted before the new row is added; it sets the new row's index tag below.
            var intCount = gridItemsClass.Children.Count;
            foreach (var itemBtn in gridItemsClass.Children)
            {
                // Editor rows are compared through their TextBox text, which AddItem sets to the
                // category name.
                if (_status == "0")
                {
                    if (itemBtn is Grid)
                    {
                        var grid = (Grid)itemBtn;
                        foreach (var item in grid.Children)
                        {
                            if (item.GetType().Name == "TextBox")
                            {
                                var edit = (TextBox)item;
                                if (classvalueNew == edit.Text)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (_status == "1")
                {
                    // Mode "1" content Grids hold only TextBlocks; the first one is the name.
                    if (itemBtn is Button)
                    {
                        var content = (Button)itemBtn;
                        var rowGrid = (Grid)content.Content;
                        foreach (var item in rowGrid.Children)
                        {
                            if (item.GetType().Name == "TextBlock")
                            {
                                var edit = (TextBlock)item;
                                if (classvalueNew == edit.Text)
                                {
                                    isExist = true;
                                }
                                break;
                            }
                        }
                    }
                }
                // Leaves the outer loop on the first match; the inner breaks only end the scan of
                // one row.
                if (isExist)
                {
                    break;
                }
            }
            if (isExist)
            {
                CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "输入的分类已经存在！请修改分类名称");
                cXMessageBox.ShowDialog();
                return;
            }

            // Passes "0" as the id, where Edit_KeyDown passes the row's own id. The returned
            // object carries both a success flag and the new category's ID.
            var intresult = RightMenuServices.EditOrAddCustomPartsTypes(classvalueNew, "0");
            if (intresult.Result)
            {
                // Example: with the uncategorized row and three fetched rows, intCount is 4 and
                // the new row's tag is 5. The input panel stays open with its text cleared, so
                // another name can be entered straight away.
                var intTag = intCount + 1;
                txt_InputClass.Text = "";
                AddItem(classvalueNew, intresult.ID, intTag);
            }
        }

        /// <summary>
        /// Clears any typed text and swaps the input panel back for the add button.
        /// </summary>
        private void btn_Cancle(object sender, RoutedEventArgs e)
        {
            txt_InputClass.Text = "";
            btn_NewAdd.Visibility = Visibility.Visible;
            grid_InputClass.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Lets the user drag the window while the left button is held; DragMove needs that button
        /// pressed, which this event ensures.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        /// <summary>
        /// Hover highlight for an editor row. It sets the row background, then shows the first
        /// StackPanel of the row's first child Grid, which is the panel holding the edit and delete
        /// buttons.
        /// </summary>
        private void Row_MouseEnter(object sender, MouseEventArgs e)
        {
            var topGrid = (Grid)sender;
            topGrid.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#444851"));
            foreach (var item in topGrid.Children)
            {
                if (item.GetType().Name == "Grid")
                {
                    var tbxGrid = (Grid)item;
                    foreach (var item1 in tbxGrid.Children)
                    {
                        if (item1.GetType().Name == "StackPanel")
                        {
                            var stackpanel = (StackPanel)item1;
                            stackpanel.Visibility = Visibility.Visible;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Undoes Row_MouseEnter. It restores #626669, the same color AddItem gives the TextBox
        /// background, and hides the button panel again.
        /// </summary>
        private void Row_MouseLeave(object sender, MouseEventArgs e)
        {
            var topGrid = (Grid)sender;
            topGrid.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#626669"));
            foreach (var item in topGrid.Children)
            {
                if (item.GetType().Name == "Grid")
                {
                    var tbxGrid = (Grid)item;
                    foreach (var item1 in tbxGrid.Children)
                    {
                        if (item1.GetType().Name == "StackPanel")
                        {
                            var stackpanel = (StackPanel)item1;
                            stackpanel.Visibility = Visibility.Hidden;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        private void Edit_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Leaving the box without pressing Enter drops the edit. The box is hidden, the label Grid
        /// returns with its old text, and nothing is sent to the service.
        /// </summary>
        private void Edit_LostFocus(object sender, RoutedEventArgs e)
        {
            var edit = (TextBox)sender;
            edit.Visibility = Visibility.Hidden;

            var tbxGrid = (Grid)edit.Parent;
            foreach (var item in tbxGrid.Children)
            {
                if (item.GetType().Name == "Grid")
                {
                    var grid = (Grid)item;
                    grid.Visibility = Visibility.Visible;
                    break;
                }
            }
        }

        /// <summary>
        /// Commits a rename on Enter. It hides the box, shows the label Grid again and finds its
        /// TextBlock, and rejects a name already in list. It then sends the new name with the row
        /// id and updates the label only if the service succeeds.
        /// </summary>
        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            // The handler ignores every key other than Return, so normal typing is unaffected.
            if (e.Key != Key.Return)
            {
                return;
            }

            var edit = (TextBox)sender;
            TextBlock label = null;
            string classvalue = edit.Text.Trim();
            // The box is hidden before any check, so a rejected or failed rename leaves the label
            // showing the old name.
            edit.Visibility = Visibility.Hidden;

            var tbxGrid = (Grid)edit.Parent;
            foreach (var item in tbxGrid.Children)
            {
                if (item.GetType().Name == "Grid")
                {
                    var grid = (Grid)item;
                    grid.Visibility = Visibility.Visible;
                    foreach (var item1 in grid.Children)
                    {
                        if (item1.GetType().Name == "TextBlock")
                        {
                            label = (TextBlock)item1;
                        }
                    }
                    break;
                }

            }
            #region 改动类名
            // Matches exactly and case-sensitively against the names held in list.
            if (list.Any(m => m.Name == classvalue))
            {
                CXMessageBox cXMessageBox = new CXMessageBox(BoxType.Info, "修改后的分类已经存在！请修改分类名称");
                cXMessageBox.ShowDialog();
                return;
            }

            // The Tag set by AddItem is the category id, so this call targets that existing
            // category.
            string id = edit.Tag.ToString();
            if (RightMenuServices.EditOrAddCustomPartsTypes(classvalue, id).Result)
            {
                if (label != null)
                {
                    label.Text = classvalue;
                }
            }
            #endregion

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            InitCollectClass();
        }

        /// <summary>
        /// Builds the rows in order. The uncategorized entry gets index 0 and id 0, then the
        /// fetched categories get indexes 1, 2, and so on, in the order the service returns them.
        /// </summary>
        private void InitCollectClass()
        {
            AddItem("未分类", 0, 0);
            list = RightMenuServices.GetCustomPartsTypes();
            int i = 1;
            foreach (var item in list)
            {
                AddItem(item.Name, item.Id, i);
                i++;
            }
        }

        /// <summary>
        /// Appends one row to gridItemsClass. content is the display name and tid the category id
        /// kept in Tag; index becomes the Tag of an editor row's outer Grid, and picker rows ignore
        /// it.
        /// </summary>
        private void AddItem(string content, int tid, int index)
        {
            // Picker row: a button whose Tag holds the id, with a content Grid showing the name on
            // the left and a confirm text on the right. Submit_Click reads the Tag.
            if (this._status == "1")
            {
                Button button = new Button();
                button.Tag = tid;
                button.Style = FindResource("Listbtnopt") as Style;
                button.Height = 30;
                button.VerticalAlignment = VerticalAlignment.Center;
                button.Cursor = Cursors.Hand;
                button.Click += Submit_Click;
                Grid grid = new Grid();
                grid.Width = 240;
                TextBlock textBlock = new TextBlock();
                textBlock.VerticalAlignment = VerticalAlignment.Center;
                textBlock.HorizontalAlignment = HorizontalAlignment.Left;
                textBlock.Margin = new Thickness(15, 0, 0, 0);
                textBlock.Text = content;
                textBlock.FontSize = 14;
                grid.Children.Add(textBlock);

                TextBlock textBlockSure = new TextBlock();
                textBlockSure.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#1296db"));
                textBlockSure.VerticalAlignment = VerticalAlignment.Bottom;
                textBlockSure.HorizontalAlignment = HorizontalAlignment.Right;
                textBlockSure.Margin = new Thickness(0, 0, 15, 0);
                textBlockSure.Text = "确认";
                textBlockSure.FontSize = 14;
                grid.Children.Add(textBlockSure);
                button.Content = grid;
                gridItemsClass.Children.Add(button);
            }
            else
            {
                // Editor row layout, which the handlers above depend on. The outer Grid holds the
                // TextBox first, then a label Grid containing the TextBlock followed by the
                // StackPanel of buttons. Both children share the single cell, and only one of box
                // and label Grid is visible at a time.
                Grid topGrid = new Grid();
                topGrid.Tag = index.ToString();
                topGrid.Margin = new Thickness(0, 5, 0, 0);
                topGrid.MouseEnter += Row_MouseEnter;
                topGrid.MouseLeave += Row_MouseLeave;
                TextBox edit = new TextBox();
                edit.Text = content;
                edit.Tag = tid;
                // Starts hidden; EditCollection_Click shows it, and Edit_LostFocus or Edit_KeyDown
                // hide it again.
                edit.Visibility = Visibility.Hidden;
                edit.Width = 200;
                edit.Height = 22;
                edit.Padding = new Thickness(5, 3, 0, 0);
                edit.Margin = new Thickness(5, 0, 0, 0);
                edit.BorderThickness = new Thickness(1, 1, 1, 1);
                edit.FontSize = 14;
                edit.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                edit.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));
                edit.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#626669"));
                edit.HorizontalAlignment = HorizontalAlignment.Left;
                edit.GotFocus += Edit_GotFocus;
                edit.LostFocus += Edit_LostFocus;
                edit.KeyDown += Edit_KeyDown;
                topGrid.Children.Add(edit);

                Grid tbxGrid = new Grid();
                topGrid.Children.Add(tbxGrid);
                TextBlock label = new TextBlock();
                label.Text = content;
                label.Tag = tid;
                label.VerticalAlignment = VerticalAlignment.Center;
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.Margin = new Thickness(5, 0, 0, 0);
                label.FontSize = 14;
                tbxGrid.Children.Add(label);
                StackPanel stackpanel = new StackPanel();
                stackpanel.Visibility = Visibility.Hidden;
                stackpanel.VerticalAlignment = VerticalAlignment.Center;
                stackpanel.HorizontalAlignment = HorizontalAlignment.Right;
                stackpanel.Orientation = Orientation.Horizontal;
                stackpanel.Margin = new Thickness(0, 0, 5, 0);
                tbxGrid.Children.Add(stackpanel);
                // The uncategorized row keeps an empty button panel, so it can't be renamed or
                // deleted from this dialog.
                if (content != "未分类")
                {
                    Button editClass = new Button();
                    editClass.Style = FindResource("edit") as Style;
                    editClass.Click += EditCollection_Click;
                    editClass.VerticalAlignment = VerticalAlignment.Center;
                    editClass.HorizontalAlignment = HorizontalAlignment.Right;
                    stackpanel.Children.Add(editClass);
                    Button deleteClass = new Button();
                    deleteClass.Style = FindResource("delet") as Style;
                    deleteClass.Click += DeleteCollection_Click;
                    deleteClass.VerticalAlignment = VerticalAlignment.Center;
                    deleteClass.HorizontalAlignment = HorizontalAlignment.Right;
                    stackpanel.Children.Add(deleteClass);
                }
                gridItemsClass.Children.Add(topGrid);
            }
        }

        /// <summary>
        /// Picker choice: stores the clicked button's id and closes, so TypeId holds the choice
        /// once the window has closed.
        /// </summary>
        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            var btnSelect = (Button)sender;
            TypeId = btnSelect.Tag.ToString();
            Close();
        }
    }
}
