/*
 * Implements a side menu window that docks to the left or right of the main window, switches
 * between content panels and slides itself in and out of view. The window slides by animating the
 * X of its render transform, and a separate small toggle-button window is repositioned to follow
 * it. StartLoc, EndLoc and PanelState hold the slide state that the animation methods and the
 * button placement share. The docking side comes from App._MainStyle: style-change callbacks
 * registered at construction re-apply column widths and offsets for that side.
 * New_Set_RightShowFunction collapses every panel, shows the one named by a button, resizes the
 * window to fit it and re-centres the toggle button.
 */
using JallaNex;
using BririVik;
using LorriVo;
using LorriVo.MotorFurnitureModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Diagnostics;
using quarovia.UC_Control.Operation3D;
using NorvaLin;
using System.Windows.Controls;
using System.Security.Policy;
using ICSharpCode.SharpZipLib.Core;
using quarovia.ChildForm;
using System.ServiceModel.Channels;
using System.Windows.Threading;
using quarovia.MainMenuInfo;
using Newtonsoft.Json;
using System.Windows.Media.Effects;
using System.Windows.Documents;


namespace quarovia
{
  /// <summary>
  /// Win_RightMenu.xaml 的交互逻辑
  /// </summary>
  public partial class Win_RightMenu : Window
  {
    public Win_ShowHiddenBtn _smallButton = new Win_ShowHiddenBtn();

    /// <summary>
    /// Start and end X offsets of the most recent slide animation; EndLoc is 0 while shown and the
    /// hidden offset (+Width or -Width) while hidden, and button placement adds it to the window's
    /// position.
    /// </summary>
    public double StartLoc;
    public double EndLoc;
    /// <summary>
    /// True while the panel is slid into view; ShowHiddenRightPanel flips it once per real state
    /// change.
    /// </summary>
    public bool PanelState = true;

    public MainStyleHelper_Model _mainStyle;

    public TranslateTransform Right_Translate = new TranslateTransform();
    public DoubleAnimation Right_DoubleAnimation = new DoubleAnimation();
    public bool IsFirstLoad = true;
    quarovia.UC_Control.Operation3D.UC_Browser uC_Browser = new quarovia.UC_Control.Operation3D.UC_Browser();

    public bool IsMouseDown;
    public Point MouseDownPoint;


    public MainWindow mainWindow;
    private string ServerPath = "";
    //设置相对于父窗体的偏移量
    public double Initial_H_OffSet = 0;
    public double Initial_V_OffSet = 0;

    public double H_OffSet = 0;
    public double V_OffSet = 0;


    public double Parent_X = 0;
    public double Parent_Y = 0;
    public double Parent_Width = 0;
    public double Parent_Height = 0;

    /// <summary>
    /// Visibility flag used by ShowLeftMenu and HideLeftMenu, kept apart from PanelState.
    /// </summary>
    public bool RightIsShow = true;
    public string AppPtah = "";
    public string BigClass = "衣柜";
    public int WebTypeId = 1;
    public bool visPanel2d = true;

    /// <summary>
    /// Page counters for the paged lists; they start at page 1.
    /// </summary>
    int partsBasPageInt = 1;
    int partsBasPageCount = 1;

    bool IsReplacePartsBase = false;
    List<PartsType> PublicPartsTypeListBegin = new List<PartsType>();
    List<PartsType> PublicPartsTypeListAfter = new List<PartsType>();
    string StyleId = "";
    string ColorId = "";

    int partsBasPagePrivateInt = 1;



    GuiTypeList guiTypeList;

    List<DZ_ProductType> ProductTypeInterList;

    int partsBasPageInt2 = 1;

    int partsBasPageIntShouCang = 1;

    public string IsGuiTi = "";

    List<DownClassShoucang> downClasses = new List<DownClassShoucang>();

    int PageIndexSharePlan = 1;
    int PageCountSharePlan = 1;

    int UploadPageIndex = 1;
    int UploadPagePicIndex = 1;

    public long LoadID = 0;

    public MainType LocalNowOptionMainType;

    LoadingModel Local_DZProduct;

    public bool IsLoadNow;
    public bool IsSelectRadioBtn;

    string treeValue;

    public List<TableParts> TablePartsList;
    public List<DZ_Color> TablePartColor;

    public int PageIndexProductInter = 1;


