/*
 * Builds simple WPF tables out of StackPanels from a DataTable and column definitions: one header
 * row of text blocks goes in the title panel, and each data row becomes a horizontal StackPanel
 * wrapped in a Border in the body panel. Each row panel keeps the value of the row's first column
 * as its DataContext, which later serves as the row ID when a row is picked. Selection is shown
 * only by background colour: SetSelect paints a fixed grey and ClearSelectItem resets every row,
 * so callers clear first to keep a single highlighted row. Mouse handlers from the row and column
 * models are attached as rows and cells are created.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    #region 创建常用表格

    public class CreateTableHelper
    {
        /// <summary>
        /// 追加数据
        /// </summary>
        /// <param name="titlePanel"></param>
        /// <param name="bodyPanel"></param>
        /// <param name="data"></param>
        /// <param name="models"></param>
        /// <param name="rowModel"></param>
        public void CreateTable_Append(StackPanel titlePanel, StackPanel bodyPanel, DataTable data, VelsaLix.CreateColumnModel[] models, VelsaLix.CreateRowModel rowModel = null)
        {

            // Nothing is cleared and no header is written here, so the rows go after whatever the
            // body panel already holds.
            foreach (DataRow row in data.Rows)
            {
                var rowid = CreateRow(bodyPanel, rowModel, row[0].ToString());
                foreach (var model in models)
                {
                    // The DataRow indexer looks the column up by name, so every model's TitleKey
                    // must name a column of the table here; a DBNull cell is not null and turns
                    // into an empty string through ToString.
                    var cell = row[model.TitleKey];
                    if (cell != null)
                    {
                        var obj_tb = Create_Column(cell.ToString(), model);
                        rowid.Children.Add(obj_tb);
                    }
                }
            }



        }

        /// <summary>
        /// CreateTable
        /// </summary>
        /// <param name="titlePanel">标题容器</param>
        /// <param name="bodyPanel">数据容器</param>
        /// <param name="data">数据集</param>
        /// <param name="models">引用实体类model</param>
        /// <param name="rowModel">表格行列对象定义</param>
        /// <param name="selectId">选中行的ID</param>
        public void CreateTable(StackPanel titlePanel, StackPanel bodyPanel, DataTable data, VelsaLix.CreateColumnModel[] models, VelsaLix.CreateRowModel rowModel = null, string selectId = "")
        {
            // Both panels are emptied first, so calling this again redraws the whole table instead
            // of adding to it.
            titlePanel.Children.Clear();
            bodyPanel.Children.Clear();
            foreach (var model in models)
            {

                // Header cells are built with Create_Column, so they take the column's Height,
                // 12pt font, top margin and column mouse handler rather than TitleHeight.
                TextBlock Ti_name = Create_Column(model.TitleName, model);
                titlePanel.Children.Add(Ti_name);
            }

            foreach (DataRow row in data.Rows)
            {
                // The DataTable's first column is the row ID whatever its name; it is stored on
                // the row and compared with selectId.
                var ctId = row[0].ToString();
                var rowid = CreateRow(bodyPanel, rowModel, ctId);
                foreach (var model in models)
                {
                    string titlekey = "";
                    // A model whose TitleKey is not a column of the table still gets an empty
                    // cell, so each row has one cell per model and stays lined up with the header.
                    if (data.Columns[model.TitleKey] != null)
                    {
                        var cell = row[model.TitleKey];
                        if (cell != null)
                        {
                            titlekey = cell.ToString();
                        }
                    }


                    var obj_tb = Create_Column(titlekey, model);



                    rowid.Children.Add(obj_tb);
                }
                // Marks the chosen row again after a redraw; for example, selectId "7" greys the
                // row whose first column reads 7.
                if (selectId == ctId)
                {
                    SetSelect(rowid);
                }
            }
        }

        /// <summary>
        /// CreateRow
        /// </summary>
        /// <param name="parent">表格容器</param>
        /// <param name="model">表格行列对象定义</param>
        /// <param name="Id">行对应的ID</param>
        public StackPanel CreateRow(StackPanel parent, VelsaLix.CreateRowModel model, string Id)
        {
            // Cells sit side by side in a horizontal panel, and the ID kept in DataContext is what
            // SelectItem later reads back.
            StackPanel stack = new StackPanel();
            stack.Orientation = Orientation.Horizontal;
            stack.DataContext = Id;

            // The Border, not the row panel, is what goes into the parent, which is why
            // ClearSelectItem unwraps Border.Child.
            Border border = new Border();
            border.BorderThickness = new Thickness(1, 1, 1, 1);
            border.Child = stack;
            parent.Children.Add(border);

            // Only the row panel gets the row handler, so its sender is the row and not the
            // Border; with a null model the row has no handler.
            if (model != null)
                if (model.RowMousedownEven != null)
                    stack.MouseDown += model.RowMousedownEven;
            return stack;
        }

        /// <summary>
        /// ClearSelectItem
        /// </summary>
        /// <param name="stackPanel">表格容器</param>
        /// <param name="brush">行背景色</param>
        public void ClearSelectItem(StackPanel stackPanel, Brush brush)
        {
            // Each child must be a Border holding a StackPanel, as CreateRow adds them.
            foreach (var obj in stackPanel.Children)
            {
                var stack = ((obj as Border).Child as StackPanel);
                stack.Background = brush;
            }
        }

        /// <summary>
        /// SelectItem
        /// </summary>
        /// <param name="sender">表格行</param>
        /// <param name="id">选中行的ID</param>
        public StackPanel SelectItem(object sender, ref string id)
        {
            // For a sender that is not a StackPanel nothing is selected, id keeps its previous
            // value and null is returned.
            StackPanel stack = sender as StackPanel;
            if (stack != null)
            {
                SetSelect(stack);
                id = stack.DataContext.ToString();
            }

            return stack;
        }

        /// <summary>
        /// SetSelect
        /// </summary>
        /// <param name="stack">表格行</param>
        public void SetSelect(StackPanel stack)
        {
            if (stack != null)
            {
                // The same grey, RGB 125,125,125, is used when a board row is clicked in the board
                // window, so both highlights look alike.
                stack.Background = new SolidColorBrush(Color.FromRgb(125, 125, 125));
            }
        }

        /// <summary>
        /// CreateContextMenu
        /// </summary>
        /// <param name="menu">右键菜单容器</param>
        /// <param name="text">菜单名称</param>
        public MenuItem CreateContextMenu(ContextMenu menu, string text)
        {

            // The item is already in the menu when it is returned, so callers only need to attach
            // Click handlers.
            MenuItem item = new MenuItem();
            item.Header = text;
            menu.Items.Add(item);
            return item;
        }


        /// <summary>
        /// Create_Title
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="model">表格行列对象定义</param>
        public TextBlock Create_Title(string text, VelsaLix.CreateColumnModel model)
        {
            // Same layout as Create_Column but with TitleHeight, a 14pt font, no top margin and no
            // mouse handler.
            TextBlock tb = new TextBlock();
            tb.Width = model.Width;
            tb.Height = model.TitleHeight;
            tb.TextAlignment = TextAlignment.Center;
            tb.HorizontalAlignment = HorizontalAlignment.Center;
            tb.VerticalAlignment = VerticalAlignment.Center;
            tb.Foreground = model._fontColor;
            tb.FontSize = 14;
            tb.Text = text;
            return tb;
        }


        /// <summary>
        /// Create_Column
        /// </summary>
        /// <param name="model">表格行列对象定义</param>
        /// <param name="text">文本</param>
        public TextBlock Create_Column(string text, VelsaLix.CreateColumnModel model)
        {
            TextBlock tb = new TextBlock();
            tb.Width = model.Width;
            tb.Height = model.Height;
            tb.TextAlignment = TextAlignment.Center;
            tb.HorizontalAlignment = HorizontalAlignment.Center;
            tb.VerticalAlignment = VerticalAlignment.Center;
            // The 5-unit top margin comes on top of Height, so a row lays out as Height plus 5
            // tall.
            tb.Margin = new Thickness(0, 5, 0, 0);
            tb.Foreground = model._fontColor;
            tb.FontSize = 12;
            tb.Text = text;
            // Every cell of the column shares this handler; its sender is the TextBlock, whose
            // Text holds the cell value.
            if (model.ColumnMousedownEven != null)
                tb.MouseDown += model.ColumnMousedownEven;
            return tb;
        }
    }

    #endregion
}
