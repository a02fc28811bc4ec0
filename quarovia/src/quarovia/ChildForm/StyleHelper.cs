/*
 * Holds layout and style state as view models. Each Win_* class exposes a few widths, margins and
 * angles whose setters store the value and call BaseModel's OnPropertyChanged with the property
 * name. MainStyleHelper_Model groups one instance of each Win_* model with a location type and a
 * style type. Changing either of those through ChangeStyle or ChangeStyleColor updates it and
 * notifies the subscribers registered with AddChangeFunc, but only when the new value differs.
 */
using LorriVo;
using System;

namespace quarovia.ChildForm
{
    /// <summary>
    /// Shared style state; its field initializers create each Win_* model together with this
    /// object.
    /// </summary>
    public class MainStyleHelper_Model : BaseModel
    {
        public MainWindowSize _mainwindSize;
        /// <summary>
        /// Setting Loc_Type directly stores the value without notifying anyone; ChangeStyle is the
        /// path that calls the subscribers.
        /// </summary>
        public LocalType Loc_Type
        {
            get;
            set;
        }
        /// <summary>
        /// Wraps the action's Invoke in an OnChangeStyle delegate and appends it with +=.
        /// Subscribers therefore run in registration order, and an action registered twice runs
        /// twice.
        /// </summary>
        public void AddChangeFunc(Action<LocalType> action)
        {
            _changeStyle += new OnChangeStyle(action.Invoke);
        }
        public OnChangeStyle _changeStyle;
        /// <summary>
        /// Same pattern for style types; the compiler picks the overload from the action's
        /// parameter type.
        /// </summary>
        public void AddChangeFunc(Action<StyleType> action)
        {
            _changeStyleColor += new OnChangeStyleColor(action.Invoke);
        }
        public OnChangeStyleColor _changeStyleColor;

        /// <summary>
        /// The property is set before the call, so a subscriber reading Loc_Type already sees the
        /// new value. With no subscribers, the null-conditional call does nothing.
        /// </summary>
        public void ChangeStyle(LocalType locTP)
        {
            // Example: with Loc_Type already LocalType.左, ChangeStyle(LocalType.左) returns without
            // calling anyone.
            if(locTP!=Loc_Type)
            {
                Loc_Type = locTP;
                _changeStyle?.Invoke(locTP);


            }
        }
        /// <summary>
        /// Like Loc_Type, setting this directly raises nothing; ChangeStyleColor is the notifying
        /// path.
        /// </summary>
        public StyleType style_type
        {
            get;
            set;
        }
        /// <summary>
        /// Mirrors ChangeStyle, using style_type and _changeStyleColor.
        /// </summary>
        public void ChangeStyleColor(StyleType color)
        {
            if(color!=style_type)
            {
                style_type = color;
                _changeStyleColor?.Invoke(color);

            }
        }

        public Win_RightMenu_Model _rightStyleModel=new Win_RightMenu_Model();
        public Win_SmallMap_Model _smallmapStyleModel=new Win_SmallMap_Model();
        public Win_Common_Model _win_common_model = new Win_Common_Model();
        public Win_MainWindow_Model _mainwindow_Model = new Win_MainWindow_Model();
        public Win_Detail_Model _win_detail_model = new Win_Detail_Model();

        public Win_RightMenuT_Model _rightTStyleModel = new Win_RightMenuT_Model();
    }
    /// <summary>
    /// Width and two side column values. Like every model in this file, each setter raises the
    /// notification even when the value is unchanged.
    /// </summary>
    public class Win_RightMenuT_Model : BaseModel
    {
        System.Windows.GridLength _MaintGrid_Width;
        /// <summary>
        /// 右菜单宽度
        /// </summary>
        public System.Windows.GridLength MaintGrid_Width
        {
            get
            {
                return _MaintGrid_Width;
            }
            set
            {
                _MaintGrid_Width = value;
                // The name passed matches the property name. Bindings that listen by name depend
                // on this, so keep the two in step when renaming.
                OnPropertyChanged("MaintGrid_Width");
            }
        }
        int _MaintColumn_0;
        /// <summary>
        /// 右菜单左侧距离
        /// </summary>
        public int MaintColumn_0
        {
            get
            {
                return _MaintColumn_0;
            }
            set
            {
                _MaintColumn_0 = value;
                OnPropertyChanged("MaintColumn_0");
            }
        }