    /// <summary>
    /// Handlers are wired after InitializeComponent because the tree and button controls exist only
    /// then; Init_SetRightStyle runs last so the style callbacks find a built window.
    /// </summary>
    public Win_RightMenu()
    {
      try
      {
        InitializeComponent();

        TreePartsBasePartsType.SelectedItemChanged += TreePartsBasePartsType_SelectedItemChanged;


        TreePartsBasePartsTypePrivate.SelectedItemChanged += TreePartsBasePartsTypePrivate_SelectedItemChanged;

        TreeLocalProductStandard.SelectedItemChanged += TreeLocalProductStandard_SelectedItemChanged;


        this.ContentRendered += Win_RightMenu_ContentRendered;
        this.MouseDown += Win_RightMenu_MouseDown;
        this.RenderTransform = new TranslateTransform();
        this.LocationChanged += Win_RightMenu_LocationChanged;

        _smallButton.Opt_ShowHiddenClick.Click += Opt_ShowHiddenClick_Click;

        //设置合适位置.
        Init_SetRightStyle();
      }
      catch (Exception ex)
      {
        // The error is shown and then rethrown, so a failed construction still reaches the caller.
        System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);

        throw;
      }

    }

    private void Opt_ShowHiddenClick_Click(object sender, RoutedEventArgs e)
    {
      ShowHiddenRightPanel(!PanelState);
    }
    private void Win_RightMenu_LocationChanged(object sender, EventArgs e)
    {
      // LocationChanged can fire before the window has loaded, when its size is not yet usable for
      // placing the button.
      if (this.IsLoaded)
      {
        SetSmallButtonLocation();
      }

    }
    //动画隐藏
    public void ShowHiddenRightPanel(bool show)
    {
      // Asking for the current state does nothing, so repeated show or hide calls do not restart
      // the animation.
      if (show == PanelState)
      {
        return;
      }
      // Both popups are closed first so they do not stay open over a panel sliding away.
      popType.IsOpen = false;
      popTypePic.IsOpen = false;

      var windType = App._MainStyle.Loc_Type;

      if (PanelState)
      {
        // Hiding slides by one full width, away from the docking side: with Width 260 it goes 0 to
        // 260 when docked right, or 0 to -260 when docked left.
        StartLoc = 0;
        EndLoc = this.Width;

        if (windType == LocalType.左)
        {
          EndLoc = -this.Width;
        }
        _smallButton.ShowHiddenThis(false);
        // The callback given to the animation restores the toggle button and moves it to match the
        // new EndLoc.
        var animator = StyleHelper.Bind_Animation(StartLoc, EndLoc, 1, () =>
         {
           _smallButton.ShowHiddenThis(true);
           SetSmallButtonLocation();
         });
        this.RenderTransform.BeginAnimation(TranslateTransform.XProperty, animator);


      }
      else
      {
        // Showing starts from the offset left by the last hide; that holds because this branch
        // runs only while PanelState is false, which only a hide sets.
        StartLoc = EndLoc;
        EndLoc = 0;
        _smallButton.ShowHiddenThis(false);
        var animator = StyleHelper.Bind_Animation(StartLoc, EndLoc, 1, () =>
        {
          _smallButton.ShowHiddenThis(true);
          SetSmallButtonLocation();
        });
        this.RenderTransform.BeginAnimation(TranslateTransform.XProperty, animator);
      }

      // The flag is toggled after the animation begins, so callers that check PanelState at once
      // see the target state.
      PanelState = !PanelState;

    }

    public void SetSmallButtonLocation()
    {
      // When docked left the button sits just past the panel's right edge: Left 0, ActualWidth 260
      // and EndLoc -260 give x = 0, the screen edge while hidden. When docked right it sits before
      // the left edge: Left 1000, button width 20 and EndLoc 0 give x = 980.
      if (App._MainStyle.Loc_Type == LocalType.左)
      {
        var x1 = this.Left + this.ActualWidth + this.EndLoc;
        _smallButton.SetLoction(x1, this.Top);
      }
      else
      {
        var x1 = this.Left - this._smallButton.Width + this.EndLoc;
        _smallButton.SetLoction(x1, this.Top);
      }

    }

