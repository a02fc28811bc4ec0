/*
 * Shows the details of one selected node, read from a key=value info string, and lets the user
 * edit its size, position and rotation, passing each change to Panel_3D.SendCommand_Str as a
 * command string. ShowWin parses the string into the text boxes and records the starting width,
 * height and depth in pwidthText, pheightText and pdepthText; proportional scaling measures every
 * later edit against those values, and pwidth_GotFocus refreshes them. For node type "18", edits
 * go through SetSize and SetDingZhiSize as one NodeID/Param message per changed field. Other nodes
 * get a single width/length/height string. Holding a size button starts a worker thread that keeps
 * stepping the value until the shared IsMouseUp flag is set. SetShowHidden slides the panel in and
 * out and flips PanelState, and Style_ChangeStyle reapplies the layout whenever App._MainStyle
 * reports a new Loc_Type.
 */
#region

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using quarovia.ChildForm;
using quarovia.MainMenuInfo;
using GarraVia;
using JallaNex;
using JallaNex.EnumClass;
using JallaNex.Helper;
using EnumClass = JallaNex.EnumClass;

#endregion

namespace quarovia
{
    /// <summary>
    ///     Win_ShowSaveDetails.xaml 的交互逻辑
    /// </summary>
    public partial class Win_ShowSaveDetails : Window
    {
        /// <summary>
        /// Signature of the onbtnupdate event: it takes no arguments and returns nothing.
        /// </summary>
        public delegate void btnupdate();

        /// <summary>
        /// Coordinate reference for MovePanel_MouseMove, which measures the pointer relative to
        /// this window; it must be assigned before a drag moves the panel.
        /// </summary>
        public MainWindow mainWindow;
        /// <summary>
        /// StartLoc and EndLoc are the X offsets of the slide animation. EndLoc is kept after a
        /// hide, so the next show starts from exactly where the hide ended.
        /// </summary>
        public double StartLoc;
        public double EndLoc;
        /// <summary>
        /// Shared between threads: the UI thread sets it in btnKadd_MouseUp and the repeat worker
        /// polls it. btnKadd_MouseDown clears it before each worker starts.
        /// </summary>
        private bool IsMouseUp;

        /// <summary>
        /// Offset of this window from the parent position; Left and Top are always recomputed as
        /// Parent_X + H_OffSet and Parent_Y + V_OffSet.
        /// </summary>
        public double H_OffSet;
        public double V_OffSet;

        /// <summary>
        /// Drag state. While IsMouseDown is true, MovePanel_MouseMove moves the window by the
        /// pointer's change since MouseDownPoint, and MovePanel_MouseUp clears the flag.
        /// </summary>
        public bool IsMouseDown = false;
        public Point MouseDownPoint = new Point();
        /// <summary>
        /// Baseline height text. Together with pwidthText and pdepthText it is captured at the end
        /// of ShowWin and on focus. Proportional scaling divides the edited value by its baseline
        /// and multiplies the other two baselines by that ratio.
        /// </summary>
        private string pheightText = "";


        /// <summary>
        /// Baseline width text; it is the divisor when the width drives proportional scaling.
        /// </summary>
        private string pwidthText = "";

        /// <summary>
        /// Last parent coordinates passed to SetLoction; Set_HV_Offset and SetLoctionByParent add
        /// the offsets to them.
        /// </summary>
        public double Parent_X;
        public double Parent_Y;

        /// <summary>
        /// Value of the "nodetype" key, set by ShowWin and empty before that. "18" selects the
        /// per-parameter command path, and "0" shows the proportional check boxes and sends
        /// C3DCHANGECABSIZE on Enter.
        /// </summary>
        public string NodeType = "";

        /// <summary>
        /// Set_AnimationFun fills From/To of Right_DoubleAnimation, and Show_AnimationFun runs it
        /// on the X property of Right_Translate.
        /// </summary>
        public TranslateTransform Right_Translate = new TranslateTransform();
        public DoubleAnimation Right_DoubleAnimation = new DoubleAnimation();

        public bool IsShow = true;
        /// <summary>
        /// Baseline depth text, the divisor when the depth box drives proportional scaling.
        /// </summary>
        private string pdepthText = "";

        private bool LeftBool = true;

        /// <summary>
        /// Builds the controls, attaches the press-and-hold handlers to the six size buttons, then
        /// applies the current style.
        /// </summary>
        public Win_ShowSaveDetails()
        {
            InitializeComponent();

            #region 按钮绑定,判定按住,松开

            // The true argument (handledEventsToo) matters: a WPF Button marks mouse-down and
            // mouse-up as handled itself, so an ordinary subscription would never fire. All six
            // buttons share the same two handlers, which tell the buttons apart by Name.
            btnKadd.AddHandler(MouseDownEvent, new RoutedEventHandler(btnKadd_MouseDown), true);
            btnKadd.AddHandler(MouseUpEvent, new RoutedEventHandler(btnKadd_MouseUp), true);

            btnKRemove.AddHandler(MouseDownEvent, new RoutedEventHandler(btnKadd_MouseDown), true);
            btnKRemove.AddHandler(MouseUpEvent, new RoutedEventHandler(btnKadd_MouseUp), true);

            btnDAdd.AddHandler(MouseDownEvent, new RoutedEventHandler(btnKadd_MouseDown), true);
            btnDAdd.AddHandler(MouseUpEvent, new RoutedEventHandler(btnKadd_MouseUp), true);

            btnDRemove.AddHandler(MouseDownEvent, new RoutedEventHandler(btnKadd_MouseDown), true);
            btnDRemove.AddHandler(MouseUpEvent, new RoutedEventHandler(btnKadd_MouseUp), true);

            btnHAdd.AddHandler(MouseDownEvent, new RoutedEventHandler(btnKadd_MouseDown), true);
            btnHAdd.AddHandler(MouseUpEvent, new RoutedEventHandler(btnKadd_MouseUp), true);

            btnHRemove.AddHandler(MouseDownEvent, new RoutedEventHandler(btnKadd_MouseDown), true);
            btnHRemove.AddHandler(MouseUpEvent, new RoutedEventHandler(btnKadd_MouseUp), true);

            #endregion
            // Runs after InitializeComponent because it touches btn_panel and, through
            // SetShowHidden, obj_mainPanel.
            Init_Style();
        }