        int _MaintColumn_2;
        /// <summary>
        /// 右菜单右侧距离
        /// </summary>
        public int MaintColumn_2
        {
            get
            {
                return _MaintColumn_2;
            }
            set
            {
                _MaintColumn_2 = value;
                OnPropertyChanged("MaintColumn_2");
            }
        }
    }
    /// <summary>
    /// Five values: two GridLength widths that can be assigned straight to grid columns, two int
    /// margins, and a double angle.
    /// </summary>
    public class Win_Detail_Model:BaseModel
    {
        System.Windows.GridLength _DetailGrid_Width;
        /// <summary>
        /// 右侧菜单宽度
        /// </summary>
        public System.Windows.GridLength DetailGrid_Width
        {
            get
            {
                return _DetailGrid_Width;
            }
            set
            {
                _DetailGrid_Width = value;
                OnPropertyChanged("DetailGrid_Width");
            }
        }


        /// <summary>
        /// Kept separate from DetailGrid_Width so the button column can be sized on its own.
        /// </summary>
        System.Windows.GridLength _DetailGrid_LittleBtn_Width;
        /// <summary>
        /// 小收缩按钮宽度
        /// </summary>
        public System.Windows.GridLength DetailGrid_LittleBtn_Width
        {
            get
            {
                return _DetailGrid_LittleBtn_Width;
            }
            set
            {
                _DetailGrid_LittleBtn_Width = value;
                OnPropertyChanged("DetailGrid_LittleBtn_Width");
            }
        }

      

        int _DetailColumn_0;
        /// <summary>
        /// 右内左侧菜单边距
        /// </summary>
        public int DetailColumn_0
        {
            get
            {
                return _DetailColumn_0;
            }
            set
            {
                _DetailColumn_0 = value;
                OnPropertyChanged("DetailColumn_0");
            }
        }

        int _DetailColumn_2;
        /// <summary>
        /// 右内右侧菜单边距
        /// </summary>
        public int DetailColumn_2
        {
            get
            {
                return _DetailColumn_2;
            }
            set
            {
                _DetailColumn_2 = value;
                OnPropertyChanged("DetailColumn_2");
            }
        }





        /// <summary>
        /// Stored as given; nothing here limits or normalizes the value.
        /// </summary>
        double _Detail_LittleBtn_Ang;
        /// <summary>
        /// 小收缩按键的方向
        /// </summary>
        public double Detail_LittleBtn_Ang
        {
            get
            {
                return _Detail_LittleBtn_Ang;
            }
            set
            {
                _Detail_LittleBtn_Ang = value;
                OnPropertyChanged("Detail_LittleBtn_Ang");
            }
        }

      
    }
    /// <summary>
    /// Same five properties as Win_Detail_Model, with Map-prefixed names and the same types.
    /// </summary>
    public class Win_SmallMap_Model : BaseModel
    {

        System.Windows.GridLength _MapGrid_Width;

        /// <summary>
        /// 地图菜单宽度
        /// </summary>
        public System.Windows.GridLength MapGrid_Width
        {
            get
            {
                return _MapGrid_Width;
            }
            set
            {
                _MapGrid_Width = value;
                OnPropertyChanged("MapGrid_Width");
            }
        }


        System.Windows.GridLength _MapGrid_LittleBtn_Width;
        /// <summary>
        /// 小收缩按钮宽度
        /// </summary>
        public System.Windows.GridLength MapGrid_LittleBtn_Width
        {
            get
            {
                return _MapGrid_LittleBtn_Width;
            }
            set
            {
                _MapGrid_LittleBtn_Width = value;
                OnPropertyChanged("MapGrid_LittleBtn_Width");
            }
        }

        int _MapColumn_0;
        /// <summary>
        /// 地图左侧菜单左边距
        /// </summary>
        public int MapColumn_0
        {
            get
            {
                return _MapColumn_0;
            }
            set
            {
                _MapColumn_0 = value;
                OnPropertyChanged("MapColumn_0");
            }
        }

        int _MapColumn_2;
        /// <summary>
        /// 地图右侧菜单边距
        /// </summary>
        public int MapColumn_2
        {
            get
            {
                return _MapColumn_2;
            }
            set
            {
                _MapColumn_2 = value;
                OnPropertyChanged("MapColumn_2");
            }
        }