    /// <summary>
    /// 设置右侧参数..
    /// </summary>
    public void Init_SetRightStyle()
    {
      // The window binds to the shared right-style model, so the property changes in
      // Style_ChangeStyle reach the XAML bindings.
      this.DataContext = App._MainStyle._rightStyleModel;

      // The current side is applied once directly, since the registered callbacks apply only to
      // later changes.
      Style_ChangeStyle(App._MainStyle.Loc_Type);
      App._MainStyle.AddChangeFunc(Style_ChangeStyle);
      App._MainStyle.AddChangeFunc(Style_ChangeStyleColor);
    }

    /// <summary>
    /// 改变颜色风格
    /// </summary>
    /// <param name="color"></param>
    public void Style_ChangeStyleColor(StyleType color)
    {
      //当前的类型结合；
      LoadHardDecorateType();
    }
    /// <summary>
    /// 跟定位置
    /// </summary>
    /// <param name="locTP"></param>
    public void Style_ChangeStyle(LocalType locTP)
    {
      // A hidden panel is shown again first, which sets EndLoc back to 0 before the widths and
      // button position are recomputed for the new side.
      if (!PanelState)
      {
        ShowHiddenRightPanel(true);
      }
      Win_RightMenu_Model rightModel = App._MainStyle._rightStyleModel;

      if (locTP == LocalType.左)
      {
        // Docked left, the seven content columns shrink to 70 with a resize range of 70 to 180,
        // and the column indices and button angle are mirrored.
        GridLength ws = new GridLength(70);
        rightModel.MainGrid_Width = ws;
        MainGrid_left.Width = ws;
        MainGrid_left1.Width = ws;
        MainGrid_left2.Width = ws;
        MainGrid_left3.Width = ws;
        MainGrid_left4.Width = ws;
        MainGrid_left5.Width = ws;
        MainGrid_left6.Width = ws;
        rightModel.MainGrid_Splitter = new Thickness(1, 0, 0, 0);
        rightModel.MaxMainGrid_Width = 180;
        rightModel.MinMainGrid_Width = 70;
        rightModel.MainGrid_LittleBtn_Width = this.Width - 12;
        rightModel.MainColumn_0 = 2;
        rightModel.MainColumn_2 = 0;
        rightModel.Main_LittleBtn_Ang = 180;
      }
      else
      {
        // Docked right, the columns use 260 with a range of 180 to 260 and no splitter border.
        GridLength ws = new GridLength(260);
        rightModel.MainGrid_Width = ws;
        MainGrid_left.Width = ws;
        MainGrid_left1.Width = ws;
        MainGrid_left2.Width = ws;
        MainGrid_left3.Width = ws;
        MainGrid_left4.Width = ws;
        MainGrid_left5.Width = ws;
        MainGrid_left6.Width = ws;
        rightModel.MainGrid_Splitter = new Thickness(0, 0, 0, 0);
        rightModel.MaxMainGrid_Width = 260;
        rightModel.MinMainGrid_Width = 180;
        rightModel.MainGrid_LittleBtn_Width = 10;
        rightModel.MainColumn_0 = 0;
        rightModel.MainColumn_2 = 2;
        rightModel.Main_LittleBtn_Ang = 0;

      }

      SetSmallButtonLocation();
    }


    private void Test_Right(object sender, RoutedEventArgs e)
    {
      App._MainStyle.Loc_Type = App._MainStyle.Loc_Type == LocalType.左 ? LocalType.左 : LocalType.右;
      App.Style_ChangeLocal(App._MainStyle.Loc_Type);
    }

    /// <summary>
    /// 硬装贴图点击查看大图(原始地址,渲染的)
    /// </summary>
    /// <param name="isshow"></param>
    /// <param name="path"></param>
    private void Hard_OnShowBigImage(bool isshow, string path)
    {
      //右侧固定,参考位置
      var x1 = this.Left;
      var y1 = this.Top;

      // The floating picture is anchored to the panel's left edge when docked right and to its
      // right edge when docked left.
      if (App._MainStyle.Loc_Type == LocalType.左)
      {
        x1 = this.Left + this.Width;
      }


      mainWindow.win_floatpic.Show(isshow, path, x1, y1);

    }



    //硬装展示
    private void Hard_OnShowBigImage_WebOrLocal(bool isshow, string path)
    {
      //右侧固定,参考位置
      var x1 = this.Left;
      var y1 = this.Top;

      if (App._MainStyle.Loc_Type == LocalType.左)
      {
        x1 = this.Left + this.Width;
      }

      mainWindow.win_floatpic.N_Show_WebOrLocal(isshow, path, x1, y1, App._MainStyle.Loc_Type);


    }


