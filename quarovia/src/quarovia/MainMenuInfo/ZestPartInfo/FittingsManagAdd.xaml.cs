/*
 * Edit dialog that shows one record model at a time: each Bind_ method stores the model in a
 * property and calls BindData, which reveals that record's panel and links its controls to the
 * model's properties by name. Controls must be named obj_{TypeName}_{PropertyName}; BindData
 * copies each property into a matching TextBox, or selects the matching ComboBox item, then hooks
 * change handlers that write edits back into the same model object. For the door-set record the
 * two combo boxes are filled before BindData runs so the stored value can be preselected. Confirm
 * raises OnAddClick so the owner can read the edited model; Cancel just closes.
 */
using quarovia.Popup;
using VelsaLix;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace quarovia.MainMenuInfo.ZestPartInfo
{
    /// <summary>
    /// FittingsManagAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FittingsManagAdd : Window
    {

        public FittingsManagAdd()
        {

            InitializeComponent();
        }


        #region 门套线关联表

        /// <summary>
        /// Door-set record being edited; BindData's handlers change this same object in place, so
        /// the owner reads it here after OnAddClick.
        /// </summary>
        public TableDoorSets_Model _TableDoorSets_Model { get; set; }
        public void Bind_TableDoorSets_Model(List<TableDoorType_Model> doortype, List<TableDoorLink_Model> doorlink, TableDoorSets_Model _Model)
        {
            this.obj_TableDoorSets.Visibility = System.Windows.Visibility.Visible;
            _TableDoorSets_Model = _Model;
            // Filling the boxes first matters: BindData preselects by matching the stored value
            // against items already in each box.
            BindCombBox_DoorType(doortype);
            BindCombBox_DoorLink(doorlink);
            BindData(_TableDoorSets_Model, this.obj_TableDoorSets);
        }

        public void BindCombBox_DoorLink(List<TableDoorLink_Model> doorlink)
        {
            foreach (var model in doorlink)
            {
                // The ID goes into the TextBlock's DataContext and the label into Text; BindData
                // and the handler below rely on this ComboBoxItem holding a TextBlock.
                TextBlock block = new TextBlock();
                block.DataContext = model.ID;
                var text = model.Name;
                if (!string.IsNullOrEmpty(model.CoverType))
                {
                    // Example: name A, cover type B and colour C give "A (B) (C)"; empty parts are
                    // left out.
                    text = text + " (" + model.CoverType + ")";
                }
                if (!string.IsNullOrEmpty(model.PartsColor))
                {
                    text = text + " (" + model.PartsColor + ")";
                }
                block.Text = text;
                ComboBoxItem item = new ComboBoxItem();
                item.Content = block;
                this.obj_TableDoorSets_Model_GoodsID.Items.Add(item);

            }


            // When the chosen link changes, its cover type is copied into the cover-type field,
            // looked up by ID in the same list that filled the box.
            this.obj_TableDoorSets_Model_GoodsID.SelectionChanged += ((s, e) =>
            {
                var blcok_comb = ((s as ComboBox).SelectedItem as ComboBoxItem).Content as TextBlock;
                var combtxt = blcok_comb.DataContext.ToString();
                // Find returns null when no ID matches, and the field is then left unchanged.
                var curmodel = doorlink.Find(x => { return x.ID == combtxt; });
                if (curmodel != null)
                {
                    this.obj_TableDoorSets_Model_ConverType.Text = curmodel.CoverType;
                }
            });
        }

        public void BindCombBox_DoorType(List<TableDoorType_Model> doortype)
        {
            foreach (var model in doortype)
            {
                TextBlock block = new TextBlock();
                block.DataContext = model.ID;
                // Only the door type is shown; the ID in DataContext is what BindData stores in
                // the model.
                block.Text = model.DoorType;
                ComboBoxItem item = new ComboBoxItem();
                item.Content = block;
                this.obj_TableDoorSets_Model_DoorTypeID.Items.Add(item);
            }


        }

        #endregion
        #region 门搭线型号信息

        public TableDoorLink_Model _TableDoorLink_Model { get; set; }
        public void Bind_TableDoorLink_Model(TableDoorLink_Model _Model)
        {
            _TableDoorLink_Model = _Model;
            BindData(_TableDoorLink_Model, this.obj_TableDoorLink);

        }

        #endregion

        #region 门套信息表

        public TableDoorType_Model _TableDoorType_Model { get; set; }
        public void Bind_TableDoorType_Model(TableDoorType_Model _Model)
        {
            _TableDoorType_Model = _Model;
            BindData(_TableDoorType_Model, this.obj_TableDoorType);

        }
        #endregion

        #region 柜板花色库显示表管理

        public TableGuiBoard_Model _TableGuiBoard_Model { get; set; }
        public void Bind_TableGuiBoard_Model(TableGuiBoard_Model _Model)
        {
            _TableGuiBoard_Model = _Model;
            BindData(_TableGuiBoard_Model, this.obj_TableGuiBoard);

        }

        #endregion

        #region 业务员

        public TableSales_Model _TableSales_Model { get; set; }
        internal void Bind_TableSales_Model(TableSales_Model model)
        {
            _TableSales_Model = model;
            BindData(_TableSales_Model, this.obj_TableSales_Model);
        }

        #endregion

        #region 材质信息表

        public TableMatType_Model _TableMatType_Model { get; set; }
        internal void Bind_TableMatType_Model(TableMatType_Model model)
        {
            _TableMatType_Model = model;
            BindData(_TableMatType_Model, this.obj_TableMatType_Model);
        }

        #endregion


        #region 公共绑定数据

        /// <summary>
        /// T only types the parameter; control names come from the runtime type name, so a
        /// TableGuiBoard_Model looks for controls like obj_TableGuiBoard_Model_ColorName.
        /// </summary>
        public void BindData<T>(T model, StackPanel stack)
        {
            stack.Visibility = System.Windows.Visibility.Visible;
            Type t = model.GetType();

            string name = t.Name;
            PropertyInfo[] ps = t.GetProperties();
            foreach (PropertyInfo pro in ps)
            {
                string obj_name = "obj_" + name + "_" + pro.Name;
                // The search stays inside the given panel's logical tree; properties without a
                // matching control are skipped.
                var obj = LogicalTreeHelper.FindLogicalNode(stack, obj_name);

                if (obj != null)
                {
                    Type it = obj.GetType();
                    var value = pro.GetValue(model);
                    if (value == null)
                    {
                        // A null is replaced by an empty string in the model itself, which needs a
                        // string-typed property, so the field then shows empty text.
                        pro.SetValue(model, "");
                    }
                    string objText = pro.GetValue(model).ToString();
                    // Controls are matched by exact type name, so a subclass of TextBox or
                    // ComboBox is not bound.
                    if (it.Name == "TextBox")
                    {
                        (obj as TextBox).Text = objText;
                        (obj as TextBox).TextChanged += ((s, e) =>
                        {
                            TextBox tb = s as TextBox;
                            // The property name is the fourth '_'-separated part of the control
                            // name: obj_TableSales_Model_Name splits into obj, TableSales, Model
                            // and Name and gives Name, which needs exactly one underscore in the
                            // type name and none in the property name.
                            var curr_name = tb.Name.Split('_')[3];
                            var currfg = model.GetType().GetProperty(curr_name);
                            if (currfg != null)
                            {
                                // Text is trimmed before it is stored, so leading and trailing
                                // spaces never reach the model.
                                currfg.SetValue(model, tb.Text.Trim());
                            }
                        });
                    }
                    else if (it.Name == "ComboBox")
                    {
                        ComboBox c = obj as ComboBox;

                        foreach (var item in c.Items)
                        {
                            var childvalue = ((item as ComboBoxItem).Content as TextBlock);
                            // An item matches on its shown text or its ID, so a stored name or a
                            // stored ID both preselect it; the first match wins.
                            if (childvalue.Text == objText || childvalue.DataContext.ToString() == objText)
                            {
                                // This runs before the handler below is attached, so the initial
                                // selection does not write back into the model.
                                c.SelectedItem = item;
                                break;
                            };
                        }
                        c.SelectionChanged += ((s, e) =>
                        {
                            var comb = s as ComboBox;
                            // The ID from DataContext, not the shown text, is what is written into
                            // the model.
                            var combtxt = ((comb.SelectedItem as ComboBoxItem).Content as TextBlock).DataContext.ToString();
                            var curr_name = comb.Name.Split('_')[3];
                            var currfg = model.GetType().GetProperty(curr_name);
                            if (currfg != null)
                            {
                                currfg.SetValue(model, combtxt);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// The event carries no data; subscribers read the edited model from the _..._Model
        /// properties.
        /// </summary>
        public delegate void AddClick();
        public event AddClick OnAddClick;
        private void Button_click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Determine(object sender, RoutedEventArgs e)
        {

            // The window stays open here; with no subscriber the button does nothing.
            OnAddClick?.Invoke();

        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the borderless window be moved by dragging it.
            DragMove();

        }

        #endregion
    }
}