        double _Map_LittleBtn_Ang;
        /// <summary>
        /// 小收缩按键的方向
        /// </summary>
        public double Map_LittleBtn_Ang
        {
            get
            {
                return _Map_LittleBtn_Ang;
            }
            set
            {
                _Map_LittleBtn_Ang = value;
                OnPropertyChanged("Map_LittleBtn_Ang");
            }
        }
    }
    /// <summary>
    /// Only two values, the panel width and its collapse-button width, both GridLength.
    /// </summary>
    public class Win_MainWindow_Model:BaseModel
    {
        System.Windows.GridLength _Win_MainGrid_Width;
        /// <summary>
        /// mainwindow面板宽度
        /// </summary>
        public System.Windows.GridLength Win_MainGrid_Width
        {
            get
            {
                return _Win_MainGrid_Width;
            }
            set
            {
                _Win_MainGrid_Width = value;
                OnPropertyChanged("Win_MainGrid_Width");
            }
        }
        System.Windows.GridLength _Win_MainGrid_LittleBtn_Width;
        /// <summary>
        /// 小收缩按钮宽度
        /// </summary>
        public System.Windows.GridLength Win_MainGrid_LittleBtn_Width
        {
            get
            {
                return _Win_MainGrid_LittleBtn_Width;
            }
            set
            {
                _Win_MainGrid_LittleBtn_Width = value;
                OnPropertyChanged("Win_MainGrid_LittleBtn_Width");
            }
        }


        
    }
    /// <summary>
    /// Holds one angle value and nothing else.
    /// </summary>
    public class Win_Common_Model : BaseModel 
    {
        double _AllSmall_LittleBtn_Ang;
        /// <summary>
        /// 全部小化的下拉按钮方向
        /// </summary>
        public double AllSmall_LittleBtn_Ang
        {
            get
            {
                return _AllSmall_LittleBtn_Ang;
            }
            set
            {
                _AllSmall_LittleBtn_Ang = value;
                OnPropertyChanged("AllSmall_LittleBtn_Ang");
            }
        }
    }
    /// <summary>
    /// Right menu state with bounds. MaxMainGrid_Width and MinMainGrid_Width are plain doubles
    /// stored beside the GridLength width, and no setter here clamps MainGrid_Width to them. The
    /// collapse-button width is a double here, unlike the GridLength used in the other models.
    /// </summary>
    public class Win_RightMenu_Model : BaseModel
    {

        /// <summary>
        /// 右拉菜单宽度
        /// </summary>
        System.Windows.GridLength _MainGrid_Width;
        /// <summary>
        /// 右拉菜单最大宽度
        /// </summary>
        double _MaxMainGrid_Width;
        /// <summary>
        /// 右拉菜单最小宽度
        /// </summary>
        double _MinMainGrid_Width;

        /// <summary>
        /// Replaced whole on each set, since GridLength is a struct holding both a value and a unit
        /// type.
        /// </summary>
        public System.Windows.GridLength MainGrid_Width
        {
            get
            {
                return _MainGrid_Width;
            }
            set
            {
                _MainGrid_Width = value;
                OnPropertyChanged("MainGrid_Width");
            }
        }

        public double MaxMainGrid_Width
        {
            get
            {
                return _MaxMainGrid_Width;
            }

            set
            {
                _MaxMainGrid_Width = value;
                OnPropertyChanged("MaxMainGrid_Width");
            }
        }

        public double MinMainGrid_Width
        {
            get
            {
                return _MinMainGrid_Width;
            }

            set
            {
                _MinMainGrid_Width = value;
                OnPropertyChanged("MinMainGrid_Width");
            }
        }

      
        /// <summary>
        /// 收缩面板宽度
        /// </summary>
        double _MainGrid_LittleBtn_Width;
        /// <summary>
        /// 收缩宽度
        /// </summary>
        public double MainGrid_LittleBtn_Width
        {
            get
            {
                return _MainGrid_LittleBtn_Width;
            }
            set
            {
                _MainGrid_LittleBtn_Width = value;
                OnPropertyChanged("MainGrid_LittleBtn_Width");
            }
        }
        /// <summary>
        /// A Thickness, so all four edge values are replaced together on each set.
        /// </summary>
        System.Windows.Thickness _MainGrid_Splitter;
        public System.Windows.Thickness MainGrid_Splitter
        {
            get
            {
                return _MainGrid_Splitter;
            }

            set
            {
                _MainGrid_Splitter = value;
                OnPropertyChanged("MainGrid_Splitter");
            }
        }
        int _MainColumn_0;
        /// <summary>
        /// 菜单距离第一列的左距离
        /// </summary>
        public int MainColumn_0
        {
            get
            {
                return _MainColumn_0;
            }
            set
            {
                _MainColumn_0 = value;
                OnPropertyChanged("MainColumn_0");
            }
        }

        /// <summary>
        /// The explicit 0 matches the int default, so this starts equal to _MainColumn_0.
        /// </summary>
        int _MainColumn_2 = 0;
        /// <summary>
        /// 菜单距离第三列的左距离
        /// </summary>
        public int MainColumn_2
        {
            get
            {
                return _MainColumn_2;
            }
            set
            {
                _MainColumn_2 = value;
                OnPropertyChanged("MainColumn_2");
            }
        }

        /// <summary>
        /// Stored and announced as given, with no range applied.
        /// </summary>
        double _Main_LittleBtn_Ang;
        /// <summary>
        /// 小收缩按键的方向
        /// </summary>
        public double Main_LittleBtn_Ang
        {
            get
            {
                return _Main_LittleBtn_Ang;
            }
            set
            {
                _Main_LittleBtn_Ang = value;
                OnPropertyChanged("Main_LittleBtn_Ang");
            }
        }
    }
}