    private void OnHardShowBigImage(bool isshow, string path)
    {
      mainWindow.win_floatpic.N_Show(isshow, path, Left, Top);
    }

    public TranslateTransform BindRightTranslate(TranslateTransform translate)
    {
      // The given transform is attached to leftMenu and returned unchanged; the shared animation
      // is set to step By 0.5 with a slight BackEase overshoot of 0.1.
      this.leftMenu.RenderTransform = translate;
      Right_DoubleAnimation.SpeedRatio = 1;
      Right_DoubleAnimation.By = 0.5;

      BackEase ease = new BackEase();

      ease.Amplitude = 0.1;
      ease.EasingMode = EasingMode.EaseInOut;
      Right_DoubleAnimation.EasingFunction = ease;

      return translate;
    }

    /// <summary>
    /// 新的菜单显示方法
    /// </summary>
    /// <param name="functionname"></param>
    public void New_Set_RightShowFunction(string functionname)
    {
      // Open parameter panels in the main window and the picture popup are closed before switching
      // content.
      this.mainWindow.Close_All_PanelParam();
      popTypePic.IsOpen = false;
      // Defaults: the current width and a 100-high toggle button centred vertically, so Height 800
      // gives v_ = 350.
      double w = this.Width;
      double h = 100.0;
      double v_ = this.Height / 2 - h / 2;


      // All 14 content panels are collapsed; an unknown function name leaves them all collapsed
      // and keeps the current width.
      panelRuanZhuang.Visibility = Visibility.Collapsed;
      panelHuXing.Visibility = Visibility.Collapsed;
      panelZhiNeng.Visibility = Visibility.Collapsed;
      panelDingZhi.Visibility = Visibility.Collapsed;
      panelRuanZhuangm.Visibility = Visibility.Collapsed;
      panelPinPai.Visibility = Visibility.Collapsed;
      panelShouCang.Visibility = Visibility.Collapsed;
      panelDingZhiD.Visibility = Visibility.Collapsed;
      panelShareMenu.Visibility = Visibility.Collapsed;
      panelShouCangShare.Visibility = Visibility.Collapsed;
      panelRuanZhuangLocal.Visibility = Visibility.Collapsed;
      panelPartsBaseMenu.Visibility = Visibility.Collapsed;
      panelRuanZhuangPrivate.Visibility = Visibility.Collapsed;
      panel_CommonPage.Visibility = Visibility.Collapsed;

      //小按钮需要显示
      ShowHiddenRightPanel(true);
      switch (functionname)
      {
        case ("btnHuXing"):
          w = panelHuXing.Width;
          panelHuXing.Visibility = Visibility.Visible;
          popType.IsOpen = false;
          break;
        case ("btnZhiNeng"):
          v_ = this.Height / 2 + this.panelShareMenu.Margin.Top / 2 - 60;

          w = this.panelShareMenu.Width;
          panelShareMenu.Visibility = Visibility.Visible;
          break;
        case ("btnDingZhi"):
          w = panelDingZhiD.Width;
          panelDingZhiD.Visibility = Visibility.Visible;
          break;
        case ("btnDingZhi_Panel"):
          w = panelDingZhi.Width;
          panelDingZhi.Visibility = Visibility.Visible;
          break;
        case ("panelShouCangShare"):
          w = panelShouCangShare.Width;
          panelShouCangShare.Visibility = Visibility.Visible;
          break;
        case ("btnRuanZhuangm"):
          w = panelRuanZhuangm.Width;
          panelRuanZhuangm.Visibility = Visibility.Visible;
          break;
        case ("btnRuanZhuang")://硬装
                               //通过客户名来判断是哪家定制客户
          if (SetShowPopByClientName("panelPartsBaseMenu"))
          {
            v_ = this.Height / 2 + this.panelPartsBaseMenu.Margin.Top / 2 - 50;

            w = panelPartsBaseMenu.Width;
            panelPartsBaseMenu.Visibility = Visibility.Visible;

          }
          else
          {
            w = panelRuanZhuang.Width;
            panelRuanZhuangm.Visibility = Visibility.Visible;
          }
          // Hard-decoration data loads only on the first open of this menu.
          if (IsFirstLoad)
          {
            LoadHardDecorate2("", true);
            IsFirstLoad = false;
          }
          break;
        case ("radioPartsBaseMenuWeb"):
          w = panelRuanZhuangm.Width;
          panelRuanZhuangm.Visibility = Visibility.Visible;
          break;
        case ("radioPartsBaseMenuLocal"):
          w = panelRuanZhuangLocal.Width;
          panelRuanZhuangLocal.Visibility = Visibility.Visible;
          break;
        case ("radioPartsBaseMenuPrivate"):
          w = panelRuanZhuangPrivate.Width;
          panelRuanZhuangPrivate.Visibility = Visibility.Visible;
          break;

        case ("btnPinPai"):
          w = panelPinPai.Width;
          panelPinPai.Visibility = Visibility.Visible;
          break;
        case ("btnShouCang"):
          w = panelShouCang.Width;
          panelShouCang.Visibility = Visibility.Visible;
          break;
        case ("panel_CommonPage"):
          w = panel_CommonPage.Width;
          panel_CommonPage.Visibility = Visibility.Visible;
          break;
      }

      // The width is set before the offset below, which depends on w.
      this.Width = w;

      //左侧，右侧调整.
      if (App._MainStyle.Loc_Type == LocalType.左)
      {
        //重新设置
        //当前面板左边+窗体宽度
        var x_ = App._MainStyle._mainwindSize.Width - 50 - w;
        // Docked left, the horizontal offset is the main window width less 50 less the panel
        // width, e.g. 1920 - 50 - 260 = 1610.
        this.Set_H_Offset(x_);
      }

      // Offset and height are set before the button is placed, since placement reads them.
      _smallButton.V_OffSet = v_;

      _smallButton.SetThisHeight(h);

      SetSmallButtonLocation();
    }

