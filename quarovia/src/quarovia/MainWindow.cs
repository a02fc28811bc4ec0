/*
 * Dispatches the command strings raised by mouse clicks in the 3D panel, each an &-separated list
 * of key=value fields read with GetLineVar. The command field picks a branch. Most branches open a
 * modal Materials or ProductChanged dialog and build a new field string from the user's choice and
 * the original fields. That string then goes to the 3D panel through SendCommand_Str with a
 * CommandSetting code, to the window named by WinHandle through SendCopyData, or to both. Other
 * branches toggle window check boxes, store the command, encode a scene file, start a download, or
 * package the scene and upload it for cloud rendering.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.IO;
using JallaNex.EnumClass;
using LorriVo;
using BririVik;
using BRIRIVIK.Helper;
using LorroTor;
using JallaNex.Helper;
using VelsaLix;
using System.ServiceModel;
using WPF3D.Helper;
using GarviMex.Operation3D;
using System.Windows.Forms.Integration;
using GarraVia;
using quarovia.ChildForm;
using Application = System.Windows.Forms.Application;

namespace quarovia
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {

        /// <summary>
        /// Handles one command string from the 3D panel. It reads the command field, runs the
        /// matching branch, and ends by giving focus back to the 3D window; a branch that returns
        /// early skips that last step. A command that matches no branch does nothing except reset
        /// focus.
        /// </summary>
        private void Panel_3D_Onpanel3d_ClickMouseMove(string commandstr)
        {
            string strCommand = GetLineHelper.GetLineVar(commandstr, "command");
            // The mouse-return info is read before branching, but only SelSubGroupMat uses it:
            // that branch takes the NodeID of the clicked node from here instead of from the
            // command string.
            string nodeinfostr = Scence_Set.panel_3D.strMouseReturnInfo;

            // Both group commands share one dialog flow and differ only in the CommandSetting code
            // sent at the end.
            if (strCommand == "SelGroupMat" || strCommand == "SelComposMat")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strSubColorClass = GetLineHelper.GetLineVar(commandstr, "SubColorClass");
                string strGoodsType = GetLineHelper.GetLineVar(commandstr, "GoodsType");

                Materials m = new Materials(strBigClass, strSubColorClass);
                // Goods types containing 翻门, 掩门 or 移门 set IsPmType on the dialog; any other goods
                // type leaves it at its default.
                if (strGoodsType.Contains("翻门") || strGoodsType.Contains("掩门") || strGoodsType.Contains("移门"))
                {
                    m.IsPmType = true;
                }
                m.pdata = commandstr;
                m.strNowColorName = GetLineHelper.GetLineVar(commandstr, "GroupColor");
                m.ColorSets = GetLineHelper.GetLineVar(commandstr, "ColorSets");
                m.MatSets = GetLineHelper.GetLineVar(commandstr, "MatSets");
                // The update panel is collapsed before the dialog opens, yet
                // comUpdate.SelectedIndex is still read after the dialog closes to decide which
                // fields are sent.
                m.panelUpdate.Visibility = Visibility.Collapsed;
                if (m.ShowDialog() == true)
                {
                    string GroupID = GetLineHelper.GetLineVar(commandstr, "GroupID");
                    // ProductInfo arrives comma-separated. Turning the commas into & lets
                    // GetLineVar read PartsName from it, and lets the whole block be appended to
                    // sendstr as extra fields.
                    string MatStr = m.ProductInfo.Replace(",", "&");
                    string MatName = GetLineHelper.GetLineVar(MatStr, "PartsName");
                    string sendstr = "";

                    string undosendstr = "";
                    // SelectedIndex picks what changes. Indexes 0 and 2 send the map size and
                    // file, any non-empty base name and material, and ExThick; index 1 sends only
                    // the base fields. With -1, sendstr stays empty and only the fields from
                    // MatStr go out.
                    if (m.comUpdate.SelectedIndex != -1)
                    {
                        if (m.comUpdate.SelectedIndex == 0)
                        {
                            // Example: GroupID 12, a 1220 by 2440 map in a.jpg, and empty
                            // BaseName, BaseMat and ExThick give
                            // "&GroupID=12&MatWidth=1220&MapHeight=2440&MatFile=a.jpg".
                            sendstr = "&GroupID=" + GroupID;
                            sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                            sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                            sendstr = sendstr + "&MatFile=" + m.MapFile;
                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                            // ExThick is appended as raw text with no separator added here, so any
                            // field it carries must bring its own leading &.
                            sendstr += m.ExThick;
                            //undo

                            undosendstr = undosendstr + "ColorName=" + MatName;
                            // The undo part records the selected PartsName as ColorName, together
                            // with the chosen base fields. It goes only into the copy-data message
                            // below, never to the 3D panel.
                            undosendstr = undosendstr + "&BaseName=" + m.BaseName;
                            undosendstr = undosendstr + "&BaseMat=" + m.BaseMat; ;
                        }
                        else if (m.comUpdate.SelectedIndex == 1)
                        {
                            sendstr = "&GroupID=" + GroupID;
                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                            if (m.ExThick != "") sendstr += m.ExThick;
                            //undo

                            undosendstr = undosendstr + "BaseName=" + m.BaseName;
                            undosendstr = undosendstr + "&BaseMat=" + m.BaseMat; ;
                        }
                        else if (m.comUpdate.SelectedIndex == 2)
                        {
                            sendstr = "&GroupID=" + GroupID;
                            sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                            sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                            sendstr = sendstr + "&MatFile=" + m.MapFile;
                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                            sendstr += m.ExThick;
                            //undo

                            undosendstr = undosendstr + "ColorName=" + MatName;
                            undosendstr = undosendstr + "&BaseName=" + m.BaseName;
                            undosendstr = undosendstr + "&BaseMat=" + m.BaseMat; ;
                        }
                    }

                    // sendstr is either empty or starts with &, so adding "&" + MatStr always
                    // yields a string that starts with &.
                    sendstr = sendstr + "&" + MatStr;
                    if (strCommand == "SelGroupMat")
                    {
                        // SelGroupMat sends CMC_组替板材, and SelComposMat sends CMC_更改组替材料 with the
                        // same payload.
                        Panel_3D.SendCommand_Str(CommandSetting.CMC_组替板材, sendstr);
                    }
                    else
                    {
                        Panel_3D.SendCommand_Str(CommandSetting.CMC_更改组替材料, sendstr);
                    }
                    // When the command names a source window handle, that window is sent the
                    // original command, extended with the result.
                    if (GetLineHelper.GetLineVar(commandstr, "WinHandle") != "")
                    {
                        string handlestr = GetLineHelper.GetLineVar(commandstr, "WinHandle");
                        string basestr = GetLineHelper.GetLineVar(commandstr, "BaseName");
                        // The old "BaseName=value" text is stripped so the forwarded string does
                        // not also carry the previous base name beside the one in the undo part.
                        commandstr = commandstr.Replace("BaseName=" + basestr, "");
                        commandstr = commandstr + "&MatFile=" + m.MapFile;
                        // MatInfo here is the raw comma-separated ProductInfo, unlike the
                        // &-separated MatStr that was sent to the 3D panel.
                        commandstr = commandstr + "&" + undosendstr + "&MatInfo=" + m.ProductInfo;
                        Panel_3D.SendCopyData(handlestr, commandstr);
                    }
                }
            }
            else if (strCommand == "SelMat")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strObjID = GetLineHelper.GetLineVar(commandstr, "ObjID");
                string strClass = GetLineHelper.GetLineVar(commandstr, "Class");
                // An empty BigClass falls back to "0" for the dialog, and no SubColorClass is
                // passed for this command.
                Materials m = new Materials(strBigClass == "" ? "0" : strBigClass, "");
                m.panelUpdate.Visibility = Visibility.Collapsed;
                m.pdata = commandstr;
                m.ColorSets = "";
                // The dialog gets the thickness and current base name from the command, and
                // ColorSets is cleared.
                m.ThickNess = GetLineHelper.GetLineVar(commandstr, "ThickNess");
                m.BaseName = GetLineHelper.GetLineVar(commandstr, "BaseName");
                if (m.ShowDialog() == true)
                {
                    string sendstr = "";
                    // The indexes mean the same as in the group branch, but the target is an
                    // ObjID. Index 1 includes only the base fields that are non-empty, and with -1
                    // an empty string is sent.
                    if (m.comUpdate.SelectedIndex != -1)
                    {
                        if (m.comUpdate.SelectedIndex == 0)
                        {
                            sendstr = "ObjID=" + strObjID;
                            sendstr += "&Class=" + strClass;
                            sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                            sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                            sendstr = sendstr + "&MatFile=" + m.MapFile;
                            sendstr = sendstr + "&MatInfo=" + m.ProductInfo;
                        }
                        else if (m.comUpdate.SelectedIndex == 1)
                        {
                            sendstr = "ObjID=" + strObjID;
                            sendstr += "&Class=" + strClass;
                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                        }
                        else if (m.comUpdate.SelectedIndex == 2)
                        {
                            sendstr = "ObjID=" + strObjID;
                            sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                            sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                            sendstr = sendstr + "&MatFile=" + m.MapFile;
                            sendstr = sendstr + "&MatInfo=" + m.ProductInfo;

                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                        }
                    }

                    // The result goes to the 3D panel as CMC_更改孔位属性; SelMat sends no copy-data
                    // message.
                    Panel_3D.SendCommand_Str(CommandSetting.CMC_更改孔位属性, sendstr);
                }
            }
            else if (strCommand == "SelFrameMat")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strSubColorClass = GetLineHelper.GetLineVar(commandstr, "SubColorClass");
                // Frame material ignores comUpdate: when the dialog is accepted, it sends the map
                // size, the map file and every ProductInfo field for the group as CMC_更换框架板材.
                Materials m = new Materials(strBigClass, strSubColorClass);
                m.panelUpdate.Visibility = Visibility.Collapsed;
                m.pdata = commandstr;

                if (m.ShowDialog() == true)
                {
                    string GroupID = GetLineHelper.GetLineVar(commandstr, "GroupID");
                    string sendstr = "GroupID=" + GroupID;

                    sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                    sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                    sendstr = sendstr + "&MatFile=" + m.MapFile;
                    // Commas become & so that each ProductInfo entry is sent as a separate field
                    // after the map fields.
                    string matinfo = m.ProductInfo.Replace(",", "&");
                    sendstr = sendstr + "&" + matinfo;


                    Panel_3D.SendCommand_Str(CommandSetting.CMC_更换框架板材, sendstr);
                }
            }
            else if (strCommand == "SelDoorPanelMat" || strCommand == "SelGlassMat")
            {
                string strMatType = GetLineHelper.GetLineVar(commandstr, "MatType");
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strSubColorClass = GetLineHelper.GetLineVar(commandstr, "SubColorClass");
                // A non-empty MatType overrides SubColorClass as the dialog's category.
                if (strMatType != "")
                {
                    strSubColorClass = strMatType;
                }

                Materials m = new Materials(strBigClass, strSubColorClass);
                m.pdata = commandstr;
                m.ColorSets = "";
                m.MatSets = GetLineHelper.GetLineVar(commandstr, "MatSets");
                m.panelUpdate.Visibility = Visibility.Collapsed;
                // Door panel and glass choices are not sent to the 3D panel here. They reach only
                // the window named by WinHandle, so without a handle the selection has no effect.
                if (m.ShowDialog() == true)
                {
                    if (GetLineHelper.GetLineVar(commandstr, "WinHandle") != "")
                    {
                        string handlestr = GetLineHelper.GetLineVar(commandstr, "WinHandle");
                        // Example: a 600 by 800 map and ProductInfo "a,b" give
                        // "PartsSpecs=600*800,a,b", with the size prefixed in the same
                        // comma-separated form.
                        string matinfo = "PartsSpecs=" + m.MapWidth.ToString() + "*" + m.MapHeight.ToString() + "," + m.ProductInfo;
                        commandstr = commandstr + "&MatFile=" + m.MapFile + "&MatInfo=" + matinfo;
                        Panel_3D.SendCopyData(handlestr, commandstr);
                    }
                }
            }
            else if (strCommand == "DrawerFaceMat")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strSubColorClass = GetLineHelper.GetLineVar(commandstr, "SubColorClass");
                Materials m = new Materials(strBigClass, strSubColorClass);
                m.panelUpdate.Visibility = Visibility.Collapsed;
                m.pdata = commandstr;
                m.ColorSets = GetLineHelper.GetLineVar(commandstr, "ColorSets");
                m.MatSets = GetLineHelper.GetLineVar(commandstr, "MatSets");

                // The drawer-face material is sent to the 3D panel and, when a handle is given, to
                // the calling window as well.
                if (m.ShowDialog() == true)
                {
                    string GroupID = GetLineHelper.GetLineVar(commandstr, "GroupID");
                    string sendstr = "GroupID=" + GroupID;

                    sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                    sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                    sendstr = sendstr + "&MatFile=" + m.MapFile;
                    // BaseName and BaseMat are sent even when empty, unlike the branches driven by
                    // comUpdate.
                    sendstr = sendstr + "&BaseName=" + m.BaseName.ToString() + "&BaseMat=" + m.BaseMat.ToString();
                    sendstr = sendstr + "&MatInfo=" + m.ProductInfo;

                    Panel_3D.SendCommand_Str(CommandSetting.CMC_更改抽面板材, sendstr);
                    string oldbase = GetLineHelper.GetLineVar(commandstr, "BaseName");
                    string newbase = m.BaseName.ToString();
                    // This is plain text substitution, so every occurrence of the old base value
                    // in commandstr becomes the new one, not only the one in the BaseName field.
                    if (!string.IsNullOrEmpty(oldbase))
                    {
                        commandstr = commandstr.Replace(oldbase, newbase);
                    }
                    commandstr = commandstr + "&BaseMat=" + m.BaseMat;
                    if (GetLineHelper.GetLineVar(commandstr, "WinHandle") != "")
                    {
                        string winhandle = GetLineHelper.GetLineVar(commandstr + "&" + sendstr, "WinHandle");
                        // The calling window receives the edited original command followed by
                        // everything that was sent to the 3D panel.
                        string undosendstr = commandstr + "&" + sendstr;
                        Panel_3D.SendCopyData(winhandle, undosendstr);
                    }

                }
            }
            else if (strCommand == "SelSubGroupMat")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strSubColorClass = GetLineHelper.GetLineVar(commandstr, "SubColorClass");
                // NodeID comes from the mouse-return info, so the change targets the node last
                // reported under the mouse rather than an ID in the command.
                string uid = GetLineHelper.GetLineVar(nodeinfostr, "NodeID");
                Materials m = new Materials(strBigClass, strSubColorClass);
                m.panelUpdate.Visibility = Visibility.Collapsed;
                m.pdata = commandstr;
                m.strNowColorName = GetLineHelper.GetLineVar(commandstr, "SubColor");
                m.ColorSets = GetLineHelper.GetLineVar(commandstr, "ColorSets");
                m.MatSets = GetLineHelper.GetLineVar(commandstr, "MatSets");
                if (m.ShowDialog() == true)
                {
                    string sendstr = "";
                    string basestr = GetLineHelper.GetLineVar(commandstr, "BaseName");
                    // The old "&BaseName=value" field is removed before the result is appended, so
                    // the forwarded string carries only the new base fields.
                    commandstr = commandstr.Replace("&BaseName=" + basestr, "");
                    if (m.comUpdate.SelectedIndex != -1)
                    {
                        if (m.comUpdate.SelectedIndex == 0)
                        {
                            // sendstr starts with & because it is appended directly to commandstr
                            // below. PartsSpecs repeats the size as width*height, for example
                            // 600*800.
                            sendstr = "&NodeID=" + uid;
                            sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                            sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                            sendstr = sendstr + "&PartsSpecs=" + m.MapWidth.ToString() + "*" + m.MapHeight.ToString();
                            sendstr = sendstr + "&MatFile=" + m.MapFile;
                            sendstr = sendstr + "&MatInfo=" + m.ProductInfo;
                        }
                        else if (m.comUpdate.SelectedIndex == 1)
                        {
                            sendstr = "&NodeID=" + uid;
                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                        }
                        else if (m.comUpdate.SelectedIndex == 2)
                        {
                            sendstr = "&NodeID=" + uid;
                            sendstr = sendstr + "&MatWidth=" + m.MapWidth.ToString();
                            sendstr = sendstr + "&MapHeight=" + m.MapHeight.ToString();
                            sendstr = sendstr + "&PartsSpecs=" + m.MapWidth.ToString() + "*" + m.MapHeight.ToString();
                            sendstr = sendstr + "&MatFile=" + m.MapFile;
                            sendstr = sendstr + "&MatInfo=" + m.ProductInfo;
                            if (m.BaseName != "") sendstr = sendstr + "&BaseName=" + m.BaseName;
                            if (m.BaseMat != "") sendstr = sendstr + "&BaseMat=" + m.BaseMat;
                        }
                    }

                    // Sub-group changes also go only to the WinHandle window; without a handle
                    // nothing is sent.
                    if (GetLineHelper.GetLineVar(commandstr, "WinHandle") != "")
                    {
                        string winhandle = GetLineHelper.GetLineVar(commandstr + sendstr, "WinHandle");
                        string firstCommand = commandstr + sendstr;
                        Panel_3D.SendCopyData(winhandle, firstCommand);

                    }
                }
            }
            else if (strCommand == "SelHandle")
            {
                // The whole handle branch is skipped when the command has no WinHandle, so no
                // dialog opens.
                if (GetLineHelper.GetLineVar(commandstr, "WinHandle") != "")
                {
                    string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                    string strHandleFilt = GetLineHelper.GetLineVar(commandstr, "HandleFilt");
                    string strHandleSets = GetLineHelper.GetLineVar(commandstr, "HandleSets");
                    string strGoodsType = GetLineHelper.GetLineVar(commandstr, "GoodsType");

                    ProductChanged pc = new ProductChanged("拉手", strBigClass);
                    pc.HandleFilt = strHandleFilt;
                    pc.HandleSets = strHandleSets;
                    pc.TypeName = "拉手";
                    pc.SubType = GetLineHelper.GetLineVar(commandstr, "SubType");
                    pc.GoodsType = strGoodsType;
                    pc.FuncType = 1;
                    pc.FiltTypes = GetLineHelper.GetLineVar(commandstr, "HandleFilt");
                    // The replace-all check box is shown, but it is read only on the path where
                    // SubIndex is not "1".
                    pc.checkReplaceAll.Visibility = Visibility.Visible;

                    pc.ShowDialog();
                    if (pc.DialogResult == true)
                    {

                        string GroupID = GetLineHelper.GetLineVar(commandstr, "GroupID");

                        string strSubIndex = GetLineHelper.GetLineVar(commandstr, "SubIndex");
                        // SubIndex "1" produces only a copy-data message, carrying BigClass,
                        // GoodsType and the handle itself. Other SubIndex values add PartsName and
                        // UrlPath, add ReplaceAll when checked, and may also update the 3D panel.
                        if (strSubIndex == "1")
                        {
                            string handlename = pc.XmlFile;
                            string sendstr = "GroupID=" + GroupID;
                            if (strSubIndex != "")
                            {
                                sendstr = sendstr + "&SubIndex=" + strSubIndex;
                            }
                            // NoSel means no handle was chosen, so NoLashou=1 is sent in place of
                            // a LashouFile field.
                            if (pc.NoSel)
                            {
                                sendstr += "&NoLashou=1";
                                handlename = "无拉手";
                            }
                            else
                            {
                                sendstr = sendstr + "&LashouFile=" + handlename;
                            }
                            sendstr = sendstr + "&BigClass=" + strBigClass;
                            sendstr = sendstr + "&GoodsType=" + strGoodsType;

                            //Undo
                            string winhandle = GetLineHelper.GetLineVar(commandstr, "WinHandle");
                            if (winhandle != "")
                            {
                                sendstr = sendstr + "&WinHandle=" + winhandle;
                                // The reply is prefixed with command=SelHandle so the receiving
                                // window sees the same command name it sent.
                                string undosendstr = "command=SelHandle&" + sendstr;

                                Panel_3D.SendCopyData(winhandle, undosendstr);
                            }
                        }
                        else
                        {
                            string handlename = pc.XmlFile;
                            string sendstr = "GroupID=" + GroupID;
                            if (strSubIndex != "")
                            {
                                sendstr = sendstr + "&SubIndex=" + strSubIndex;
                            }
                            if (pc.NoSel)
                            {
                                sendstr += "&NoLashou=1";
                                handlename = "无拉手";
                            }
                            else
                            {
                                sendstr = sendstr + "&LashouFile=" + handlename;
                            }
                            sendstr = sendstr + "&PartsName=" + pc.PartsName;
                            sendstr = sendstr + "&UrlPath=" + pc.UrlPath;
                            if (pc.checkReplaceAll.IsChecked == true)
                            {
                                sendstr += "&ReplaceAll=1";
                            }

                            // Goods types containing 门 get no CMC_更换拉手 from here; their change
                            // reaches only the calling window.
                            if (!strGoodsType.Contains("门"))
                            {
                                Panel_3D.SendCommand_Str(CommandSetting.CMC_更换拉手, sendstr);
                            }
                            //Undo
                            string winhandle = GetLineHelper.GetLineVar(commandstr, "WinHandle");
                            if (winhandle != "")
                            {
                                string undosendstr = "command=SelHandle&" + sendstr;
                                Panel_3D.SendCopyData(winhandle, undosendstr);
                            }
                        }
                    }
                }
            }
            else if (strCommand == "DrawerFace")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");

                // The chosen drawer-face style is sent to the 3D panel as FaceFile for the group.
                // The calling window, when given, receives only "DrawerFace=" followed by the same
                // file.
                ProductChanged pc = new ProductChanged("抽面", strBigClass);
                pc.TypeName = "抽面";
                pc.checkReplaceAll.Visibility = Visibility.Visible;
                pc.SubType = GetLineHelper.GetLineVar(commandstr, "SubType");
                pc.FiltTypes = "";
                pc.FuncType = 1;
                pc.ShowDialog();
                if (pc.DialogResult == true)
                {

                    string GroupID = GetLineHelper.GetLineVar(commandstr, "GroupID");
                    string handlename = pc.XmlFile;
                    string sendstr = "GroupID=" + GroupID;
                    sendstr = sendstr + "&FaceFile=" + handlename;
                    Panel_3D.SendCommand_Str(CommandSetting.CMC_更换抽面风格, sendstr);
                    string winhandle = GetLineHelper.GetLineVar(commandstr, "WinHandle");
                    if (winhandle != "")
                    {
                        string undosendstr = "DrawerFace=" + handlename;
                        Panel_3D.SendCopyData(winhandle, undosendstr);
                    }
                }
            }
            else if (strCommand == "SelProduct")
            {
                string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strTypeName = GetLineHelper.GetLineVar(commandstr, "TypeName");

                ProductChanged pc = new ProductChanged(strTypeName, strBigClass);
                pc.TypeName = GetLineHelper.GetLineVar(commandstr, "TypeName");
                pc.SubType = GetLineHelper.GetLineVar(commandstr, "SubType");
                // Type names containing 模型 or 百叶 clear SubType, so the dialog is not narrowed by
                // it.
                if (pc.TypeName.Contains("模型") || pc.TypeName.Contains("百叶"))
                {
                    pc.SubType = "";
                }
                pc.FiltTypes = "";
                pc.FuncType = 1;
                pc.ShowDialog();
                // SelProduct sends nothing to the 3D panel. The selection goes back to the
                // WinHandle window as a SelProduct message with the group, type, parts name, XML
                // file and URL path.
                if (pc.DialogResult == true)
                {
                    string winhandle = GetLineHelper.GetLineVar(commandstr, "WinHandle");
                    string groupid = GetLineHelper.GetLineVar(commandstr, "GroupID");
                    if (winhandle != "")
                    {
                        string undosendstr = "command=SelProduct";
                        undosendstr += "&GroupID=" + groupid;
                        undosendstr += "&TypeName=" + strTypeName;
                        undosendstr += "&PartsName=" + pc.PartsName;
                        undosendstr += "&XmlFile=" + pc.XmlFile;
                        undosendstr += "&UrlPath=" + pc.UrlPath;
                        Panel_3D.SendCopyData(winhandle, undosendstr);
                    }

                }
            }
            else if (strCommand == "SelMatType")
            {
                // The incoming fields are kept in sendstr so the XBTH flag can be read again after
                // the dialogs close.
                string sendstr = commandstr;
                string matType = GetLineHelper.GetLineVar(sendstr, "MatType");
                string groupID = GetLineHelper.GetLineVar(sendstr, "GroupID");
                string baizhanflie = "";
                int panelThick = -1;
                // When XBTH is "1", both the 百叶 product choice and the thickness parsing are
                // skipped, and PanelThick and SectFile are left out of the command.
                if (GetLineHelper.GetLineVar(sendstr, "XBTH") != "1")
                {
                    if (matType.Contains("百叶"))
                    {
                        string strBigClass = GetLineHelper.GetLineVar(commandstr, "BigClass");

                        ProductChanged pc = new ProductChanged("百叶板", strBigClass);
                        pc.SubType = "";
                        pc.FiltTypes = "";
                        // Cancelling the 百叶板 dialog returns at once: no material dialog opens,
                        // nothing is sent, and focus is not restored.
                        pc.ShowDialog();
                        if (pc.DialogResult == true)
                        {
                            baizhanflie = pc.XmlFile;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // The order of tests matters: "15mm" also contains "5mm", so 15 is tested
                    // before 5. Any other text containing "mm", such as "12mm", sets the thickness
                    // to 0 and cuts matType to "12", which then serves as both the dialog category
                    // and ChangeType.
                    if (matType.Contains("9mm")) panelThick = 9;
                    else if (matType.Contains("18mm")) panelThick = 18;
                    else if (matType.Contains("15mm")) panelThick = 15;
                    else if (matType.Contains("5mm")) panelThick = 5;
                    else if (matType.Contains("mm"))
                    {
                        panelThick = 0;
                        var index = matType.IndexOf("mm");
                        matType = matType.Substring(0, index);
                    }
                }

                string strBigClass1 = GetLineHelper.GetLineVar(commandstr, "BigClass");
                string strSubColorClass1 = GetLineHelper.GetLineVar(commandstr, "SubColorClass");
                // matType, possibly shortened above, overrides SubColorClass.
                if (matType != "")
                {
                    strSubColorClass1 = matType;
                }

                Materials m = new Materials(strBigClass1, strSubColorClass1);
                m.pdata = commandstr;
                m.strNowColorName = GetLineHelper.GetLineVar(commandstr, "GroupColor");
                m.ColorSets = GetLineHelper.GetLineVar(commandstr, "ColorSets");
                m.MatSets = GetLineHelper.GetLineVar(commandstr, "MatSets");
                m.panelUpdate.Visibility = Visibility.Collapsed;
                m.PartsSubType = "2";
                string matFile = "";
                m.ColorSets = "";
                m.ShowDialog();
                string matinfo = "";
                if (m.DialogResult == true)
                {
                    // ProductInfo is switched to & only so that PicPath can be read, then switched
                    // back so MatInfo goes out comma-separated.
                    matinfo = m.ProductInfo.Replace(",", "&");
                    string SendInofStr = GetLineHelper.GetLineVar(matinfo, "info1");
                    matFile = GetLineHelper.GetLineVar(matinfo, "PicPath");
                    matinfo = matinfo.Replace("&", ",");
                }
                // The panel-type command is sent whether or not the material dialog was accepted;
                // on cancel, MatFile and MatInfo are empty.
                string sendstr1 = "GroupID=" + groupID;
                sendstr1 = sendstr1 + "&ChangeType=" + matType;
                if (GetLineHelper.GetLineVar(sendstr, "XBTH") != "")
                {
                    sendstr1 = sendstr1 + "&XBTH=" + GetLineHelper.GetLineVar(sendstr, "XBTH");
                }
                if (GetLineHelper.GetLineVar(sendstr, "XBTH") != "1")
                {
                    // PanelThick is sent only for a positive value, so the 0 set for other mm
                    // sizes is never sent.
                    if (panelThick > 0) sendstr1 = sendstr1 + "&PanelThick=" + panelThick.ToString();
                    if (matType.Contains("百叶"))
                    {
                        sendstr1 = sendstr1 + "&SectFile=" + baizhanflie;
                    }
                }
                sendstr1 = sendstr1 + "&MatFile=" + matFile;

                sendstr1 = sendstr1 + "&MatInfo=" + matinfo;
                Panel_3D.SendCommand_Str(CommandSetting.CMC_修改板件类型, sendstr1);
            }
            else if (strCommand == "SendTempAuto")
            {
                // The command is only stored in StrSendTempAuto; nothing is sent from here.
                StrSendTempAuto = commandstr;
            }
            else if (strCommand == "SaveCloudFinish")
            {
                // The upload object is given this window and, below, the LastFile path before the
                // asynchronous upload starts.
                var upload = new CloudRenderUpload();
                upload.window = this;
                // Progress moves to 40 before packaging and to 50 before upload. Each failure path
                // sets the bar to 100 with an upload-failed text.
                Panel_3D_OnProgressBar_Load3D_Next(40, "处理渲染文件中");
                string filepath1 = WebSetting.exePath + "\\\\cloud\\\\tempcloud.cx3d";
                // The scene file must already exist as cloud\tempcloud.cx3d under exePath; if it
                // is missing, the upload stops with an error.
                if (!File.Exists(filepath1))
                {
                    ShowErrMessage("生成cx3d文件失败");
                    Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    return;
                }
                string tempdir = WebSetting.exePath + "\\cloud";
                string zipfilepath = tempdir + "\\cloud.zip";
                string filepath = tempdir + "\\tempcloud\\tempcloud.cx3d";
                string lastfiledir = tempdir + "\\LastFile";
                Directory.CreateDirectory(lastfiledir);
                upload.lastfilePath = lastfiledir + "\\tempcloud.cx3d";
                // The duplicate check applies only when a previous copy exists, settingCx is
                // loaded and the image width is between 1900 and 3000 inclusive. In that case an
                // identical scene, by MD5, submitted within 30 seconds of GQ_SubmitTime is
                // refused.
                if (File.Exists(upload.lastfilePath) && settingCx != null && mJobInfo.ImageWidth >= 1900 && mJobInfo.ImageWidth <= 3000)
                {
                    // 计算文件的 MD5 值
                    var newmd5 = SmartCache.GetMD5HashFromFile(filepath1);
                    // 检查 MD5 值是否与 settingCx.Last_Md5 相同
                    if (settingCx.Last_Md5 == newmd5)
                    {
                        // 计算时间差
                        TimeSpan timeDifference = DateTime.Now.Subtract(settingCx.GQ_SubmitTime);
                        // 检查时间差是否小于等于 30 秒
                        if (timeDifference.TotalSeconds <= 30)
                        {
                            ShowErrMessage("高清相同场景请勿在30s内重复递交2次");
                            Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                            this.Dispatcher.BeginInvoke(new Action(() => {
                            }), null);

                            return;
                        }
                    }
                }
                // The new scene replaces the LastFile copy and is also copied into tempcloud, the
                // folder that is zipped below.
                File.Copy(filepath1, upload.lastfilePath, true);
                Directory.CreateDirectory(Path.GetDirectoryName(filepath));
                File.Copy(filepath1, filepath, true);
                string unzipfilepath = WebSetting.exePath + "\\\\cloud\\\\tempcloud";
                string pluginfilepath = WebSetting.exePath + "\\\\cloud\\\\tempcloud\\\\render.set";
                // render.set holds the job's render settings as one &-separated line, such as
                // "ImageWidth=1920&ImageHeight=1080&..."; Sat comes from mjyHue rather than from
                // mJobInfo.
                string pluginfile = "ImageWidth=" + mJobInfo.ImageWidth.ToString() + "&ImageHeight=" + mJobInfo.ImageHeight.ToString()
                    + "&RenderType=" + mJobInfo.RenderType.ToString() + "&RenderGrade=" + mJobInfo.RenderGrade.ToString() + "&LightNess=" + mJobInfo.LightNess.ToString()
                     + "&ClientName=" + mJobInfo.ClientName + "&Sat=" + mjyHue.ToString() + $"&darkMult={mJobInfo.darkMult}&brightMult={mJobInfo.brightMult}" + "&SunAngle=" + mJobInfo.SunAngle
                     + "&Sharpen=" + mJobInfo.Sharpen;


                if (!Directory.Exists(unzipfilepath)) Directory.CreateDirectory(unzipfilepath);
                if (File.Exists(pluginfilepath))
                {
                    File.Delete(pluginfilepath);
                }
                StreamWriter sw = new StreamWriter(pluginfilepath);
                sw.WriteLine(pluginfile);
                sw.Close();
                // The whole tempcloud folder, holding the scene and render.set, is zipped into
                // cloud.zip; the existence check that follows stops the upload if no zip is found.
                ZipHelper.ZipFiles(unzipfilepath, WebSetting.exePath + "\\\\cloud\\\\cloud.zip", 1, "", "");

                if (!File.Exists(zipfilepath))
                {
                    ShowErrMessage("数据打包失败");
                    Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    return;
                }
                // 20971520 bytes is 20 × 1024 × 1024, the 20M limit named in the message; larger
                // packages are not uploaded.
                if (WPF3D.Helper.FileHelper.GetFileSize(zipfilepath) > 20971520)
                {
                    ShowErrMessage("数据文件超过20M，不能渲染。");
                    Panel_3D_OnProgressBar_Load3D_End(100, "上传失败");
                    return;
                }
                // The upload runs through the delegate's BeginInvoke on a thread-pool thread, so
                // this handler returns and restores focus before the upload ends;
                // CloudRenderUpload_Completed receives the outcome.
                Panel_3D_OnProgressBar_Load3D_Next(50, "上传渲染文件中");

                /*** 执行异步上传操作 */
                new Action<BririVik.RenderServices.Job>(upload.Upload).BeginInvoke(mJobInfo, new AsyncCallback(CloudRenderUpload_Completed), null);

            }
            else if (strCommand == "SetWinSelState")
            {
                // A Value of "1" checks checkKuangX; any other value, including a missing one,
                // unchecks it. checkMove below follows the same rule.
                if (GetLineHelper.GetLineVar(commandstr, "Value") == "1")
                {
                    checkKuangX.IsChecked = true;
                }
                else
                {
                    checkKuangX.IsChecked = false;
                }
            }
            else if (strCommand == "SetMoveState")
            {
                if (GetLineHelper.GetLineVar(commandstr, "Value") == "1")
                {
                    checkMove.IsChecked = true;
                }
                else
                {
                    checkMove.IsChecked = false;
                }
            }
            else if (strCommand == "SceneDrillState")
            {
                // The title is set only when drill view turns on; turning it off leaves the title
                // as it was.
                if (GetLineHelper.GetLineVar(commandstr, "Value") == "1")
                {
                    N_SetTitle("场景孔位查看");
                    ((ToggleButton)btnSceneDrill).IsChecked = true;
                }
                else
                {
                    ((ToggleButton)btnSceneDrill).IsChecked = false;
                }
            }
            else if (strCommand=="PathEdit")
            {
                // The element host is hidden before the modal EditPanel opens. The white style
                // name is passed only when the app style is 白色, and an empty string otherwise.
                HiddenElementHost();
                EditPanel edit = new EditPanel("18",commandstr ,App._MainStyle.style_type==StyleType.白色?"白色":"");
                edit.Owner = this;
                edit.clickEvent += Panel_clickJiaoxianEvent;
                edit.ShowDialog();
            } else if (strCommand=="EncodeCxf")
            {
                string cxfpath = GetLineHelper.GetLineVar(commandstr, "CxfPath");

                //场景里面记录当前的设备
                Scence_Set.Write_RememberDT_To_CXF(cxfpath);

                // The scene file is encoded in place, with the same path as source and target,
                // unless SaveEncryption reads "false" in any letter case.
                if (JallaNex.ConfigXML.ReadConfigXMLData("SaveEncryption").ToLower() != "false")
                    Scence_Set.panel_2D.N_SaveFile_EnCode_ByFilePath(cxfpath, cxfpath);

            }else if (strCommand=="Download")
            {
                string UrlPath = GetLineHelper.GetLineVar(commandstr, "UrlPath");
                string PartsNumber = GetLineHelper.GetLineVar(commandstr, "PartsNumber");
              // A download starts only when both UrlPath and PartsNumber are present and not
              // blank.
              if(!string.IsNullOrWhiteSpace(UrlPath) && !string.IsNullOrWhiteSpace(PartsNumber))
                {
                    NorvaLin.Service_Business.DownFile.Down_Online_Product.Fast_DownCXP_By3DCommand(PartsNumber, UrlPath);
                }
            }
            // This runs after every branch that does not return early, so the 3D window gets focus
            // back once a dialog closes.
            SetFocus(Panel_3D.HCxD3dWND);
        }
    }
}