        /// <summary>
        /// Installs a fresh TranslateTransform as RenderTransform, which SetShowHidden animates. It
        /// then binds the shared detail view model, applies the current location type and registers
        /// Style_ChangeStyle, so every later location change is reapplied.
        /// </summary>
        public void Init_Style()
        {
            this.RenderTransform = new TranslateTransform();
            // An alpha of 1 leaves the panel practically invisible but gives it a non-null
            // background, which WPF hit-testing needs to deliver mouse input over empty areas.
            btn_panel.Background = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            this.DataContext = App._MainStyle._win_detail_model;

            Style_ChangeStyle(App._MainStyle.Loc_Type);
            App._MainStyle.AddChangeFunc(Style_ChangeStyle);
        }

        /// <summary>
        /// True while the panel sits at its shown position (offset 0). It starts false; the first
        /// Style_ChangeStyle call runs SetShowHidden's show branch, animating 0 to 0, and flips it
        /// to true.
        /// </summary>
        public bool PanelState { set; get; }

        /// <summary>
        /// First brings the panel back to the shown state if it is hidden, then writes the layout
        /// for the given side into the view model. Left gives a 15-wide detail grid, a button
        /// column of Width - 12, swapped columns and angle 0. Any other value gives 210 and 10 wide
        /// columns, the opposite order and angle 180.
        /// </summary>
        private void Style_ChangeStyle(LocalType obj)
        {
            // Sliding back first means the new layout is never applied to a panel that is
            // off-screen.
            if (!PanelState) SetShowHidden();
            var _Model = App._MainStyle._win_detail_model;
            if (LocalType.左 == obj)
            {
                _Model.DetailGrid_Width  = new GridLength(15);
                _Model.DetailGrid_LittleBtn_Width  = new GridLength(Width - 12);
                _Model.DetailColumn_0 = 2;
                _Model.DetailColumn_2 = 0;
                _Model.Detail_LittleBtn_Ang = 0;
            }
            else
            {
                _Model.DetailGrid_Width  = new GridLength(210);
                _Model.DetailGrid_LittleBtn_Width = new GridLength(10);
                _Model.DetailColumn_0 = 0;
                _Model.DetailColumn_2 = 2;
                _Model.Detail_LittleBtn_Ang = 180;
            }
        }

        /// <summary>
        /// Toggles the panel. When shown, it slides out by its own width; when hidden, it slides
        /// from the previous EndLoc back to 0. PanelState flips after each call, so consecutive
        /// calls alternate.
        /// </summary>
        private void SetShowHidden()
        {
            var _locType = App._MainStyle.Loc_Type;

            if (PanelState)
            {
                StartLoc = 0;
                // The panel hides to the left by its width (for example 0 to -220 when ActualWidth
                // is 220), or to the right when Loc_Type is left.
                EndLoc = -obj_mainPanel.ActualWidth;
                if (_locType == LocalType.左) EndLoc = obj_mainPanel.ActualWidth;
                var Animation = StyleHelper.Bind_Animation(StartLoc, EndLoc, 1, null);
                RenderTransform.BeginAnimation(TranslateTransform.XProperty, Animation);
            }
            else
            {
                // Starts from the offset the last hide reached, so the panel does not jump before
                // moving back.
                StartLoc = EndLoc;
                EndLoc = 0;
                var Animation = StyleHelper.Bind_Animation(StartLoc, EndLoc, 1, () => { });
                RenderTransform.BeginAnimation(TranslateTransform.XProperty, Animation);
            }

            PanelState = !PanelState;
        }

