/*
 * Drives a small-map window that owns a separate Win_SmallMapHost window (map_host) and keeps it
 * placed over itself whenever this window moves. The window can slide sideways to collapse or
 * expand, animating a TranslateTransform and hiding the host while collapsed. PanelState and
 * SmallMapHostState are shared by the toggle and the visibility handler, so showing the window
 * again does not reveal the host of a collapsed panel. Layout follows App._MainStyle.Loc_Type, and
 * a collapsed panel is expanded before a side change is applied.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using quarovia.ChildForm;
using quarovia.MainMenuInfo;

namespace quarovia
{
    /// <summary>
    /// Interaction logic for Win_SmallMap.xaml
    /// </summary>
    public partial class Win_SmallMap : Window
    {
        // 初始化
        public WindowsFormsHost Small_Map_Host;
        /// <summary>
        /// Holds the X translation of the last slide; EndLoc is kept between calls so an expand
        /// starts from where the collapse ended.
        /// </summary>
        public double StartLoc;
        public double EndLoc;

        public ChildForm.Win_SmallMapHost map_host = new ChildForm.Win_SmallMapHost();
        /// <summary>
        /// False while collapsed, so a visibility change does not show the host over a slid-away
        /// panel.
        /// </summary>
        public bool SmallMapHostState = true;

        /// <summary>
        /// True means expanded, with a translation of 0.
        /// </summary>
        public bool PanelState = true;

        private double H_OffSet;     // 水平偏移量
        private double V_OffSet;     // 垂直偏移量
        /// <summary>
        /// The last parent coordinates are cached so Set_HV_Offset can reposition without receiving
        /// them again.
        /// </summary>
        private double Parent_X;
        private double Parent_Y;

        public MainWindow mainWindow;

        public Win_SmallMap()
        {
            InitializeComponent();
            
            Small_Map_Host = map_host.Small_Map_Host;
            this.ContentRendered += Win_SmallMap_ContentRendered;
            this.LocationChanged += Win_SmallMap_LocationChanged;
            Opt_ShowHiddenClick.Click += Opt_ShowHiddenClick_Click;
            this.IsVisibleChanged += Win_SmallMap_IsVisibleChanged;


            // SetShowHidden animates TranslateTransform.XProperty on RenderTransform, so this
            // transform must be in place before any toggle.
            this.RenderTransform = new TranslateTransform();
            Init_Style();
        }

        private void Win_SmallMap_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.Visibility== Visibility.Visible)
            {
                if (SmallMapHostState)
                {
                    map_host.Show();
                }
            }
            else
            {
                map_host.Hide();
            }


        }

        /// <summary>
        /// 设置平面视图的位置
        /// </summary>
        public void SetMatHostLocation()
        {
            // Left-aligned layout shifts the host 15 right; for example Left 100 and Top 40 give a
            // host at 115, 70.
            if(App._MainStyle.Loc_Type== LocalType.左)
            {
                map_host.Left = this.Left + 15;
            }
            else
            {
                map_host.Left = this.Left;
            }
            
            map_host.Top = this.Top + 30;
        }

        private void Win_SmallMap_LocationChanged(object sender, EventArgs e)
        {
            // LocationChanged can fire before loading, such as from an early SetLoction call;
            // ContentRendered places the host then.
            if (this.IsLoaded)
            {
                SetMatHostLocation();
            }
        }

        private void Win_SmallMap_ContentRendered(object sender, EventArgs e)
        {
            // The owner is set before showing so the host belongs to this window.
            map_host.Owner = this;
            map_host.Show();
            SetMatHostLocation();
        }

        private void Opt_ShowHiddenClick_Click(object sender, RoutedEventArgs e)
        {
            SetShowHidden();
        }

        /// <summary>
        /// 是否显示隐藏
        /// </summary>
        /// <param name="show"></param>
        public void SetShowHiddenState(bool show)
        {
            // SetShowHidden always flips state, so it is only called when the requested state
            // differs.
            if(show != PanelState)
            {
                SetShowHidden();
            }
        }
        private void SetShowHidden()
        {
            LocalType Small_Type = App._MainStyle.Loc_Type;
            if (PanelState)
            {
                SmallMapHostState = false;
                map_host.Hide();
                StartLoc = 0;
                // The collapse slides by the menu width, left by default and right for
                // LocalType.左; a width of 200 gives -200 or 200.
                EndLoc = -leftMenu.ActualWidth;
                if(Small_Type == LocalType.左)
                {
                    EndLoc = leftMenu.ActualWidth;
                }
                DoubleAnimation animation = StyleHelper.Bind_Animation(StartLoc, EndLoc, 1, null);
                this.RenderTransform.BeginAnimation(TranslateTransform.XProperty, animation);
            }
            else
            {
                // The expand assumes a prior collapse and returns from its EndLoc to 0.
                StartLoc = EndLoc;
                EndLoc = 0;
                // The host is shown again through the callback given to Bind_Animation rather than
                // straight away.
                DoubleAnimation animation = StyleHelper.Bind_Animation(StartLoc, EndLoc, 1, new Action(() => 
                {
                    SmallMapHostState = true;
                    map_host.Show();
                }));
                this.RenderTransform.BeginAnimation(TranslateTransform.XProperty, animation);
            }

            PanelState = !PanelState;
        }

        public void Init_Style()
        {
            // A brush with an alpha of 1 keeps the panel nearly invisible but still hit-testable
            // for the mouse, unlike a null background.
            btn_stackPanel.Background = new SolidColorBrush(Color.FromArgb(1,255,255,255));

            // 绑定样式
            this.DataContext = App._MainStyle._smallmapStyleModel;
            // The current side is applied once here, then Style_ChangeStyle is handed to
            // AddChangeFunc for later changes.
            Style_ChangeStyle(App._MainStyle.Loc_Type);

            App._MainStyle.AddChangeFunc(Style_ChangeStyle);
        }

        private void Style_ChangeStyle(LocalType  obj)
        {
            // 如果当前是收起的，则需要调整样式
            if (!PanelState)
            {
                // Expanding first resets the translation to 0, since the collapse direction
                // depends on the side.
                SetShowHidden();
            }

            ChildForm.Win_SmallMap_Model smallMap_Model = App._MainStyle._smallmapStyleModel;
            if (LocalType.左 == obj)
            {
                smallMap_Model.MapGrid_Width = new GridLength(15);
                // On the left side the button column takes the window width minus 12; a Width of
                // 225 gives 213.
                smallMap_Model.MapGrid_LittleBtn_Width = new GridLength(this.Width-12);
                smallMap_Model.MapColumn_0 = 2;
                smallMap_Model.MapColumn_2 = 0;
                smallMap_Model.Map_LittleBtn_Ang = -180;
            }
            else
            {
                smallMap_Model.MapGrid_Width = new GridLength(210);
                smallMap_Model.MapGrid_LittleBtn_Width = new GridLength(15);
                smallMap_Model.MapColumn_0 = 0;
                smallMap_Model.MapColumn_2 = 2;
                smallMap_Model.Map_LittleBtn_Ang = 0;
            }
        }


        /// <summary>
        /// 设置默认的偏移量
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void SetLoction(double x, double y)
        {
            Parent_X = x;
            Parent_Y = y;

            // Position is parent plus offset; x 500 with an H_OffSet of 20 gives Left 520.
            this.Left = x + H_OffSet;
            this.Top = y + V_OffSet;
        }
        /// <summary>
        /// 设置水平垂直偏移量
        /// </summary>
        /// <param name="h"></param>
        /// <param name="v"></param>
        public void Set_HV_Offset(double h, double v)
        {
            H_OffSet = h;
            V_OffSet = v;

            // The position is recomputed from the cached parent coordinates using the new offsets.
            this.Left = Parent_X + H_OffSet;
            this.Top = Parent_Y + V_OffSet;
        }
        

        public void MovePanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held; the resulting move raises LocationChanged,
            // which drags the host along.
            DragMove();
        }

        private void btn_stackPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            
        }

        private void btn_stackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            
        }

        private void MovePanel_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void MovePanel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            
        }


    }
}
