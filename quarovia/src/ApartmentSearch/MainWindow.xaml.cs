/*
 * Dialog that lets the user pick a province, city and estate plus an area and layout-type filter,
 * pages through apartment layouts fetched from the server, and returns the opened item's value
 * through SelectFilePath and DialogResult. Province, area and type buttons are built at
 * construction, and all cities are fetched once into allCity. A province click filters that cache
 * into city buttons, and a city click stores the city and loads its estates. Area and type changes
 * and the search handler go through Select_SJ_File, which calls Bind_SJ_Estate with the current
 * page state. The paging buttons change PageIndex and call the same path without resetting it.
 */
using JallaNex;
using LorriVo;
using LorriVo.CloudServer_Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRIRIVIK;
using quarovia.MainMenuInfo;
using System.Windows.Interop;

namespace ApartmentSearch
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Every city from the server, loaded once by GetAllShi; BindShi filters this list by
        /// province instead of querying the server again.
        /// </summary>
        public List<Base_City> allCity = new List<Base_City>();
        /// <summary>
        /// Current area and type filters, set by their radio buttons' Checked handlers;
        /// Select_SJ_File queries nothing while either is null, and an Id of "0" means no filter.
        /// </summary>
        public Base_SJ_ApartmentLayoutArea select_Area;
        public SJ_ApartmentLayoutType select_Type;
        /// <summary>
        /// PageIndex is 1-based, PageCount is the row count sent as PageRows, and AllCount is the
        /// total from the last query, used to work out how many pages exist.
        /// </summary>
        public int PageIndex = 1;
        public int PageCount = 6;
        public int AllCount = 0;
        /// <summary>
        /// Value handed back to the caller, taken from the opened item's data context in Open_File.
        /// </summary>
        public string SelectFilePath = "";
        public MainWindow()
        {
            InitializeComponent();
            // Cities are loaded last; only a province click reads them, and that can only happen
            // once construction has finished.
            this.BindSheng();
            // Building the area and type buttons checks their first entries, which raises Checked
            // and sets select_Area and select_Type to the 不限 entries.
            this.Bind_HouseArea();
            this.Bind_HouseType();
            GetAllShi();
        }



        private void Grid_MouseMove(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Button_Close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles the location picker. When hiding it, the province tab is selected first so the
        /// picker reopens at the province level.
        /// </summary>
        private void Opt_ChangeLoc_Click(object sender, RoutedEventArgs e)
        {
            if (Opt_ShowLoc.Visibility == Visibility.Visible)
            {
                item_sheng.IsSelected = true;
                Opt_ShowLoc.Visibility = Visibility.Hidden;
            }
            else
            {
                Opt_ShowLoc.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The window must be visible, a city must be stored in obj_selectcity's data context, and
        /// both filters must be set, or nothing is queried. reselect true restarts at page 1 for a
        /// new search; paging passes false to keep PageIndex.
        /// </summary>
        public void Select_SJ_File(bool reselect = true)
        {
            if (this.Visibility == Visibility.Visible)
            {
                Base_City select_City = this.obj_selectcity.GetControl_DataContext<Base_City>();
                if (select_City != null)
                {
                    if (select_Area != null && select_Type != null)
                    {
                        string loupan = obj_loupan.Text;
                        if (reselect)
                        {
                            PageIndex = 1;
                        }
                        Bind_SJ_Estate(select_City.Id, loupan, select_Area.Id, select_Type.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Posts the filters and page state to the layout list endpoint, then shows the returned
        /// page and refreshes the total, page count and current page labels.
        /// </summary>
        public void Bind_SJ_Estate(string cityId, string loupan = "", string houseArea = "", string houseType = "")
        {
            string Url = "Lorravex_DesignBasics/SJ_Apartmentlayout/GetUpDataList";
            Dictionary<string, string> SJ_Data = new Dictionary<string, string>();
            SJ_Data.Add("cityId", cityId);
            // The "0" id belongs to the 不限 entries added by Bind_HouseArea and Bind_HouseType, so
            // that choice sends no areaId or typeId.
            if (houseArea != "0")
            {
                SJ_Data.Add("areaId", houseArea);
            }
            if (houseType != "0")
            {
                SJ_Data.Add("typeId", houseType);
            }
            // A non-empty estate name switches on a keyword search by estate.
            if (loupan != "")
            {
                SJ_Data.Add("condition", "Estate");
                SJ_Data.Add("keyword", loupan);
            }
            SJ_Data.Add("PageIndex", PageIndex.ToString());
            SJ_Data.Add("PageRows", PageCount.ToString());
            ResultClass<dynamic> RC = RightMenuServices.BasePostData_Ajax(Url, SJ_Data);
            // A null result leaves the list and paging labels as they were.
            if (RC != null)
            {
                List<SJ_Apartmentlayout> list = JsonConvert.DeserializeObject<List<SJ_Apartmentlayout>>(RC.Data.ToString());
                
                // Clears the previous list before the new page is assigned.
                this.obj_Houses.ItemsSource = null;
                this.obj_Houses.ItemsSource = list;
                AllCount = RC.Total;
                allCount.Text = AllCount.ToString();
                // Ceiling division: with AllCount 13 and PageCount 6, 13 % 6 is 1, so the page
                // count is 13 / 6 + 1 = 3; AllCount 12 gives exactly 2, and 0 gives 0.
                int zPage = AllCount % PageCount == 0 ? (AllCount / PageCount) : (AllCount / PageCount + 1);
                AllPages.Text = zPage.ToString();
                nowPage.Text = PageIndex.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the province buttons from the server list sorted by Seq. Clicking one checks
        /// it, switches to the city tab and fills the city buttons through BindShi with the
        /// province Id. An empty response leaves the panel empty.
        /// </summary>
        public void BindSheng()
        {
            this.obj_Provinces.Children.Clear();
            string url = "Base_Manage/Base_Province/GetDataList";
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("SortField", "Seq");
            string RCData = RightMenuServices.BasePostData(url, data);
            if (RCData != "")
            {
                List<Base_Province> clist = JsonConvert.DeserializeObject<List<Base_Province>>(RCData);
                foreach (Base_Province p in clist)
                {
                    RadioButton rdtn = CreateRadioButton(p.Name);
                    rdtn.DataContext = p;
                    rdtn.Click += (s, e) =>
                    {
                        RadioButton asd = s as RadioButton;
                        if (asd != null)
                        {
                            Base_Province City = asd.DataContext as Base_Province;
                            if (City != null)
                            {
                                asd.IsChecked = true;
                                item_city.IsSelected = true;
                                BindShi(City.Id);
                            }
                        }
                    };
                    this.obj_Provinces.Children.Add(rdtn);
                }
            }
        }


        /// <summary>
        /// Fetches every city, sorted by Seq, into allCity; an empty response keeps the previous
        /// list.
        /// </summary>
        public void GetAllShi()
        {
            string url = "Base_Manage/Base_City/GetDataList";
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("SortField", "Seq");
            string RCData = RightMenuServices.BasePostData(url, data);
            if (RCData != "")
            {
                this.allCity = JsonConvert.DeserializeObject<List<Base_City>>(RCData);
            }
        }
        /// <summary>
        /// Fills city buttons from the cached allCity entries whose ProvinceId matches; no match
        /// leaves the panel empty.
        /// </summary>
        public void BindShi(string shengId)
        {
            this.obj_City.Children.Clear();
            List<Base_City> cityList = allCity.FindAll(x => x.ProvinceId == shengId);
            if (cityList != null && cityList.Count > 0)
            {
                foreach (Base_City c in cityList)
                {
                    RadioButton rdtn = CreateRadioButton(c.Name);
                    rdtn.DataContext = c;
                    rdtn.Click += (s, e) =>
                    {
                        RadioButton asd = s as RadioButton;
                        if (asd != null)
                        {
                            Base_City City = asd.DataContext as Base_City;
                            if (City != null)
                            {
                                asd.IsChecked = true;
                                // Closes the picker and stores the city as obj_selectcity's data
                                // context, which Select_SJ_File and obj_selectDT read. The estate
                                // text is cleared before BinDinLouPan, whose first estate, if any,
                                // refills it; no layout query runs here.
                                Opt_ShowLoc.Visibility = Visibility.Hidden;
                                obj_selectcity.Text = City.Name;
                                obj_selectcity.DataContext = City;
                                obj_loupan.Text = "";
                                BinDinLouPan(City.Id);
                            }
                        }
                    };
                    this.obj_City.Children.Add(rdtn);
                }
            }
        }


        /// <summary>
        /// Loads the city's estates into the combo box and selects the first, which raises
        /// obj_loupanComb_SelectionChanged and copies that estate's name into obj_loupan. An empty
        /// list leaves the combo box's items as they were.
        /// </summary>
        public void BinDinLouPan(string cityId)
        {
            string url = "Lorravex_DesignBasics/SJ_Estate/GetDataList";
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("cityId", cityId);
            string RCData = RightMenuServices.BasePostData(url, data);
            if (RCData != "")
            {
                List<Base_SJ_Estate> clist = JsonConvert.DeserializeObject<List<Base_SJ_Estate>>(RCData);
                if (clist.Count >= 1)
                {
                    this.obj_loupanComb.ItemsSource = clist;
                    this.obj_loupanComb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Search action: runs a fresh query from page 1 when a city has been chosen, otherwise
        /// opens the location picker so one can be picked.
        /// </summary>
        private void obj_selectDT(object sender, RoutedEventArgs e)
        {
            Base_City c = StyleHelper.GetControl_DataContext<Base_City>(obj_selectcity);
            if (c != null)
            {
                Select_SJ_File(true);
            }
            else
            {
                Opt_ShowLoc.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Builds the area filter buttons with a 不限 entry of Id "0" first, then the server's areas;
        /// an empty response leaves only 不限.
        /// </summary>
        public void Bind_HouseArea()
        {
            List<Base_SJ_ApartmentLayoutArea> allList = new List<Base_SJ_ApartmentLayoutArea>();
            allList.Add(new Base_SJ_ApartmentLayoutArea { Name = "不限", Id = "0" });
            this.obj_houseArea.Children.Clear();
            string url = "Lorravex_DesignBasics/SJ_ApartmentLayoutArea/GetDataList";
            Dictionary<string, string> data = new Dictionary<string, string>();
            string RCData = RightMenuServices.BasePostData(url, data);
            if (RCData != "")
            {
                List<Base_SJ_ApartmentLayoutArea> clist = JsonConvert.DeserializeObject<List<Base_SJ_ApartmentLayoutArea>>(RCData);
                if (clist.Count > 0)
                {
                    allList.AddRange(clist);
                }
            }
            foreach (Base_SJ_ApartmentLayoutArea c in allList)
            {
                RadioButton rdtn = CreateSmallRadioButton(c.Name);
                rdtn.DataContext = c;
                rdtn.Checked += (s, e) =>
                {
                    Base_SJ_ApartmentLayoutArea Area = s.GetControl_DataContext<Base_SJ_ApartmentLayoutArea>();
                    if (Area != null)
                    {
                        select_Area = Area;
                        Select_SJ_File(true);
                    }
                };
                this.obj_houseArea.Children.Add(rdtn);
            }
            // Checking the first button raises Checked, so select_Area starts as the 不限 entry; the
            // handler then calls Select_SJ_File, which queries only if a city is already set.
            if (obj_houseArea.Children.Count > 0)
            {
                var rdtn = obj_houseArea.Children[0] as RadioButton;
                rdtn.IsChecked = true;
            }
        }

        /// <summary>
        /// Same construction as Bind_HouseArea, for the layout types and select_Type.
        /// </summary>
        public void Bind_HouseType()
        {
            List<SJ_ApartmentLayoutType> allList = new List<SJ_ApartmentLayoutType>();
            allList.Add(new SJ_ApartmentLayoutType { Name = "不限", Id = "0" });
            this.obj_houseType.Children.Clear();
            string url = "Lorravex_DesignBasics/SJ_ApartmentLayoutType/GetDataList";
            Dictionary<string, string> data = new Dictionary<string, string>();
            string RCData = RightMenuServices.BasePostData(url, data);
            if (RCData != "")
            {
                List<SJ_ApartmentLayoutType> clist = JsonConvert.DeserializeObject<List<SJ_ApartmentLayoutType>>(RCData);
                if (clist.Count > 0)
                {
                    allList.AddRange(clist);
                }
            }
            foreach (SJ_ApartmentLayoutType c in allList)
            {
                RadioButton rdtn = CreateSmallRadioButton(c.Name);
                rdtn.DataContext = c;
                rdtn.Checked += (s, e) =>
                {
                    SJ_ApartmentLayoutType type = s.GetControl_DataContext<SJ_ApartmentLayoutType>();
                    if (type != null)
                    {
                        select_Type = type;
                        Select_SJ_File(true);
                    }
                };
                this.obj_houseType.Children.Add(rdtn);
            }
            // Checking the first type button sets select_Type to 不限 through the same Checked
            // handler.
            if (obj_houseType.Children.Count > 0)
            {
                var rdtn1 = obj_houseType.Children[0] as RadioButton;
                rdtn1.IsChecked = true;
            }
        }

        /// <summary>
        /// Builds a text radio button for the province and city panels; FindResource throws if the
        /// style key is not found.
        /// </summary>
        public RadioButton CreateRadioButton(String showTXT)
        {
            TextBlock txt = new TextBlock();
            txt.HorizontalAlignment = HorizontalAlignment.Center;
            txt.VerticalAlignment = VerticalAlignment.Center;
            txt.Text = showTXT;
            StackPanel sp = new StackPanel();
            sp.HorizontalAlignment = HorizontalAlignment.Left;
            sp.Orientation = Orientation.Horizontal;
            sp.Children.Add(txt);
            RadioButton rdtn = new RadioButton()
            {
                Margin = new Thickness(0, 5, 0, 5),
                Padding = new Thickness(8, 5, 8, 5),
                Style = this.FindResource("RanderLiButtonLeAP") as Style,
                SnapsToDevicePixels = true,
                Content = sp
            };
            return rdtn;
        }

        /// <summary>
        /// Smaller variant with 12-point text and its own margin and style, used for the area and
        /// type filters.
        /// </summary>
        public RadioButton CreateSmallRadioButton(String showTXT)
        {
            TextBlock txt = new TextBlock();
            txt.HorizontalAlignment = HorizontalAlignment.Center;
            txt.VerticalAlignment = VerticalAlignment.Center;
            txt.Text = showTXT;
            txt.FontSize = 12;
            StackPanel sp = new StackPanel();
            sp.HorizontalAlignment = HorizontalAlignment.Left;
            sp.Orientation = Orientation.Horizontal;
            sp.Children.Add(txt);
            RadioButton rdtn = new RadioButton()
            {
                Margin = new Thickness(10, 0, 5, 5),
                Padding = new Thickness(8, 5, 8, 5),
                Style = this.FindResource("RanderLiButtonReAP") as Style,
                SnapsToDevicePixels = true,
                Content = sp,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            return rdtn;
        }

        /// <summary>
        /// Returns the clicked item's data context as text in SelectFilePath; setting DialogResult
        /// to true closes a window opened with ShowDialog.
        /// </summary>
        private void Open_File(object sender, RoutedEventArgs e)
        {
            var file = sender.GetControl_DataContext<object>();
            if (file != null)
            {
                this.SelectFilePath = file.ToString();
                this.DialogResult = true;
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void upPage(object sender, RoutedEventArgs e)
        {
            // Stops at page 1 with a message instead of requesting page 0.
            if (PageIndex == 1)
            {
                StyleHelper.ShowMessageBox_Error("上一页没有更多内容了哦");
                return;
            }
            PageIndex = PageIndex - 1;
            Select_SJ_File(false);
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void downPage(object sender, RoutedEventArgs e)
        {
            // Same ceiling division as Bind_SJ_Estate, using AllCount from the last query; with no
            // results zPage is 0 and the next page is refused.
            int zPage = AllCount % PageCount == 0 ? (AllCount / PageCount) : (AllCount / PageCount + 1);
            if (zPage > PageIndex)
            {
                PageIndex = PageIndex + 1;
                Select_SJ_File(false);
            }
            else
            {
                StyleHelper.ShowMessageBox_Error("下一页没有更多内容了哦");
            }
        }

        private void obj_loupan_Selected(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Copies the chosen estate's name into the keyword box used as the estate filter in the
        /// next query; it does not run a query itself.
        /// </summary>
        private void obj_loupanComb_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.obj_loupanComb.SelectedItem != null)
            {
                Base_SJ_Estate Estate = this.obj_loupanComb.SelectedItem as Base_SJ_Estate;
                if (Estate != null)
                {
                    this.obj_loupan.Text = Estate.Name;
                }
            }
        }
    }
}