        /// <summary>
        /// Press handler shared by the six size buttons. For node type "18" each press changes the
        /// field by exactly 1 and sends that one parameter. For other nodes it starts a repeat
        /// worker that keeps stepping until release. Any parse failure in the single-step path is
        /// swallowed by the outer catch, and nothing changes.
        /// </summary>
        private void btnKadd_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                if (NodeType == "18")
                {
                    var btn = sender as Button;
                    if (btn.Name == "btnKadd")
                    {
                        pwidth.Text = (decimal.Parse(pwidth.Text) + 1).ToString();
                        // An empty str with a button name makes SetSize route straight to
                        // SetDingZhiSize, so only this field's parameter is sent.
                        SetSize("", pwidth.Name);
                    }
                    else if (btn.Name == "btnKRemove")
                    {
                        pwidth.Text = (decimal.Parse(pwidth.Text) - 1).ToString();
                        SetSize("", pwidth.Name);
                    }
                    else if (btn.Name == "btnDAdd")
                    {
                        pheight.Text = (decimal.Parse(pheight.Text) + 1).ToString();
                        SetSize("", pheight.Name);
                    }
                    else if (btn.Name == "btnDRemove")
                    {
                        pheight.Text = (decimal.Parse(pheight.Text) - 1).ToString();
                        SetSize("", pheight.Name);
                    }
                    else if (btn.Name == "btnHAdd")
                    {
                        pdepth.Text = (decimal.Parse(pdepth.Text) + 1).ToString();
                        SetSize("", pdepth.Name);
                    }
                    else if (btn.Name == "btnHRemove")
                    {
                        pdepth.Text = (decimal.Parse(pdepth.Text) - 1).ToString();
                        SetSize("", pdepth.Name);
                    }
                }
                else
                {
                    // 加 减 的 速度  1 秒内 200 + 1   
                    var i = 1;
                    // i is the step size and clickCount counts ticks. After every third tick the
                    // step doubles: ticks 1 to 3 add 1, ticks 4 to 6 add 2, and ticks 7 to 9 add
                    // 4.
                    var clickCount = 1;
                    // The loop runs off the UI thread so Thread.Sleep does not freeze the window.
                    // Every read or write of a control therefore goes through its
                    // Dispatcher.Invoke.
                    // Cleared before the thread starts, so a MouseUp that arrives early is kept.
                    IsMouseUp = false;
                    var t = new Thread(() =>
                    {
                        // Any exception inside the loop, such as non-numeric text in a box, ends
                        // the worker quietly; the value keeps whatever it had reached.
                        try
                        {
                        while (!IsMouseUp)
                        {
                            // The sleep comes before the first change and the flag is checked
                            // again after it, so a release within 200 ms changes nothing.
                            Thread.Sleep(200);
                            if (IsMouseUp) return;
                            var btnName = "";
                            var btn = sender as Button;
                            // Name is a dependency property owned by the UI thread, so even
                            // reading it goes through the button's Dispatcher.
                            btn.Dispatcher.Invoke(new Action(() => { btnName = btn.Name; }));

                            if (btnName == "btnKadd")
                                pwidth.Dispatcher.Invoke(new Action(() =>
                                {
                                    pwidth.Text = (decimal.Parse(pwidth.Text) + i).ToString();
                                }));
                            else if (btnName == "btnKRemove")
                                pwidth.Dispatcher.Invoke(new Action(() =>
                                {
                                    // A decrement that would go below zero sets the text to "1"
                                    // instead: from "3" with step 4 the result is "1", while from
                                    // "3" with step 3 it is "0".
                                    if (decimal.Parse(pwidth.Text) - i < 0)
                                        pwidth.Text = "1";
                                    else
                                        pwidth.Text = (decimal.Parse(pwidth.Text) - i).ToString();
                                }));
                            else if (btnName == "btnDAdd")
                                pheight.Dispatcher.Invoke(new Action(() =>
                                {
                                    pheight.Text = (decimal.Parse(pheight.Text) + i).ToString();
                                }));
                            else if (btnName == "btnDRemove")
                                pheight.Dispatcher.Invoke(new Action(() =>
                                {
                                    if (decimal.Parse(pheight.Text) - i < 0)
                                        pheight.Text = "1";
                                    else
                                        pheight.Text = (decimal.Parse(pheight.Text) - i).ToString();
                                }));
                            else if (btnName == "btnHAdd")
                                pdepth.Dispatcher.Invoke(new Action(() =>
                                {
                                    pdepth.Text = (decimal.Parse(pdepth.Text) + i).ToString();
                                }));
                            else if (btnName == "btnHRemove")
                                pdepth.Dispatcher.Invoke(new Action(() =>
                                {
                                    if (decimal.Parse(pdepth.Text) - i < 0)
                                        pdepth.Text = "1";
                                    else
                                        pdepth.Text = (decimal.Parse(pdepth.Text) - i).ToString();
                                }));

                            // Snapshots all three boxes after the step, because the proportional
                            // branch needs the field that was just changed.
                            var strWidth = "";
                            var strHeight = "";
                            var strDepth = "";
                            pwidth.Dispatcher.Invoke(new Action(() => { strWidth = pwidth.Text; }));
                            pheight.Dispatcher.Invoke(new Action(() => { strHeight = pheight.Text; }));
                            pdepth.Dispatcher.Invoke(new Action(() => { strDepth = pdepth.Text; }));

                            var status = false;
                            // checkStatus is read on its own thread; when checked, the other two
                            // dimensions follow the one being stepped.
                            checkStatus.Dispatcher.Invoke(new Action(() => { status = checkStatus.IsChecked == true; }));
                            if (status)
                            {
                                // The ratio is measured against the baselines, not the previous
                                // tick, so rounding does not accumulate. With baselines
                                // 600/400/300 and width 660 the ratio is 1.1, giving 440 and 330.
                                // With width 601, Floor gives 400 and 300.
                                if (btnName == "btnKadd" || btnName == "btnKRemove")
                                {
                                    // If the stored original is "0", decimal division throws
                                    // DivideByZeroException on the worker thread; the try around
                                    // the loop ends it.
                                    var bili = decimal.Parse(strWidth) / decimal.Parse(pwidthText);
                                    pheight.Dispatcher.Invoke(new Action(() =>
                                    {
                                        pheight.Text = Math.Floor(decimal.Parse(pheightText) * bili).ToString();
                                    }));
                                    pdepth.Dispatcher.Invoke(new Action(() =>
                                    {
                                        pdepth.Text = Math.Floor(decimal.Parse(pdepthText) * bili).ToString();
                                    }));
                                }
                                else if (btnName == "btnDAdd" || btnName == "btnDRemove")
                                {
                                    var bili = decimal.Parse(strHeight) / decimal.Parse(pheightText);
                                    pwidth.Dispatcher.Invoke(new Action(() =>
                                    {
                                        pwidth.Text = Math.Floor(decimal.Parse(pwidthText) * bili).ToString();
                                    }));
                                    pdepth.Dispatcher.Invoke(new Action(() =>
                                    {
                                        pdepth.Text = Math.Floor(decimal.Parse(pdepthText) * bili).ToString();
                                    }));
                                }
                                else if (btnName == "btnHAdd" || btnName == "btnHRemove")
                                {
                                    var bili = decimal.Parse(strDepth) / decimal.Parse(pdepthText);
                                    pwidth.Dispatcher.Invoke(new Action(() =>
                                    {
                                        pwidth.Text = Math.Floor(decimal.Parse(pwidthText) * bili).ToString();
                                    }));
                                    pheight.Dispatcher.Invoke(new Action(() =>
                                    {
                                        pheight.Text = Math.Floor(decimal.Parse(pheightText) * bili).ToString();
                                    }));
                                }
                            }

                            // Read again after scaling, so the command carries the scaled values
                            // rather than the pre-scale snapshot.
                            pwidth.Dispatcher.Invoke(new Action(() => { strWidth = pwidth.Text; }));
                            pheight.Dispatcher.Invoke(new Action(() => { strHeight = pheight.Text; }));
                            pdepth.Dispatcher.Invoke(new Action(() => { strDepth = pdepth.Text; }));


                            // The box-to-key mapping is pwidth to "width", pheight to "length" and
                            // pdepth to "height". This worker sends C3DCHANGECABSIZE on every
                            // tick, whatever the node type.
                            var strSendString = "width=" + strWidth + "&length=" + strHeight + "&height=" + strDepth;
                            Panel_3D.SendCommand_Str(CommandSetting.C3DCHANGECABSIZE, strSendString);

                            // Pre-increment: clickCount reaches 4 on the third tick, which doubles
                            // i and starts a new group of three.
                            if (++clickCount > 3)
                            {
                                i = i * 2;
                                clickCount = 1;
                            }
                        }
                        }
                        catch (Exception)
                        {
                        }
                    });
                    // STA apartment, and background so the thread does not keep the process alive
                    // after the window closes.
                    t.SetApartmentState(ApartmentState.STA);
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared by all six buttons; a release on any of them stops the running worker at its next
        /// check.
        /// </summary>
        private void btnKadd_MouseUp(object sender, RoutedEventArgs e)
        {
            IsMouseUp = true;
        }

        /// <summary>
        /// Raw info string of the shown node. ShowWin replaces its commas with '&amp;' for nodes
        /// other than "18", and SetSize and SetDingZhiSize read NodeID, GroupData and the sizes
        /// from that stored form.
        /// </summary>
        public string Info { set; get; }

        /// <summary>
        /// Stores the parent position and places the window at parent plus offset: a parent at
        /// (100, 50) with offsets (20, -10) gives Left 120 and Top 40.
        /// </summary>
        public void SetLoction(double x, double y)
        {
            Parent_X = x;
            Parent_Y = y;
            Left = Parent_X + H_OffSet;
            Top = Parent_Y + V_OffSet;
        }

        /// <summary>
        /// Changes only the offsets; the window moves relative to the last parent position given to
        /// SetLoction.
        /// </summary>
        public void Set_HV_Offset(double h, double v)
        {
            H_OffSet = h;
            V_OffSet = v;
            Left = Parent_X + H_OffSet;
            Top = Parent_Y + V_OffSet;
        }

        /// <summary>
        /// Hides first, so an empty info string leaves the window hidden. Otherwise it shows the
        /// window and fills every field from the string. It re-enables all editors, then disables
        /// some by node type and flags, and finally records the size baselines.
        /// </summary>
        public void ShowWin(string info)
        {
            Hide();

            if (info == "") return;
            Info = info;

            var vSystemParameters = SystemParameters.WorkArea;
            // Only Top is set here: the window sits 30 units above the bottom of the work area,
            // and Left is left unchanged.
            Top = vSystemParameters.Height - (Height + 30);
            Show();

            NodeType = GetLineHelper.GetLineVar(info, "nodetype");
            var type = "";
            panelVis1.IsEnabled = true;
            panelVis2.IsEnabled = true;
            panelZhuan.IsEnabled = true;
            var pWidth = GetLineHelper.GetLineVar(Info, "width");
            var pLength = GetLineHelper.GetLineVar(Info, "length");
            var pHeight = GetLineHelper.GetLineVar(Info, "height");


            #region 设置编辑框的状态默认为true

            // Everything is enabled first, so restrictions from a previously shown node do not
            // carry over.
            pwidth.IsEnabled = true;
            pheight.IsEnabled = true;
            pdepth.IsEnabled = true;
            pXZ.IsEnabled = true;
            pYZ.IsEnabled = true;
            pZZ.IsEnabled = true;
            pwidth.IsEnabled = true;
            panelWidthTextAndBtn.IsEnabled = true;
            pheight.IsEnabled = true;
            panelHeightTextAndBtn.IsEnabled = true;
            pdepth.IsEnabled = true;
            panelDepthTextAndBtn.IsEnabled = true;
            posZ.IsEnabled = true;
            panelPosZTextAndBtn.IsEnabled = true;

            #endregion


            if (NodeType == "18")
            {
                textColor.Text = "花色:";
                textBase.Text = "基材:";
                var className = GetLineHelper.GetLineVar(info, "ClassName");
                var wallObj = GetLineHelper.GetLineVar(info, "WallObj");
                // A ComposeGroup with a non-empty WallObj only loses panelVis2. Every other
                // type-"18" node also loses the X and Y rotation boxes.
                if (className == "ComposeGroup" && wallObj != "")
                {
                    panelVis2.IsEnabled = false;
                }
                else
                {
                    panelVis2.IsEnabled = false;
                    pXZ.IsEnabled = false;
                    pYZ.IsEnabled = false;
                }

                var info_def = GetLineHelper.GetLineVar(Info, "GroupData");
                // GroupData embeds nested key/value pairs separated by '$'. Turning those into '&'
                // lets the same GetLineVar lookup read its keys.
                info_def = info_def.Replace('$', '&');

                #region 可编辑性 不可编辑性

                // If any ReadOnlyW/D/H key exists, those keys decide which size boxes are locked.
                // Otherwise the prtsx/prtsy/prtsz flags decide. prtz locks the Z position box in
                // both cases.
                if (info_def.Contains("ReadOnlyW") || info_def.Contains("ReadOnlyD") ||
                    info_def.Contains("ReadOnlyH"))
                {
                    // ReadOnlyW locks the width box, ReadOnlyD the pheight box and ReadOnlyH the
                    // pdepth box; only the exact value "1" locks.
                    if (GetLineHelper.GetLineVar(info_def, "ReadOnlyW") == "1")
                    {
                        pwidth.IsEnabled = false;
                        panelWidthTextAndBtn.IsEnabled = false;
                    }

                    if (GetLineHelper.GetLineVar(info_def, "ReadOnlyD") == "1")
                    {
                        pheight.IsEnabled = false;
                        panelHeightTextAndBtn.IsEnabled = false;
                    }

                    if (GetLineHelper.GetLineVar(info_def, "ReadOnlyH") == "1")
                    {
                        pdepth.IsEnabled = false;
                        panelDepthTextAndBtn.IsEnabled = false;
                    }

                    if (GetLineHelper.GetLineVar(info_def, "prtz") == "1")
                    {
                        posZ.IsEnabled = false;
                        panelPosZTextAndBtn.IsEnabled = false;
                    }
                }
                else
                {
                    if (GetLineHelper.GetLineVar(info_def, "prtsx") == "1")
                    {
                        pwidth.IsEnabled = false;
                        panelWidthTextAndBtn.IsEnabled = false;
                    }

                    if (GetLineHelper.GetLineVar(info_def, "prtsy") == "1")
                    {
                        pheight.IsEnabled = false;
                        panelHeightTextAndBtn.IsEnabled = false;
                    }

                    if (GetLineHelper.GetLineVar(info_def, "prtsz") == "1")
                    {
                        pdepth.IsEnabled = false;
                        panelDepthTextAndBtn.IsEnabled = false;
                    }

                    if (GetLineHelper.GetLineVar(info_def, "prtz") == "1")
                    {
                        posZ.IsEnabled = false;
                        panelPosZTextAndBtn.IsEnabled = false;
                    }
                }

                #endregion

                var bigType = GetLineHelper.GetLineVar(Info, "BigClass");
                // Only the first character of BigClass selects the type label. An empty value or a
                // character outside 0 to 5 leaves the label empty.
                if (bigType != "") bigType = bigType.Substring(0, 1);
                if (bigType == "0")
                    type = "衣柜";
                else if (bigType == "1")
                    type = "橱柜";
                else if (bigType == "2")
                    type = "木门墙板";
                else if (bigType == "3")
                    type = "门窗";
                else if (bigType == "4")
                    type = "工程橱柜";
                else if (bigType == "5")
                    type = "成品配套";

                var infoS = GetLineHelper.GetLineVar(Info, "GroupData");
                infoS = infoS.Replace('$', '&');
                pgoodstype.Text = GetLineHelper.GetLineVar(infoS, "GoodsType");
                psubtype.Text = GetLineHelper.GetLineVar(infoS, "SubType");
                pbasemat.Text = GetLineHelper.GetLineVar(Info, "BaseName");
                pcolor.Text = GetLineHelper.GetLineVar(Info, "ColorName");

                // Non-empty real-size keys in GroupData override the plain sizes: realsx replaces
                // width, realsy replaces length and realsz replaces height.
                var pRealWidth = GetLineHelper.GetLineVar(infoS, "realsx");
                var pRealHeight = GetLineHelper.GetLineVar(infoS, "realsy");
                var pRealDepth = GetLineHelper.GetLineVar(infoS, "realsz");
                if (pRealWidth != "") pWidth = pRealWidth;
                if (pRealHeight != "") pLength = pRealHeight;
                if (pRealDepth != "") pHeight = pRealDepth;
            }
            else
            {
                // With no node type the method returns after the window is already shown, without
                // refreshing any field.
                if (NodeType == "")
                    return;
                textColor.Text = "编码:";
                textBase.Text = "规格:";
                // NodeType must be an integer string here; int.Parse throws otherwise, and nothing
                // in this method catches it.
                type = EnumHelper.ConvertEnumToString<JallaNex.EnumClass.NodeType>(int.Parse(NodeType));
                // Info itself is rewritten, so SetSize and SetDingZhiSize later read the
                // '&'-separated form.
                Info = Info.Replace(",", "&");
                pgoodstype.Text = GetLineHelper.GetLineVar(Info, "PMTypeName");
                psubtype.Text = GetLineHelper.GetLineVar(Info, "PSTypeName");
                pbasemat.Text = GetLineHelper.GetLineVar(Info, "PartsSpecs");
                pcolor.Text = GetLineHelper.GetLineVar(Info, "PartsNumber");

                #region 根据类型来控制界面显示不同的模块

                // Some node types lose both visibility panels, others only panelZhuan, and the
                // rest keep both.
                if (NodeType == "3" || NodeType == "5" || NodeType == "1")
                {
                    panelVis1.IsEnabled = false;
                    panelVis2.IsEnabled = false;
                }
                else if (NodeType == "4" || NodeType == "16" || NodeType == "17")
                {
                    panelZhuan.IsEnabled = false;
                }
                else
                {
                    panelVis1.IsEnabled = true;
                    panelVis2.IsEnabled = true;
                }

                #endregion
            }

            ptype.Text = type;

            var name = GetLineHelper.GetLineVar(Info, "ObjName");
            var name1 = GetLineHelper.GetLineVar(Info, "PartsName");
            // PartsName wins when present; otherwise ObjName is shown.
            pname.Text = name1 == "" ? name : name1;

            // pheight shows "length" and pdepth shows "height", the same mapping the size commands
            // use when sending values back.
            pwidth.Text = pWidth;
            pheight.Text = pLength;
            pdepth.Text = pHeight;

            pX.Text = GetLineHelper.GetLineVar(Info, "xpos");
            pY.Text = GetLineHelper.GetLineVar(Info, "ypos");
            pZ.Text = GetLineHelper.GetLineVar(Info, "zpos");

            var infoName = GetLineHelper.GetLineVar(Info, "GroupData").Replace('$', '&');
            var rotation = GetLineHelper.GetLineVar(infoName, "rotation");
            // A GroupData rotation must be "x,y,z" with at least three comma-separated parts;
            // otherwise angles[1] or angles[2] throws. Without it, the separate xrot/yrot/zrot
            // keys are used.
            if (!string.IsNullOrWhiteSpace(rotation))
            {
                var angles = rotation.Split(new[] { ',' });
                pXZ.Text = angles[0];
                pYZ.Text = angles[1];
                pZZ.Text = angles[2];
            }
            else
            {
                pXZ.Text = GetLineHelper.GetLineVar(Info, "xrot");
                pYZ.Text = GetLineHelper.GetLineVar(Info, "yrot");
                pZZ.Text = GetLineHelper.GetLineVar(Info, "zrot");
            }

            posZ.Text = GetLineHelper.GetLineVar(Info, "zpos");

            // Baselines are taken after the boxes are filled, so the first proportional edit
            // compares against the values just loaded.
            pwidthText = pwidth.Text;
            pheightText = pheight.Text;
            pdepthText = pdepth.Text;

            #region 控制比例部分的UI显示情况

            // The proportional controls are hidden for every node type except "0".
            checkStatus.Visibility = Visibility.Hidden;
            checkDengBiLi.Visibility = Visibility.Hidden;
            if (NodeType == "0")
            {
                checkStatus.Visibility = Visibility.Visible;
                checkDengBiLi.Visibility = Visibility.Visible;
            }

            #endregion
        }

        /// <summary>
        /// Runs Right_DoubleAnimation as last configured; Set_AnimationFun must be called first for
        /// the From/To values to mean anything.
        /// </summary>
        public void Show_AnimationFun()
        {
            Right_Translate.BeginAnimation(TranslateTransform.XProperty, Right_DoubleAnimation);
        }

        public void Set_AnimationFun(double start, double To)
        {
            Right_DoubleAnimation.From = start;
            Right_DoubleAnimation.To = To;
        }

        /// <summary>
        /// Toggles the panel, then hands keyboard focus back to the 3D view's window handle so key
        /// input returns there.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SetShowHidden();
            MainWindow.SetFocus(Panel_3D.HCxD3dWND);
        }