    /// <summary>
    /// 根据和户名确定模块是否显示
    /// </summary>
    /// <param name="func"></param>
    /// <returns></returns>
    public bool SetShowPopByClientName(string func)
    {
      var showpop = false;
      // Only the "panelPartsBaseMenu" key is checked, against four client names; any other key
      // returns false.
      if (func == "panelPartsBaseMenu")
      {
        if (AppSettingUser.ClientName == "ZZTH" || AppSettingUser.ClientName == "YBN" || AppSettingUser.ClientName == "YZM" || AppSettingUser.ClientName == "BLY")
        {
          showpop = true;
        }
        else
        {
          showpop = false;
        }
      }
      return showpop;
    }

    /// <summary>
    /// 如果高度宽度变化，重新设置.
    /// </summary>
    public void ReSetPanelLoc()
    {
      CalHeight();
    }

    /// <summary>
    /// 计算水平偏移量
    /// </summary>
    public void Cal_HOffset()
    {

      //当次需要调整位置
      //先统一，上侧是 父级宽度-当前宽度
      var x_ = Parent_Width - this.Width - H_OffSet;
      // The panel's right edge is aligned with the parent's, less H_OffSet: Parent_Width 1600,
      // Width 260 and offset 0 give 1340.
      this.SetH_Offset(x_);
    }

    /// <summary>
    /// 计算垂直偏移量
    /// </summary>
    public void Cal_VOffset()
    {
      // The vertical offset counts back from a fixed 74, so V_OffSet 10 gives 64.
      var y1 = 74 - V_OffSet;
      SetV_Offset(y1);
    }

    public void ShowLeftMenu()
    {
      if (RightIsShow)
      {
        RightIsShow = false;
        popType.IsOpen = false;
        popTypePic.IsOpen = false;

        if (App._MainStyle.Loc_Type == LocalType.左)
        {
          // The panel slides out by Width less 10, so a 10-pixel strip stays on screen on the
          // docking side.
          Set_AnimationFun(0, -this.Width + 10);
        }
        else
        {
          Set_AnimationFun(0, this.Width - 10);
        }


        Show_AnimationFun();
      }
    }

    public void HideLeftMenu()
    {
      if (!RightIsShow)
      {
        RightIsShow = true;
        popType.IsOpen = false;
        popTypePic.IsOpen = false;

        // The start value matches the hide step for the docking side: -Width+10 when docked left,
        // +Width-10 otherwise.
        Set_AnimationFun(App._MainStyle.Loc_Type == LocalType.左 ? -this.Width + 10 : this.Width - 10, 0);
        Show_AnimationFun();
      }
    }

    public void MovePanel_MouseDown(object sender, MouseButtonEventArgs e)
    {
    }
  }
}
