/*
 * Dialog for creating or renaming a user parts category. The one-argument constructor preselects
 * and locks the type combo. The two-argument one fills in the name and maps a stored type of 0 or
 * 2 to a combo index. Confirming calls EditUserPartsType, creating under PId when Id is 0 and
 * editing Id otherwise. On success it closes with DialogResult true; on failure it shows the
 * service message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LorriVo;
using quarovia.Popup;
using BririVik;

namespace quarovia.MainMenuInfo
{
    /// <summary>
    /// CreateOrEditProductType.xaml 的交互逻辑
    /// </summary>
    public partial class CreateOrEditProductType : Window
    {
        /// <summary>
        /// Parent id, sent only when creating, that is while Id is still 0.
        /// </summary>
        public string PId = "";
        /// <summary>
        /// Zero means create; any other value edits that existing category and sends an empty
        /// parent id.
        /// </summary>
        public int Id; 
        //目录类型:0上传图文件夹、1公司维护文件夹、2个人创建文件夹、3实操案例、4网络连接
        /// <summary>
        /// 编辑分级
        /// </summary>
        /// <param name="type"></param>
        public CreateOrEditProductType(int type)
        {
            InitializeComponent();
            // The type is taken directly as the combo index, and the user cannot change it.
            this.comPartsSubType.IsEnabled = false;
            this.comPartsSubType.SelectedIndex = type;
        }

      

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        public CreateOrEditProductType(int type,string name)
        {
            InitializeComponent();
            this.textPSTypeName.Text = name;
            // Combo index 0 stands for type 0 and index 1 for type 2; any other type leaves the
            // index as the layout set it.
            if (type == 0)
            {
                this.comPartsSubType.SelectedIndex = 0;
            }
            else if (type == 2)
            {
                this.comPartsSubType.SelectedIndex = 1;
            }
         }

        //窗口拖动
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }
        //关闭窗口
        private void Button_click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        //创建分类
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string pstypeName = this.textPSTypeName.Text.Trim();
            if (pstypeName == "" || comPartsSubType.SelectedIndex==-1)
            {
                CXMessageBox box=new CXMessageBox(BoxType.Warrning,"请填写名称和类型");
                box.ShowDialog();
                return;
            }
            int type=-1;
            // Reverses the constructor's mapping: index 0 sends type 0 and index 1 sends type 2.
            if (comPartsSubType.SelectedIndex==0)
            {
                type = 0;
            }
            else if (comPartsSubType.SelectedIndex == 1)
            {
                type = 2;
            }
            ResultClass<string> result = new ResultClass<string>();
            if (Id == 0)
            {
                result = UploadModelServices.EditUserPartsType("", PId, type.ToString(), pstypeName);
            }
            else
            {
                result = UploadModelServices.EditUserPartsType(Id.ToString(), "", type.ToString(), pstypeName);
            }
            if (result.Result)
            {
                // Setting DialogResult closes the dialog and makes ShowDialog return true.
                this.DialogResult = true;
            }
            else
            {
                CXMessageBox box = new CXMessageBox(BoxType.Warrning, result.Msg);
                box.ShowDialog();
            }
        }

        /// <summary>
        /// Makes the same create-or-edit call as the confirm button, but without validation or
        /// message boxes, and returns the service's Result flag.
        /// </summary>
        public bool CreateType(string pstypeName, int type)
        {
            //返回是否成功创建 
            string targetPID = this.PId;
            string targetPstype = type.ToString();
            ResultClass<string> result = new ResultClass<string>();
            if (Id == 0)
            {
                result = UploadModelServices.EditUserPartsType("", targetPID, targetPstype, pstypeName);
            }
            else
            {
                result = UploadModelServices.EditUserPartsType(Id.ToString(), "", targetPstype, pstypeName);
            }
            if (result.Result)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