        /// <summary>
        /// Replaces the control's RenderTransform, puts it at size on the chosen axis, then
        /// animates it to To with a BackEase. Amplitude 0.3 gives a small overshoot at both ends.
        /// Because From is unset, the animation starts from the size just assigned.
        /// </summary>
        private void AnimationFun(FrameworkElement control, double size, double To, bool XorY = true)
        {
            var translateTransform = new TranslateTransform();
            var doubleAnimation = new DoubleAnimation();
            control.RenderTransform = translateTransform;

            doubleAnimation.SpeedRatio = 1;
            doubleAnimation.By = 0.5;
            doubleAnimation.To = To;

            var backReverse = new BackEase();
            backReverse.Amplitude = 0.3;
            backReverse.EasingMode = EasingMode.EaseInOut;
            doubleAnimation.EasingFunction = backReverse;
            if (XorY)
            {
                translateTransform.X = size;
                translateTransform.BeginAnimation(TranslateTransform.XProperty, doubleAnimation);
            }
            else
            {
                translateTransform.Y = size;
                translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
            }
        }

        /// <summary>
        /// For node type "18" the str content picks the path. The first of xrot, yrot, zrot or zpos
        /// it contains sends that one field; a non-empty btn sends that box's field. Anything else
        /// compares the boxes against Info and sends what differs. For other node types, str is
        /// passed on unchanged as a material-size command.
        /// </summary>
        public void SetSize(string str, string btn = "")
        {
            var mInfo = Info;

            if (GetLineHelper.GetLineVar(mInfo, "nodetype") == "18")
            {
                // Substring checks in fixed order; "xpos=" or "ypos=" strings match none of them
                // and fall through to the compare-all path.
                if (str.Contains("xrot"))
                {
                    SetDingZhiSize("pXZ");
                    return;
                }

                if (str.Contains("yrot"))
                {
                    SetDingZhiSize("pYZ");
                    return;
                }

                if (str.Contains("zrot"))
                {
                    SetDingZhiSize("pZZ");
                    return;
                }

                if (str.Contains("zpos"))
                {
                    SetDingZhiSize("posZ");
                    return;
                }

                if (btn != "")
                {
                    SetDingZhiSize(btn);
                    return;
                }

                // GroupType comes from GroupData after its '$' separators are turned into '&'.
                var nGroupData = GetLineHelper.GetLineVar(GetLineHelper.GetLineVar(mInfo, "GroupData").Replace("$", "&"), "GroupType");
                var nWidth = GetLineHelper.GetLineVar(mInfo, "width");
                var nlength = GetLineHelper.GetLineVar(mInfo, "length");
                var nHeight = GetLineHelper.GetLineVar(mInfo, "height");
                var nZRot = GetLineHelper.GetLineVar(Info, "zrot");

                #region 修改长宽高 和 位置

                var vInfoKey = "NodeID=" + GetLineHelper.GetLineVar(mInfo, "NodeID");

                #region 修改宽度

                // Only changed sizes are sent. With width=600 in Info and 620 in the box, this
                // sends "NodeID=<id>&Param=W,620". The comparison is against Info as loaded, not
                // against earlier sends.
                if (nWidth != pwidth.Text)
                {
                    var infoWidth = vInfoKey + "&Param=W," + pwidth.Text;
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoWidth);
                }

                #endregion

                #region 修改长度

                if (nlength != pheight.Text)
                {
                    var infolength = vInfoKey + "&Param=D," + pheight.Text;
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infolength);
                }

                #endregion

                #region 修改高度

                if (nHeight != pdepth.Text)
                {
                    var infoHeight = vInfoKey + "&Param=H," + pdepth.Text;
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoHeight);
                }

                #endregion

                #region 修改高度Z  ( 如果是杆件组 则修改参数值posz,如果是定制组 则修改xpos,ypos / zpos,yrot

                // Z position is sent on every compare-all call, changed or not. GroupType=0 goes
                // before the Param part here.
                var infoPosZ = "NodeID=" + GetLineHelper.GetLineVar(mInfo, "NodeID");
                if (nGroupData == "0") infoPosZ += "&GroupType=0";
                infoPosZ = infoPosZ + "&Param=posz," + posZ.Text;
                Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoPosZ);

                #endregion

                #endregion

                #region 修改角度

                // Z rotation is sent as the bare box text with its own command, without NodeID.
                if (nZRot != pZZ.Text)
                {
                    Panel_3D.SendCommand_Str(CommandSetting.SETMEATERIALZROT, pZZ.Text);
                }

                #endregion
            }
            else
            {
                Panel_3D.SendCommand_Str(CommandSetting.C3DCHANGEMATERIALSIZE, str);
            }
        }

        /// <summary>
        /// No argument is passed; subscribers get only the notification.
        /// </summary>
        public event btnupdate onbtnupdate;

        /// <summary>
        /// Places the window at the left edge, 30 units above the bottom of the work area: with a
        /// work-area height of 1040 and a window height of 300, Top becomes 710.
        /// </summary>
        public  void SetLoction()
        {
            var vSystemParameters = SystemParameters.WorkArea;
            Top = vSystemParameters.Height - (Height + 30);
            Left = 0;
        }

        #region 获得键盘按键

        /// <summary>
        /// Reacts only to Enter. For node type "18" it sends just the sender box's parameter.
        /// Otherwise, with proportional scaling checked, it rescales the other two boxes, then
        /// sends all three sizes as one string. The branches check the sender's Name, so any of the
        /// three boxes can use this handler.
        /// </summary>
        private void pwidth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (NodeType == "18")
                {
                    var btn = sender as TextBox;
                    SetDingZhiSize(btn.Name);
                }
                else
                {
                    var btn = sender as TextBox;
                    // Uses Ceiling, unlike the hold worker's Floor. Baselines 600/400/300 with
                    // width 601 give 401 and 301. Parse failures or a zero baseline return without
                    // sending anything.
                    if (checkStatus.IsChecked == true)
                    {
                        try
                        {
                        if (btn.Name == "pwidth")
                        {
                            var bili1 = decimal.Parse(pwidth.Text) / decimal.Parse(pwidthText);
                            pheight.Text = Math.Ceiling(decimal.Parse(pheightText) * bili1).ToString();
                            pdepth.Text = Math.Ceiling(decimal.Parse(pdepthText) * bili1).ToString();
                        }
                        else if (btn.Name == "pheight")
                        {
                            var bili1 = decimal.Parse(pheight.Text) / decimal.Parse(pheightText);
                            pwidth.Text = Math.Ceiling(decimal.Parse(pwidthText) * bili1).ToString();
                            pdepth.Text = Math.Ceiling(decimal.Parse(pdepthText) * bili1).ToString();
                        }
                        else if (btn.Name == "pdepth")
                        {
                            var bili1 = decimal.Parse(pdepth.Text) / decimal.Parse(pdepthText);
                            pwidth.Text = Math.Ceiling(decimal.Parse(pwidthText) * bili1).ToString();
                            pheight.Text = Math.Ceiling(decimal.Parse(pheightText) * bili1).ToString();
                        }
                        }
                        catch (Exception)
                        {
                            return;
                        }
                    }

                    // Node type "0" gets C3DCHANGECABSIZE and every other type
                    // C3DCHANGEMATERIALSIZE; the keys follow the same box mapping as ShowWin.
                    var strInfo = "width=" + pwidth.Text + "&length=" + pheight.Text + "&height=" + pdepth.Text;
                    if (NodeType == "0")
                        Panel_3D.SendCommand_Str(CommandSetting.C3DCHANGECABSIZE, strInfo);
                    else
                        Panel_3D.SendCommand_Str(CommandSetting.C3DCHANGEMATERIALSIZE, strInfo);
                }
            }
        }


        /// <summary>
        /// Acts only for node type "18". It sends at most one message, for the box whose Name
        /// equals SenderName; any other name sends nothing.
        /// </summary>
        public void SetDingZhiSize(string SenderName)
        {
            var mInfo = Info;

            if (GetLineHelper.GetLineVar(mInfo, "nodetype") == "18")
            {
                var nGroupData = GetLineHelper.GetLineVar(GetLineHelper.GetLineVar(mInfo, "GroupData"), "GroupType");

                #region 修改长宽高 和 位置

                var vInfoKey = "NodeID=" + GetLineHelper.GetLineVar(mInfo, "NodeID");
                // For ComposeGroup nodes every message built from vInfoKey carries GroupType=0
                // right after NodeID.
                if (GetLineHelper.GetLineVar(mInfo, "ClassName") == "ComposeGroup")
                    vInfoKey += "&GroupType=0";
                #region 修改宽度

                if (SenderName == pwidth.Name)
                {
                    var infoWidth = vInfoKey + "&Param=W," + pwidth.Text;
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoWidth);
                }

                #endregion

                #region 修改长度

                if (SenderName == pheight.Name)
                {
                    var infolength = vInfoKey + "&Param=D," + pheight.Text;
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infolength);
                }

                #endregion

                #region 修改高度

                if (SenderName == pdepth.Name)
                {
                    var infoHeight = vInfoKey + "&Param=H," + pdepth.Text;
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoHeight);
                }

                #endregion

                #region 修改高度X

                // The text of pXZ and pYZ is sent as the posx and posy parameters; GroupType=0 is
                // appended after the value when GroupData's GroupType is "0".
                if (SenderName == pXZ.Name)
                {
                    var infoPosX = vInfoKey + "&Param=posx," + pXZ.Text;
                    if (nGroupData == "0") infoPosX += "&GroupType=0";
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoPosX);
                }

                #endregion

                #region 修改高度Y

                if (SenderName == pYZ.Name)
                {
                    var infoPosY = vInfoKey + "&Param=posy," + pYZ.Text;
                    if (nGroupData == "0") infoPosY += "&GroupType=0";
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoPosY);
                }

                #endregion

                #region 修改高度Z

                // Z rotation uses its own command with the bare value, as in SetSize.
                if (SenderName == pZZ.Name)
                    Panel_3D.SendCommand_Str(CommandSetting.SETMEATERIALZROT, pZZ.Text);

                #endregion

                #region 修改高度Z  ( 如果是杆件组 则修改参数值posz,如果是定制组 则修改xpos,ypos / zpos,yrot

                // The key is rebuilt from NodeID alone here, so the ComposeGroup suffix from
                // vInfoKey is not included; only nGroupData can add GroupType.
                if (SenderName == posZ.Name)
                {
                    var infoPosZ = "NodeID=" + GetLineHelper.GetLineVar(mInfo, "NodeID");
                    infoPosZ = infoPosZ + "&Param=posz," + posZ.Text;
                    if (nGroupData == "0") infoPosZ += "&GroupType=0";
                    Panel_3D.SendCommand_Str(CommandSetting.C3DTOCADPAREMTOSETDLGDATA, infoPosZ);
                }

                #endregion

                #endregion

                return;
            }
        }

        #endregion

        #region 焦点获得时改变原始值

        /// <summary>
        /// Resets all three baselines to the current values, so a proportional edit scales by the
        /// change since the box gained focus. Focusing at 600/400/300 and typing width 660 gives a
        /// ratio of 1.1.
        /// </summary>
        private void pwidth_GotFocus(object sender, RoutedEventArgs e)
        {
            pwidthText = pwidth.Text;
            pheightText = pheight.Text;
            pdepthText = pdepth.Text;
        }

        #endregion

        #region 判断修改编辑框

        /// <summary>
        /// Enter sends all three sizes through SetSize. For node type "18" the string matches no
        /// rotation or zpos key and btn is empty, so the compare-all path sends only the changed
        /// sizes.
        /// </summary>
        private void pheight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var pWidth = pwidth.Text;
                var pLength = pheight.Text;
                var pHeight = pdepth.Text;

                var strInfo = "width=" + pWidth + "&length=" + pLength + "&height=" + pHeight;
                SetSize(strInfo);
            }
        }

        private void pdepth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var pWidth = pwidth.Text;
                var pLength = pheight.Text;
                var pHeight = pdepth.Text;

                var strInfo = "width=" + pWidth + "&length=" + pLength + "&height=" + pHeight;
                SetSize(strInfo);
            }
        }

        #region 3项X Y Z的 旋转

        /// <summary>
        /// The rotation handlers send "xrot=", "yrot=" or "zrot=" strings; for node type "18"
        /// SetSize routes each to the single matching box.
        /// </summary>
        private void pXZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var pX = pXZ.Text;
                var strInfo = "xrot=" + pX;
                SetSize(strInfo);
            }
        }

        private void pYZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var pY = pYZ.Text;
                var strInfo = "yrot=" + pY;
                SetSize(strInfo);
            }
        }

        private void pZZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var pZ = pZZ.Text;
                var strInfo = "zrot=" + pZ;
                SetSize(strInfo);
            }
        }

        //3项X Y Z的 旋转 End
        #endregion

        #region Z坐标
        private void posZ_KeyDown(object sender, KeyEventArgs e)
        {
            // "zpos=" routes through SetSize to a single posz message for node type "18".
            if (e.Key == Key.Enter)
            {
                var posz = posZ.Text;

                var strInfo = "zpos=" + posz;
                SetSize(strInfo);
            }
        }
        #endregion

        #endregion

        #region 按钮级编辑框的改变大小

        /// <summary>
        /// The step buttons parse with int.Parse, so text with a fractional part such as "600.5"
        /// throws. The catch swallows it and the box stays unchanged.
        /// </summary>
        private void btnKAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pwidth.Text = (int.Parse(pwidth.Text) + 1).ToString();
                var strInfo = "width=" + pwidth.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnKRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pwidth.Text = (int.Parse(pwidth.Text) - 1).ToString();
                var strInfo = "width=" + pwidth.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnDAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pheight.Text = (int.Parse(pheight.Text) + 1).ToString();
                var strInfo = "length=" + pheight.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnDRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pheight.Text = (int.Parse(pheight.Text) - 1).ToString();
                var strInfo = "length=" + pheight.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnHAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pdepth.Text = (int.Parse(pdepth.Text) + 1).ToString();
                var strInfo = "height=" + pdepth.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnHRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pdepth.Text = (int.Parse(pdepth.Text) - 1).ToString();
                var strInfo = "height=" + pdepth.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        #region 位置

        /// <summary>
        /// For node type "18" "xpos=" and "ypos=" match no routing key in SetSize, so the
        /// compare-all path runs. It does not read pX or pY.
        /// </summary>
        private void btnWXAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pX.Text = (int.Parse(pX.Text) + 1).ToString();
                var strInfo = "xpos=" + pX.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnWXRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pX.Text = (int.Parse(pX.Text) - 1).ToString();
                var strInfo = "xpos=" + pX.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnWYAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pY.Text = (int.Parse(pY.Text) + 1).ToString();
                var strInfo = "ypos=" + pY.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnWYRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pY.Text = (int.Parse(pY.Text) - 1).ToString();
                var strInfo = "ypos=" + pY.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnWZAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                posZ.Text = (int.Parse(posZ.Text) + 1).ToString();
                var strInfo = "zpos=" + posZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnWZRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                posZ.Text = (int.Parse(posZ.Text) - 1).ToString();
                var strInfo = "zpos=" + posZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 角度修改

        /// <summary>
        /// Angle steps follow the same pattern with the rotation keys, so for node type "18" only
        /// the stepped angle's parameter is sent.
        /// </summary>
        private void btnZXAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pXZ.Text = (int.Parse(pXZ.Text) + 1).ToString();
                var strInfo = "xrot=" + pXZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnZXRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pXZ.Text = (int.Parse(pXZ.Text) - 1).ToString();
                var strInfo = "xrot=" + pXZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnZYAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pYZ.Text = (int.Parse(pYZ.Text) + 1).ToString();
                var strInfo = "yrot=" + pYZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnZYRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pYZ.Text = (int.Parse(pYZ.Text) - 1).ToString();
                var strInfo = "yrot=" + pYZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnZZAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pZZ.Text = (int.Parse(pZZ.Text) + 1).ToString();
                var strInfo = "zrot=" + pZZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void btnZZRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                pZZ.Text = (int.Parse(pZZ.Text) - 1).ToString();
                var strInfo = "zrot=" + pZZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 高度的修改 

        /// <summary>
        /// Uses decimal rather than int, so a fractional Z position such as "12.5" can be stepped
        /// to "13.5".
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                posZ.Text = (decimal.Parse(posZ.Text) + 1).ToString();
                var strInfo = "zpos=" + posZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                posZ.Text = (decimal.Parse(posZ.Text) - 1).ToString();
                var strInfo = "zpos=" + posZ.Text;
                SetSize(strInfo);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        #region 界面上移动设定

        //按钮处理
        #region 伸缩按钮

        private void btn_small_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void btn_small_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        #endregion

        //移动界面处理
        #region 移动窗口点击到松开

        public void MovePanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }


        /// <summary>
        /// Moves incrementally: a pointer moving from (100, 100) to (110, 95) adds 10 and -5 to the
        /// offsets. Storing the new point makes the next move measure from here.
        /// </summary>
        public void MovePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                Point p = e.GetPosition(mainWindow);

                double vx = p.X - MouseDownPoint.X;
                double vy = p.Y - MouseDownPoint.Y;
                SetLoctionByParent(vx, vy);

                MouseDownPoint = p;
            }
        }

        public void MovePanel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            IsMouseDown = false;
        }

        #endregion

        /// <summary>
        /// Accumulates the offsets and repositions the window relative to the stored parent
        /// position.
        /// </summary>
        public void SetLoctionByParent(double x, double y)
        {
            H_OffSet += x;
            V_OffSet += y;

            Left = Parent_X + H_OffSet;
            Top = Parent_Y + V_OffSet;
        }
        #endregion
    }
}
