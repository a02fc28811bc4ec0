using DorriVel.Helper;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using DataModel;
using DataModel.CutModel;
using DataModel.NCSetting;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace DorriVel
{
    /// <summary>
    /// 基础数据,xml转换相关,公共类库
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 初始化刀具运行速度
        /// </summary>
        /// <param name="xmldoc">刀具配置信息</param>
        /// <returns>返回刀具运行速度模型</returns>
        public static CutSpreedModel InitCutSpreed(XmlDocument xmldoc)
        {
            // Every XML lookup below except the two auxiliary-mill speeds is unguarded, so a
            // missing Var element or Value attribute throws a NullReferenceException out of this
            // method.
            CutSpreedModel model = new CutSpreedModel();

            try
            {
                //直线起刀切割速度
                XmlNode valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线起刀切割速度']");
                model.LineStartCutSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //圆弧切割速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='圆弧切割速度']");
                model.CycleCutSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //直线切割速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线切割速度']");
                model.LineCutSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //钻孔速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='钻孔速度']");
                // The drill speed is read here, so a missing node still throws, but it is never
                // stored on the model.
                string drillSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //开槽起刀速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽起刀速度']");
                model.StartSlotSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //开槽速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽速度']");
                model.CutSlotSpreed = valNode.Attributes.GetNamedItem("Value").Value;
                XmlNode slotNode = valNode;

                //收刀速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='收刀速度']");
                model.CollectSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //辅助铣刀切下料速度
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='8']") ?? slotNode;
                model.MillCutDownSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                //辅助铣刀铣孔速度： Var[@ID='9']
                valNode = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@ID='9']") ?? slotNode;
                model.MillCutDrillSpreed = valNode.Attributes.GetNamedItem("Value").Value;

                return model;
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace to this line, so callers only
                // see the failure as coming from here.
                throw e;
            }
        }

        /// <summary>
        /// 初始化锯切余料扇
        /// </summary>
        /// <param name="config">配置信息</param>
        /// <param name="xmldoc">本地化配置</param>
        public static void InitLostPanels(Config config, XmlDocument xmldoc)
        {
            // Remnant panels are only added when the Config/Remnant node has Value exactly "1". A
            // missing node, a missing attribute or any other value leaves the boards untouched.
            if (xmldoc == null) return;

            //余料返回需要锯切余料
            XmlNode node = xmldoc.SelectSingleNode("Config/Remnant");
            XmlNode val = node?.Attributes.GetNamedItem("Value");

            if (val == null) return; //不存在切断余料

            string remnant = val.Value;

            if (remnant != "1") return;//未配置余料返回,则不创建

            if (config == null || config.Board == null || config.Board.Count == 0) return; //全局数据获取错误
 
            // Each remnant becomes a rectangular Panel appended to its board's own Panel list, so
            // calling this twice on the same config adds every remnant twice.
            foreach (var item in config.Board)
            {
                if (item.LostPanels == null || item.LostPanels.LostBoardList == null || item.LostPanels.LostBoardList.Count == 0)
                {
                    continue;//原始板材数据出现问题
                }

                //有余料返回生成余料板件,进行修改
                foreach (LostBoard lostboard in item.LostPanels.LostBoardList)
                {
                    string fwidth = lostboard.width;
                    string flength = lostboard.length;
                    string joinX = lostboard.X;
                    string joinY = lostboard.Y;

                    //构建余料碎料
                    Panel panel = new Panel();

                    //零件点位置，顺逆时针跟随原料板
                    string data = "";
                    // Corners go (X,Y), (X,Y+w), (X+l,Y+w), (X+l,Y), each as "x,y,0.0," and
                    // separated by ';'. For X=0, Y=1000, length=500, width=200 this gives
                    // "0,1000,0.0,;0,1200.0,0.0,;500.0,1200.0,0.0,;500.0,1000,0.0,". The first and
                    // last corners keep the raw input strings, while the computed ones are
                    // formatted to one decimal.
                    data = joinX + "," + joinY + ",0.0,;";

                    data += joinX + "," + (Convert.ToSingle(joinY) + Convert.ToSingle(fwidth)).ToString("0.0") + ",0.0,;";
                    data += (Convert.ToSingle(joinX) + Convert.ToSingle(flength)).ToString("0.0") + "," + (Convert.ToSingle(joinY) + Convert.ToSingle(fwidth)).ToString("0.0") + ",0.0,;";
                    data += (Convert.ToSingle(joinX) + Convert.ToSingle(flength)).ToString("0.0") + "," + joinY + ",0.0,";

                    panel.Data = data;
                    panel.Length = flength;
                    panel.Width = fwidth;
                    panel.X = joinX;
                    panel.Y = joinY;
                    //余长料
                    panel.LabelXpos = (Convert.ToSingle(joinX) + Convert.ToSingle(flength) / 2).ToString("0.0");
                    panel.LabelYpos = (Convert.ToSingle(joinY) + Convert.ToSingle(fwidth) / 2).ToString("0.0");
                    panel.Name = "余料";

                    item.Panel.Add(panel);
                }
            }
        }

        /// <summary>
        /// 最小板件单刀切深度
        /// </summary>
        /// <param name="cutType">分切标志</param>
        /// <param name="thicks">板厚</param>
        /// <returns>返回切割深度</returns>
        public static double MinPanelOneCutDepth(string cutType, string thicks)
        {
            // The ratio modes keep a fraction of the thickness for the first pass, and the "留Nmm"
            // modes leave N mm uncut. For an 18 mm board, "板厚6:4" gives 10.8 and "留2mm" gives 16.
            double thick = Convert.ToDouble(thicks);
            double oneCutDepth = 0;
            switch (cutType)
            {
                case "板厚6:4":
                    oneCutDepth = thick * 0.6;
                    break;
                case "板厚5:5":
                    oneCutDepth = thick * 0.5;
                    break;
                case "板厚4:6":
                    oneCutDepth = thick * 0.4;
                    break;
                case "留1mm":
                    oneCutDepth = thick - 1;
                    break;
                case "留2mm":
                    oneCutDepth = thick - 2;
                    break;
                case "留3mm":
                    oneCutDepth = thick - 3;
                    break;
                case "留4mm":
                    oneCutDepth = thick - 4;
                    break;
                // An unknown cut type returns 0. Callers then get a first-pass depth of zero, and
                // a board thinner than N can get a negative depth.
                default:
                    break;
            }

            return oneCutDepth;
        }

        /// <summary>
        /// 板件四边槽铣
        /// </summary>
        /// <param name="board">板件</param>
        /// <param name="valNode">设备参数</param>
        /// <param name="cncfile">cnc文件数据集</param>
        /// <param name="diam">刀具直径</param>
        /// <param name="addDepth">加深深度</param>
        /// <param name="thick">板厚</param>
        /// <param name="aq">抬刀道对应的Z值</param>
        public static void EdgeMilling(Board board, XmlNode valNode, List<string> cncfile, string diam, double addDepth, string thick, double aq, string type, string Single = "", string NegativeX = "", string NegativeY = "", bool Surface = true, string Length = "2440", string Width = "1220")
        {
            string strPath = Environment.CurrentDirectory + @"\data\config.ini";
            //左边距
            string MarginTop = board.MarginTop;
            //下边距
            string MarginBottom = board.MarginBottom;
            //上边距
            string MarginLeft = board.MarginLeft;
            //右边距
            string MarginRight = board.MarginRight;

            //板件间距
            XmlNode space = valNode.Attributes.GetNamedItem("SpaceBetween");
            //刀的直径
            XmlNode klife = valNode.Attributes.GetNamedItem("Knife");

            string strSpaceBetween = space?.Value ?? "";
            string KnifeDiam = klife?.Value ?? "";

            //不存在数据返回
            if (strSpaceBetween == "" || KnifeDiam == "" || Convert.ToSingle(KnifeDiam) != Convert.ToSingle(diam)) return;

            //板件的拼料的位置；                     

            double length = Convert.ToDouble(Width);
            double width = Convert.ToDouble(Length);

            //起始点位置
            double startJoinY = Convert.ToDouble(MarginTop) + Convert.ToDouble(strSpaceBetween) / 2;
            double startJoinX = Convert.ToDouble(MarginLeft) + Convert.ToDouble(strSpaceBetween) / 2;

            //板件原点位置
            double knifeR = Convert.ToDouble(diam);
            // The X start is built from the top margin and the Y start from the left margin, each
            // pulled back by the tool radius. With a top margin of 10, a spacing of 6 and a
            // diameter of 12, cutCentX = 10 + 3 - 6 = 7.
            double cutCentX = startJoinY - knifeR / 2;
            double cutCentY = startJoinX - knifeR / 2;

            //开料刀之桥
            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + Single);

            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + cutCentX.ToString("0.0") + " Y" + NegativeY + cutCentY.ToString("0.0") + Single);

            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + Single);//加工的刀
            string str1 = (addDepth).ToString("0.0");
            string myAddDepth = "";
            // For the underside face the Z target is relative: the add depth gets a minus sign
            // only when it is positive. For the top face it goes below zero by thickness plus add
            // depth, for example 18 + 1 gives Z-19.
            if (type == "板件下表面")
            {
                myAddDepth = addDepth > 0 ? "-" + str1 : str1;
            }
            else
            {
                myAddDepth = "-" + (Convert.ToDouble(thick) + addDepth);
            }

            // First pass. Plunge at the start point and cut along Y, keeping X fixed at cutCentX.
            cncfile.Add(NCSetModel.G1 + " Z" + myAddDepth + " F" + AppSettings.LinecutSpreed + Single);

            if (Surface)
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + cutCentX.ToString("0.0") + " Y" + NegativeY + length.ToString("0.0") + Single);
            }
            else
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + cutCentX.ToString("0.0") + " Y" + NegativeY + width.ToString("0.0") + Single);
            }

            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + Single);

            // Second pass. Return to the same start point and cut along X at cutCentY, so both
            // passes share one corner.
            cncfile.Add(NCSetModel.G0 + " X" + NegativeX + cutCentX.ToString("0.0") + " Y" + NegativeY + cutCentY.ToString("0.0") + Single);//将这个点作为起点这个是4次第1刀

            cncfile.Add(NCSetModel.G1 + " Z" + myAddDepth + " F" + AppSettings.LinecutSpreed + Single);

            if (Surface)
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + width.ToString("0.0") + " Y" + NegativeY + cutCentY.ToString("0.0") + Single);
            }
            else
            {
                cncfile.Add(NCSetModel.G1 + " X" + NegativeX + length.ToString("0.0") + " Y" + NegativeY + cutCentY.ToString("0.0") + Single);
            }

            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + Single);
        }

        /// <summary>
        /// 算法初步完成,不包含第二刀计算切割参考线
        /// </summary>
        /// <param name="firstPoint">起始点</param>
        /// <param name="oldpoints">坐标集合数据</param>
        /// <param name="direction">切割方向：顺时针 逆时针</param>
        /// <param name="machine">不同的机器特殊处理的算法</param>
        /// <returns>返回切割方向顺序</returns>
        public static List<Position> CutDirection(Dictionary<Double, Double> firstPoint, List<Position> oldpoints, string direction, string machine = "")
        {
            //起始点 
            var firs = firstPoint.OrderBy(a => a.Key).Select(a => a.Key).ToList();

            List<Position> arrayLists = new List<Position>();
            arrayLists.AddRange(oldpoints);

            //顺时针逆时针
            double area = DorriVel.Drawing.Arc.Get_Pline_Area(arrayLists);
            bool antiClockwise = true;
            if (area > 0)
            {
                antiClockwise = true;//逆时针
            }
            else
            {
                antiClockwise = false;//顺时针
            }
            var resultPoints = new List<Position>();
            //添加需要的元素
            resultPoints.Add(GetPositionFormat(arrayLists[0]));
            if (direction == "逆时针" && antiClockwise || direction == "顺时针" && !antiClockwise)
            {
                for (var i = arrayLists.Count - 1; i > 0; i--)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }
            else
            {
                for (var i = 1; i < arrayLists.Count; i++)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }


            // newStart is always 0, so this rotation copies the formatted and reordered
            // resultPoints unchanged.
            List<Position> newPointss = new List<Position>();
            int newStart = 0;

            for (int i = newStart; i < resultPoints.Count; i++)
            {
                newPointss.Add(resultPoints[i]);
            }
            for (int i = 0; i < newStart; i++)
            {
                newPointss.Add(resultPoints[i]);
            }


            var dataArray = new List<Position>();
            //切割起始位置
            if (machine == "锐业峰")
            {
                return newPointss;
            }

            // For these three machine names, when the first point is not at the reference X, a
            // lead-in point is placed 30 mm off the first or last vertex, along the shared edge
            // direction. Arcs at either end skip the lead-in.
            if ((machine == "济南精美SCW5" || machine == "尚克" || machine == "恩德雕刻机") && firs[0] != newPointss[0].X)
            {
                if (newPointss[0].R == 0 && newPointss[newPointss.Count - 1].R == 0)
                {
                    var empty = new Position();
                    if (newPointss[0].X > newPointss[newPointss.Count - 1].X)
                    {
                        if (newPointss[0].Y == newPointss[newPointss.Count - 1].Y && newPointss[newPointss.Count - 1].X != firs[0])
                        {
                            // When both ends lie on one horizontal line, the lead-in is 30 mm to
                            // the right of the last point. For a last point at (100,50) that is
                            // (130,50).
                            empty.X = newPointss[newPointss.Count - 1].X + 30;
                            empty.Y = newPointss[newPointss.Count - 1].Y;
                            dataArray.Add(empty);
                            for (int i = 0; i < newPointss.Count; i++)
                            {
                                dataArray.Add(newPointss[i]);
                            }
                        }
                        else
                        {
                            if (newPointss[0].Y >= newPointss[newPointss.Count - 1].Y)
                            {
                                empty.X = newPointss[newPointss.Count - 1].X;
                                empty.Y = newPointss[newPointss.Count - 1].Y + 30;
                            }
                            else
                            {
                                empty.X = newPointss[newPointss.Count - 1].X;
                                empty.Y = newPointss[newPointss.Count - 1].Y - 30;
                            }
                            dataArray.Add(empty);
                            // In this branch the last vertex is moved to the front, so cutting
                            // starts from it after the lead-in.
                            dataArray.Add(newPointss[newPointss.Count - 1]);
                            for (int i = 0; i < newPointss.Count - 1; i++)
                            {
                                dataArray.Add(newPointss[i]);
                            }
                        }

                    }
                    else
                    {
                        if (newPointss[0].Y > newPointss[newPointss.Count - 1].Y)
                        {
                            empty.X = newPointss[0].X;
                            empty.Y = newPointss[0].Y - 30;
                        }
                        else if (newPointss[0].Y == newPointss[newPointss.Count - 1].Y)
                        {
                            empty.X = newPointss[0].X + 30;
                            empty.Y = newPointss[0].Y;
                        }
                        else
                        {
                            empty.X = newPointss[0].X;
                            empty.Y = newPointss[0].Y + 30;
                        }

                        dataArray.Add(empty);
                        for (int i = 0; i < newPointss.Count; i++)
                        {
                            dataArray.Add(newPointss[i]);
                        }
                    }
                }
                else
                {
                    if (newPointss[0].R != 0)
                    {
                        dataArray.AddRange(newPointss);
                    }
                    else
                    {
                        dataArray.AddRange(newPointss);
                    }
                }
                return dataArray;
            }
            // When the first point lies on the reference X, the lead-in is the midpoint of the
            // first edge and point 0 is moved to the end. For (0,0) to (0,100) the lead-in is
            // (0,50) and the path ends back at (0,0).
            if (firs[0] == newPointss[0].X)
            {
                // newPointss[1] is indexed here without a count check, so a single-point contour
                // throws.
                if (newPointss[0].R == 0 && newPointss[1].R == 0)
                {
                    Position empty = new Position();
                    empty.X = newPointss[0].X + (newPointss[1].X - newPointss[0].X) / 2;
                    empty.Y = newPointss[0].Y + (newPointss[1].Y - newPointss[0].Y) / 2;
                    dataArray.Add(empty);
                    for (int i = 1; i < newPointss.Count; i++)
                    {
                        dataArray.Add(newPointss[i]);
                    }
                    dataArray.Add(newPointss[0]);
                }
                else
                {
                    if (newPointss[0].R != 0)
                    {
                        dataArray.AddRange(newPointss);
                    }
                    else
                    {
                        // When only the closing edge is straight, the lead-in is the midpoint
                        // between the last and first point, and the full list follows it.
                        Position empty = new Position();
                        empty.X = newPointss[newPointss.Count - 1].X + (newPointss[0].X - newPointss[newPointss.Count - 1].X) / 2;
                        empty.Y = newPointss[newPointss.Count - 1].Y + (newPointss[0].Y - newPointss[newPointss.Count - 1].Y) / 2;
                        dataArray.Add(empty);
                        dataArray.AddRange(newPointss);
                    }
                }
            }
            else
            {
                // Off the reference X, with straight ends, the lead-in is the midpoint of the
                // closing edge.
                if (newPointss[0].R == 0 && newPointss[newPointss.Count - 1].R == 0)
                {
                    Position empty = new Position();
                    empty.X = newPointss[0].X + (newPointss[newPointss.Count - 1].X - newPointss[0].X) / 2;
                    empty.Y = newPointss[0].Y + (newPointss[newPointss.Count - 1].Y - newPointss[0].Y) / 2;
                    dataArray.Add(empty);
                    for (int i = 0; i < newPointss.Count; i++)
                    {
                        dataArray.Add(newPointss[i]);
                    }
                }
                else
                {
                    if (newPointss[0].R != 0)
                    {
                        dataArray.AddRange(newPointss);
                    }
                    else
                    {
                        Position empty = new Position();
                        empty.X = newPointss[newPointss.Count - 1].X + (newPointss[0].X - newPointss[newPointss.Count - 1].X) / 2;
                        empty.Y = newPointss[newPointss.Count - 1].Y + (newPointss[0].Y - newPointss[newPointss.Count - 1].Y) / 2;
                        dataArray.Add(empty);
                        dataArray.AddRange(newPointss);
                    }
                }
            }

            return dataArray;
        }

        /// <summary>
        /// 算法初步完成,不包含第二刀计算切割参考线
        /// </summary>
        /// <param name="boundaryDic">边界值</param>
        /// <param name="oldpoints">坐标集合数据</param>
        /// <param name="direction">切割方向：顺时针 逆时针</param>
        /// <param name="machine">不同的机器特殊处理的算法</param>
        /// <returns>返回切割方向顺序</returns>
        public static List<Position> CutDirection(Dictionary<string, double> boundaryDic, List<Position> oldpoints, string direction, string machine = "")
        {
            //起始点 
            var firs = boundaryDic;

            List<Position> arrayLists = new List<Position>();
            arrayLists.AddRange(oldpoints);

            //顺时针逆时针
            double area = DorriVel.Drawing.Arc.Get_Pline_Area(arrayLists);
            bool antiClockwise = true;
            if (area > 0)
            {
                antiClockwise = true;//逆时针
            }
            else
            {
                antiClockwise = false;//顺时针
            }
            var resultPoints = new List<Position>();
            //添加需要的元素
            resultPoints.Add(GetPositionFormat(arrayLists[0]));
            if (direction == "逆时针" && antiClockwise || direction == "顺时针" && !antiClockwise)
            {
                for (var i = arrayLists.Count - 1; i > 0; i--)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }
            else
            {
                for (var i = 1; i < arrayLists.Count; i++)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }


            List<Position> newPointss = new List<Position>();
            int newStart = 0;

            // As in the dictionary-of-doubles overload, this one rotates the formatted
            // resultPoints, so coordinates are rounded to one decimal here.
            for (int i = newStart; i < resultPoints.Count; i++)
            {
                newPointss.Add(resultPoints[i]);
            }
            for (int i = 0; i < newStart; i++)
            {
                newPointss.Add(resultPoints[i]);
            }

            var dataArray = new List<Position>();
            //切割起始位置
            if (machine == "锐业峰")
            {
                return newPointss;
            }

            if ((machine == "济南精美SCW5" || machine == "尚克" || machine == "恩德雕刻机") && firs["XMin"] != newPointss[0].X)
            {
                if (newPointss[0].R == 0 && newPointss[newPointss.Count - 1].R == 0)
                {
                    var empty = new Position();
                    if (newPointss[0].X > newPointss[newPointss.Count - 1].X)
                    {
                        if (newPointss[0].Y == newPointss[newPointss.Count - 1].Y && newPointss[newPointss.Count - 1].X != firs["XMin"])
                        {
                            empty.X = newPointss[newPointss.Count - 1].X + 30;
                            empty.Y = newPointss[newPointss.Count - 1].Y;
                            dataArray.Add(empty);
                            for (int i = 0; i < newPointss.Count; i++)
                            {
                                dataArray.Add(newPointss[i]);
                            }
                        }
                        else
                        {
                            if (newPointss[0].Y >= newPointss[newPointss.Count - 1].Y)
                            {
                                empty.X = newPointss[newPointss.Count - 1].X;
                                empty.Y = newPointss[newPointss.Count - 1].Y + 30;
                            }
                            else
                            {
                                empty.X = newPointss[newPointss.Count - 1].X;
                                empty.Y = newPointss[newPointss.Count - 1].Y - 30;
                            }
                            dataArray.Add(empty);
                            dataArray.Add(newPointss[newPointss.Count - 1]);
                            for (int i = 0; i < newPointss.Count - 1; i++)
                            {
                                dataArray.Add(newPointss[i]);
                            }
                        }

                    }
                    else
                    {
                        if (newPointss[0].Y > newPointss[newPointss.Count - 1].Y)
                        {
                            empty.X = newPointss[0].X;
                            empty.Y = newPointss[0].Y - 30;
                        }
                        else if (newPointss[0].Y == newPointss[newPointss.Count - 1].Y)
                        {
                            empty.X = newPointss[0].X + 30;
                            empty.Y = newPointss[0].Y;
                        }
                        else
                        {
                            empty.X = newPointss[0].X;
                            empty.Y = newPointss[0].Y + 30;
                        }

                        dataArray.Add(empty);
                        for (int i = 0; i < newPointss.Count; i++)
                        {
                            dataArray.Add(newPointss[i]);
                        }
                    }
                }
                else
                {
                    if (newPointss[0].R != 0)
                    {
                        dataArray.AddRange(newPointss);
                    }
                    else
                    {
                        dataArray.AddRange(newPointss);
                    }
                }
                return dataArray;
            }
            if (boundaryDic["XMin"] == newPointss[0].X)
            {
                if (newPointss[0].R == 0 && newPointss[1].R == 0)
                {
                    Position empty = new Position();
                    empty.X = newPointss[0].X + (newPointss[1].X - newPointss[0].X) / 2;
                    empty.Y = newPointss[0].Y + (newPointss[1].Y - newPointss[0].Y) / 2;
                    dataArray.Add(empty);
                    for (int i = 1; i < newPointss.Count; i++)
                    {
                        dataArray.Add(newPointss[i]);
                    }
                    dataArray.Add(newPointss[0]);
                }
                else
                {
                    if (newPointss[0].R != 0)
                    {
                        dataArray.AddRange(newPointss);
                    }
                    else
                    {
                        Position empty = new Position();
                        empty.X = newPointss[newPointss.Count - 1].X + (newPointss[0].X - newPointss[newPointss.Count - 1].X) / 2;
                        empty.Y = newPointss[newPointss.Count - 1].Y + (newPointss[0].Y - newPointss[newPointss.Count - 1].Y) / 2;
                        dataArray.Add(empty);
                        dataArray.AddRange(newPointss);
                    }
                }
            }
            else
            {
                //距离小于30，铣孔处理
                var firstLastSet = JudgeDoublePointDistance(newPointss[0], newPointss[newPointss.Count - 1], 30);

                if (newPointss[0].R == 0 && newPointss[newPointss.Count - 1].R == 0 && firstLastSet)
                {
                    Position empty = new Position();
                    //相交点
                    empty.X = newPointss[0].X + 2 * (newPointss[newPointss.Count - 1].X - newPointss[0].X) / 3;
                    empty.Y = newPointss[0].Y + 2 * (newPointss[newPointss.Count - 1].Y - newPointss[0].Y) / 3;
                    dataArray.Add(empty);
                    for (int i = 0; i < newPointss.Count; i++)
                    {
                        dataArray.Add(newPointss[i]);
                    }
                }
                else
                {
                    if (newPointss[0].R != 0)
                    {
                        dataArray.AddRange(newPointss);
                    }
                    else
                    {
                        // When the closing edge is 30 mm or less, or the last point is an arc, the
                        // code falls back to the midpoint lead-in. That applies only if the first
                        // point is straight.
                        Position empty = new Position();
                        empty.X = newPointss[newPointss.Count - 1].X + (newPointss[0].X - newPointss[newPointss.Count - 1].X) / 2;
                        empty.Y = newPointss[newPointss.Count - 1].Y + (newPointss[0].Y - newPointss[newPointss.Count - 1].Y) / 2;
                        dataArray.Add(empty);
                        dataArray.AddRange(newPointss);
                    }
                }
            }

            return dataArray;
        }

        /// <summary>
        /// 算法初步完成,不包含第二刀计算切割参考线
        /// </summary>
        /// <param name="points">集合</param>
        /// <param name="direction">切割方向：顺时针 逆时针</param>
        /// <param name="machine">不同的机器特殊处理的算法</param>
        /// <returns>返回切割方向顺序</returns>
        public static List<Position> CutDirection(List<Position> points, string direction, string machine = "")
        {
            var arrayLists = new List<Position>();
            //顺时针逆时针
            var area = DorriVel.Drawing.Arc.Get_Pline_Area(points);
            var antiClockwise = true;

            if (area > 0)
            {
                antiClockwise = true;//逆时针
            }
            else
            {
                antiClockwise = false;//顺时针
            }

            //添加需要的元素
            arrayLists.Add(points[0]);
            if (direction == "逆时针" && antiClockwise || direction == "顺时针" && !antiClockwise)
            {
                for (var i = points.Count - 1; i > 0; i--)
                {
                    arrayLists.Add(points[i]);
                }
            }
            else
            {
                for (var i = 1; i < points.Count; i++)
                {
                    arrayLists.Add(points[i]);
                }
            }

            //切割起始位置
            if (machine == "锐业峰")
            {
                return arrayLists;
            }

            var dataArray = new List<Position>();
            if (arrayLists[0].R == 0 && arrayLists[arrayLists.Count - 1].R == 0)
            {
                var empty = new Position();
                empty.X = arrayLists[0].X + (arrayLists[arrayLists.Count - 1].X - arrayLists[0].X) / 2;
                empty.Y = arrayLists[0].Y + (arrayLists[arrayLists.Count - 1].Y - arrayLists[0].Y) / 2;
                dataArray.Add(empty);
                for (var i = 0; i < arrayLists.Count; i++)
                {
                    dataArray.Add(arrayLists[i]);
                }
            }
            else
            {
                if (arrayLists[0].R != 0)
                {
                    dataArray.AddRange(arrayLists);
                }
                else
                {
                    var empty = new Position();
                    empty.X = arrayLists[arrayLists.Count - 1].X + (arrayLists[0].X - arrayLists[arrayLists.Count - 1].X) / 2;
                    empty.Y = arrayLists[arrayLists.Count - 1].Y + (arrayLists[0].Y - arrayLists[arrayLists.Count - 1].Y) / 2;
                    dataArray.Add(empty);
                    dataArray.AddRange(arrayLists);
                }
            }

            return dataArray;
        }

        /// <summary>
        /// 主要针对带有弧度值切割 以及铣孔的算法,不添加斜线切割点
        /// </summary>
        /// <param name="firstPoint">起始点</param>
        /// <param name="oldpoints">集合</param>
        /// <param name="direction">方向</param>
        /// <param name="machine">机器名</param>
        /// <returns>返回切割的正确点</returns>
        public static List<Position> CutDirection2(Dictionary<Double, Double> firstPoint, List<Position> oldpoints, string direction, string machine = "", double obliqueValue = 30)
        {
            //起始点 
            var firs = firstPoint.OrderBy(a => a.Key).Select(a => a.Key).ToList();

            var arrayLists = new List<Position>();
            arrayLists.AddRange(oldpoints);

            //顺时针逆时针
            double area = DorriVel.Drawing.Arc.Get_Pline_Area(arrayLists);
            bool antiClockwise = true;
            if (area > 0)
            {
                antiClockwise = true;//逆时针
            }
            else
            {
                antiClockwise = false;//顺时针
            }
            var resultPoints = new List<Position>();
            //添加需要的元素
            resultPoints.Add(GetPositionFormat(arrayLists[0]));
            if (direction == "逆时针" && antiClockwise || direction == "顺时针" && !antiClockwise)
            {
                for (var i = arrayLists.Count - 1; i > 0; i--)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }
            else
            {
                for (var i = 1; i < arrayLists.Count; i++)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }

            var arr = new List<Position>();

            //存在弧度需要计算弧度切割进入点
            for (var i = 0; i < resultPoints.Count; i++)
            {
                if (resultPoints[i].R != 0 && resultPoints[i].A == "")
                {
                    var cur = new Position();
                    var pre = new Position();
                    var next = new Position();
                    // The neighbours wrap around, so the first vertex uses the last point as its
                    // predecessor and the last uses the first as its successor.
                    if (i == 0)
                    {
                        pre = resultPoints[resultPoints.Count - 1];
                        cur = resultPoints[0];
                        next = resultPoints[1];
                    }
                    else if (i == resultPoints.Count - 1)
                    {
                        pre = resultPoints[i - 1];
                        cur = resultPoints[i];
                        next = resultPoints[0];
                    }
                    else
                    {
                        pre = resultPoints[i - 1];
                        cur = resultPoints[i];
                        next = resultPoints[i + 1];
                    }

                    List<Position> interPoints = new List<Position>();
                    DorriVel.Drawing.Arc.GetArcVert(cur, pre, next, interPoints);

                    // GetArcVert is expected to fill exactly two points. Fewer throw here.
                    arr.Add(GetPositionFormat(interPoints[0]));
                    arr.Add(cur);
                    arr.Add(GetPositionFormat(interPoints[1]));
                }
                else
                {
                    arr.Add(resultPoints[i]);
                }
            }

            var newPoints = arr;

            var dataArray = new List<Position>();
            //切割起始位置
            if (machine == "锐业峰")
            {
                return newPoints;
            }

            if ((machine == "济南精美SCW5" || machine == "尚克" || machine == "恩德雕刻机") && firs[0] != newPoints[0].Y)
            {
                if (newPoints[0].R == 0 && newPoints[newPoints.Count - 1].R == 0)
                {
                    var empty = new Position();
                    if (newPoints[0].Y > newPoints[newPoints.Count - 1].Y)
                    {
                        if (newPoints[0].X == newPoints[newPoints.Count - 1].X && newPoints[newPoints.Count - 1].X != firs[0])
                        {
                            empty.X = newPoints[newPoints.Count - 1].X;
                            empty.Y = newPoints[newPoints.Count - 1].Y + 30;
                            dataArray.Add(empty);
                            for (int i = 0; i < newPoints.Count; i++)
                            {
                                dataArray.Add(newPoints[i]);
                            }
                        }
                        else
                        {
                            if (newPoints[0].X > newPoints[newPoints.Count - 1].X)
                            {
                                empty.X = newPoints[newPoints.Count - 1].X + 30;
                                empty.Y = newPoints[newPoints.Count - 1].Y;
                            }
                            else
                            {
                                empty.X = newPoints[newPoints.Count - 1].X - 30;
                                empty.Y = newPoints[newPoints.Count - 1].Y;
                            }
                            dataArray.Add(empty);
                            dataArray.Add(newPoints[newPoints.Count - 1]);
                            for (int i = 0; i < newPoints.Count - 1; i++)
                            {
                                dataArray.Add(newPoints[i]);
                            }
                        }

                    }
                    else
                    {
                        if (newPoints[0].X > newPoints[newPoints.Count - 1].X)
                        {
                            empty.X = newPoints[0].X - 30;
                            empty.Y = newPoints[0].Y;
                        }
                        else if (newPoints[0].X == newPoints[newPoints.Count - 1].X)
                        {
                            empty.X = newPoints[0].X;
                            // When the ends share X, the lead-in is the midpoint in Y, not a 30 mm
                            // offset.
                            empty.Y = newPoints[0].Y + (newPoints[newPoints.Count - 1].Y - newPoints[0].Y) / 2;
                        }
                        else
                        {
                            empty.X = newPoints[0].X + 30;
                            empty.Y = newPoints[0].Y;
                        }

                        dataArray.Add(empty);
                        for (int i = 0; i < newPoints.Count; i++)
                        {
                            dataArray.Add(newPoints[i]);
                        }
                    }
                }
                else
                {
                    if (newPoints[0].R != 0)
                    {
                        dataArray.AddRange(newPoints);
                    }
                    else
                    {
                        dataArray.AddRange(newPoints);
                    }
                }
                return dataArray;
            }

            if (firs[0] == newPoints[0].Y)
            {
                if (newPoints[0].R == 0 && newPoints[1].R == 0)
                {
                    Position empty = new Position();
                    // The lead-in is two thirds along the first edge, and point 0 is moved to the
                    // end to close the loop.
                    empty.X = newPoints[0].X + 2 * (newPoints[1].X - newPoints[0].X) / 3;
                    empty.Y = newPoints[0].Y + 2 * (newPoints[1].Y - newPoints[0].Y) / 3;
                    dataArray.Add(empty);
                    for (int i = 1; i < newPoints.Count; i++)
                    {
                        dataArray.Add(newPoints[i]);
                    }
                    dataArray.Add(newPoints[0]);
                }
                else
                {
                    if (newPoints[0].R != 0)
                    {
                        dataArray.AddRange(newPoints);
                    }
                    else
                    {
                        var emp = new Position();
                        emp.X = newPoints[newPoints.Count - 1].X + 2 * (newPoints[0].X - newPoints[newPoints.Count - 1].X) / 3;
                        emp.Y = newPoints[newPoints.Count - 1].Y + 2 * (newPoints[0].Y - newPoints[newPoints.Count - 1].Y) / 3;
                        dataArray.Add(emp);
                        dataArray.AddRange(newPoints);
                    }
                }
            }
            else
            {
                if (newPoints[0].R == 0 && newPoints[newPoints.Count - 1].R == 0)
                {
                    var empty = new Position();
                    double xx = (newPoints[newPoints.Count - 1].X - newPoints[0].X);
                    double yy = (newPoints[newPoints.Count - 1].Y - newPoints[0].Y);
                    empty.X = newPoints[0].X + 2 * xx / 3;
                    empty.Y = newPoints[0].Y + 2 * yy / 3;  
                    dataArray.Add(empty);
                    for (int i = 0; i < newPoints.Count; i++)
                    {
                        dataArray.Add(newPoints[i]);
                    }
                }
                else
                {
                    if (newPoints[0].R != 0)
                    {
                        dataArray.AddRange(newPoints);
                    }
                    else
                    {
                        Position empty = new Position();
                        empty.X = newPoints[newPoints.Count - 1].X + 2 * (newPoints[0].X - newPoints[newPoints.Count - 1].X) / 3;
                        empty.Y = newPoints[newPoints.Count - 1].Y + 2 * (newPoints[0].Y - newPoints[newPoints.Count - 1].Y) / 3;
                        dataArray.Add(empty);
                        dataArray.AddRange(newPoints);
                    }
                }
            }

            return dataArray;
        }

        /// <summary>
        /// 算法初步完成,不包含第二刀计算切割参考线
        /// </summary>
        /// <param name="firstPoint">起始点</param>
        /// <param name="oldpoints">坐标集合数据</param>
        /// <param name="direction">切割方向：顺时针 逆时针</param>
        /// <param name="machine">不同的机器特殊处理的算法</param>
        /// <returns>返回切割方向顺序</returns>
        public static List<Position> NewCutDirection(Dictionary<Double, Double> firstPoint, List<Position> oldpoints, string direction, string machine = "", double obliqueValue = 30)
        {
            //起始点 
            var firs = firstPoint.OrderBy(a => a.Key).Select(a => a.Key).ToList();

            var arrayLists = new List<Position>();
            arrayLists.AddRange(oldpoints);

            //顺时针逆时针
            double area = DorriVel.Drawing.Arc.Get_Pline_Area(arrayLists);
            bool antiClockwise = true;
            if (area > 0)
            {
                antiClockwise = true;//逆时针
            }
            else
            {
                antiClockwise = false;//顺时针
            }
            var resultPoints = new List<Position>();
            //添加需要的元素
            resultPoints.Add(GetPositionFormat(arrayLists[0]));
            if (direction == "逆时针" && antiClockwise || direction == "顺时针" && !antiClockwise)
            {
                for (var i = arrayLists.Count - 1; i > 0; i--)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }
            else
            {
                for (var i = 1; i < arrayLists.Count; i++)
                {
                    resultPoints.Add(GetPositionFormat(arrayLists[i]));
                }
            }

            var arr = new List<Position>();

            //存在弧度需要计算弧度切割进入点
            for (var i = 0; i < resultPoints.Count; i++)
            {
                if (resultPoints[i].R != 0 && resultPoints[i].A == "")
                {
                    var cur = new Position();
                    var pre = new Position();
                    var next = new Position();
                    if (i == 0)
                    {
                        pre = resultPoints[resultPoints.Count - 1];
                        cur = resultPoints[0];
                        next = resultPoints[1];
                    }
                    else if (i == resultPoints.Count - 1)
                    {
                        pre = resultPoints[i - 1];
                        cur = resultPoints[i];
                        next = resultPoints[0];
                    }
                    else
                    {
                        pre = resultPoints[i - 1];
                        cur = resultPoints[i];
                        next = resultPoints[i + 1];
                    }

                    var interPoints = new List<Position>();
                    DorriVel.Drawing.Arc.GetArcVert(cur, pre, next, interPoints);

                    arr.Add(GetPositionFormat(interPoints[0]));
                    arr.Add(cur);
                    arr.Add(GetPositionFormat(interPoints[1]));
                }
                else
                {
                    arr.Add(resultPoints[i]);
                }
            }

            //处理顺序
            int ii = 0;
            var c = new List<Position>();
            for (int i = 0; i < arr.Count; i++)
            {
                var pre = new Position();
                var cur = new Position();
                var next = new Position();

                cur = arr[i];
                if (i == 0)
                {
                    next = arr[1];
                    pre = arr[arr.Count - 1];
                }
                else if (i == arr.Count - 1)
                {
                    next = arr[0];
                    pre = arr[i - 1];
                }
                else
                {
                    next = arr[i + 1];
                    pre = arr[i - 1];
                }

                if (cur.R != 0)
                {
                    continue;
                }

                // Because cur.R != 0 already continued above, this condition is never true at this
                // point.
                if (next.R != 0 && pre.R != 0 && cur.R != 0)
                {
                    continue;
                }
                else if (next.R == 0)
                {
                    var k = DorriVel.Drawing.Arc.Distance(cur, next);
                    // The ramp covers 2/3 of the edge. With obliqueValue 30, an edge must be
                    // longer than 45 mm to qualify.
                    if ((2 * k / 3) > obliqueValue)
                    {
                        ii = i;
                        break;
                    }
                    else if (pre.R == 0)
                    {
                        var kk = DorriVel.Drawing.Arc.Distance(pre, cur);
                        if ((2 * kk / 3) > obliqueValue)
                        {
                            // Starting at the previous vertex makes the long previous edge the
                            // first edge of the rotated list.
                            ii = i == 0 ? arr.Count - 1 : i - 1;
                            break;
                        }
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (pre.R == 0)
                {
                    var kkk = DorriVel.Drawing.Arc.Distance(pre, cur);
                    if (kkk > obliqueValue)
                    {
                        ii = i == 0 ? arr.Count - 1 : i - 1;
                        break;
                    }
                    continue;
                }
                else
                {
                    continue;
                }
            }

            for (var i = ii; i < arr.Count; i++)
            {
                c.Add(arr[i]);
            }
            for (var i = 0; i < ii; i++)
            {
                c.Add(arr[i]);
            }

            //计算重新组合点
            List<Position> tempPoints = new List<Position>();
            Position pos = new Position();
            // The entry point is one third along the first edge, and c[0] is appended at the end
            // so the loop closes over the remaining two thirds. c needs at least two points.
            pos.X = c[0].X + 1 * (c[1].X - c[0].X) / 3;
            pos.Y = c[0].Y + 1 * (c[1].Y - c[0].Y) / 3;
            tempPoints.Add(pos);
            for (var i = 1; i < c.Count; i++)
            {
                tempPoints.Add(c[i]);
            }
            tempPoints.Add(c[0]);

            return tempPoints;
        }

        /// <summary>
        /// 重新组装数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <param name="direction"></param>
        /// <param name="machine"></param>
        /// <param name="obliqueValue"></param>
        /// <returns></returns>
        public static void NewCutDirection2(PanelPointModel model, List<PanelPointModel> modelList, string direction, Panel panel, double diam, string machine = "", double obliqueValue = 30, bool Surface = true)
        {
            var arrayLists = new List<Position>();
            arrayLists.AddRange(model.Points);

            if (arrayLists.Count == 0)
                return;

            //逆顺时针
            double area = DorriVel.Drawing.Arc.Get_Pline_Area(arrayLists);
            // Here a negative area counts as anticlockwise, the opposite of the sign rule in
            // CutDirection.
            bool antiClockwise = area < 0; ;//逆时针

            //顺时针转逆时针
            List<Position> myPos = new List<Position>();

            // The points are reversed only when the requested direction already matches the
            // current winding, which is how this code records direction. Arc data travels with the
            // segment, so on reversal it moves from the end vertex to the start vertex of each
            // edge.
            if (direction == "逆时针" && antiClockwise || direction == "顺时针" && (!antiClockwise))
            {
                if (arrayLists[0].R != 0)
                {
                    var temp = new Position()
                    {
                        X = arrayLists[0].X,
                        Y = arrayLists[0].Y,
                    };
                    myPos.Add(GetPositionFormat(temp));
                }
                else
                {
                    myPos.Add(GetPositionFormat(arrayLists[0]));
                }

                for (var i = arrayLists.Count - 1; i > 0; i--)
                {
                    if (arrayLists[i].R != 0)
                    {
                        if (i == arrayLists.Count - 1)
                        {
                            // The last source vertex becomes the second output vertex, so its arc
                            // belongs to the new first segment and is stored on myPos[0].
                            myPos[0].R = arrayLists[i].R;
                            myPos[0].ArcCW = arrayLists[i].ArcCW;
                            myPos[0].CX = arrayLists[i].CX;
                            myPos[0].CY = arrayLists[i].CY;
                            myPos.Add(GetPositionFormat(new Position() { X = arrayLists[i].X, Y = arrayLists[i].Y }));
                        }
                        else
                        {
                            myPos[myPos.Count - 1].R = arrayLists[i].R;
                            myPos[myPos.Count - 1].ArcCW = arrayLists[i].ArcCW;
                            myPos[myPos.Count - 1].CX = arrayLists[i].CX;
                            myPos[myPos.Count - 1].CY = arrayLists[i].CY;
                            myPos.Add(GetPositionFormat(new Position() { X = arrayLists[i].X, Y = arrayLists[i].Y }));
                            // When going backwards, the arc on source vertex 0 describes the
                            // closing edge, which now starts at the vertex just added from source
                            // index 1.
                            if (i == 1 && arrayLists[0].R != 0)
                            {
                                myPos[myPos.Count - 1].R = arrayLists[0].R;
                                myPos[myPos.Count - 1].ArcCW = arrayLists[0].ArcCW;
                                myPos[myPos.Count - 1].CX = arrayLists[0].CX;
                                myPos[myPos.Count - 1].CY = arrayLists[0].CY;
                            }
                        }
                    }
                    else
                    {
                        if (arrayLists[i].IsBreakPoint)
                        {
                            // The input list's flags are changed here. The break marker is cleared
                            // on the source point and moved onto the point that now starts that
                            // segment.
                            arrayLists[i].IsBreakPoint = false;
                            if (i == arrayLists.Count - 1)
                            {
                                myPos[0].IsBreakPoint = true;
                            }
                            else
                            {
                                myPos[myPos.Count - 1].IsBreakPoint = true;
                            }
                        }

                        // This writes to arrayLists[1] after that point has already been read, so
                        // the flag only changes the caller's list.
                        if (i == 1 && arrayLists[0].IsBreakPoint)
                        {
                            myPos[0].IsBreakPoint = false;
                            arrayLists[1].IsBreakPoint = true;
                        }

                        myPos.Add(GetPositionFormat(new Position() { X = arrayLists[i].X, Y = arrayLists[i].Y, IsBreakPoint = arrayLists[i].IsBreakPoint }));
                        if (arrayLists[i - 1].R != 0)
                        {
                            myPos[myPos.Count - 1].R = arrayLists[i - 1].R;
                            myPos[myPos.Count - 1].ArcCW = arrayLists[i - 1].ArcCW;
                            myPos[myPos.Count - 1].CX = arrayLists[i - 1].CX;
                            myPos[myPos.Count - 1].CY = arrayLists[i - 1].CY;
                        }
                    }
                }
            }
            else
            {
                // When no reversal is needed, points are only rounded to one decimal and keep
                // their order.
                myPos.Add(GetPositionFormat(arrayLists[0]));
                for (var i = 1; i < arrayLists.Count; i++)
                {
                    myPos.Add(GetPositionFormat(arrayLists[i]));
                }
            }

            //判断左右是否依然存在板件
            var leftExist = JudgeCurPanelLeftExistPanel(model, modelList, Surface);
            var topExist = JudgeCurPanelTopExistPanel(model, modelList, Surface);
            model.LeftExist = leftExist;
            model.TopExist = topExist;

            var newSortPoints = SortPoint(model, modelList, myPos, leftExist, topExist, Surface);

            //存在弧度需要计算弧度切割进入点
            List<Position> myNew = new List<Position>();

            if (newSortPoints[0].R == 0)
            {
                Position pos = new Position();
                Position curPoint = new Position();
                Position nextPoint = new Position();
                var stIndex = 0;
                // With panels both left and above, cutting starts on the closing edge (last point
                // to first) unless the last point is a break point. In that case it starts on the
                // first edge.
                if (model.LeftExist && model.TopExist)
                {
                    curPoint = newSortPoints[newSortPoints.Count - 1];
                    nextPoint = newSortPoints[0];
                    stIndex = 0;
                    if (curPoint.IsBreakPoint)
                    {
                        curPoint = newSortPoints[0];
                        nextPoint = newSortPoints[1];
                        stIndex = 1;
                    }
                }
                else
                {
                    curPoint = newSortPoints[0];
                    nextPoint = newSortPoints[1];
                    stIndex = 1;
                }

                if (curPoint.R == 0)
                {
                    // The default lead-in is 60% of the way along the start edge.
                    pos.X = curPoint.X + (nextPoint.X - curPoint.X) * 0.6;
                    pos.Y = curPoint.Y + (nextPoint.Y - curPoint.Y) * 0.6;

                    double dis = DorriVel.Drawing.Arc.Distance(curPoint, nextPoint);
                    // On an edge longer than obliqueValue, the lead-in is moved to exactly
                    // obliqueValue before the edge's end point. For a 100 mm edge along +X from
                    // (0,0) with obliqueValue 30, that gives (70,0). A short edge starts at its
                    // own first point.
                    if (dis > obliqueValue)
                    {
                        double v = Math.Atan2(nextPoint.Y - curPoint.Y, nextPoint.X - curPoint.X);
                        var lastX = nextPoint.X - obliqueValue * Math.Cos(v);
                        var lastY = nextPoint.Y - obliqueValue * Math.Sin(v);
                        pos.X = lastX;
                        pos.Y = lastY;
                    }
                    else
                    {
                        pos.X = curPoint.X;
                        pos.Y = curPoint.Y;
                    }

                    myNew.Add(pos);
                    for (int i = stIndex; i < newSortPoints.Count; i++)
                    {
                        myNew.Add(newSortPoints[i]);
                    }
                    // When cutting started at index 1, point 0 is appended so the loop closes. Its
                    // arc data is dropped because that point is now reached by a straight move.
                    if (stIndex == 1)
                    {
                        if (dis > obliqueValue)
                        {
                            if (newSortPoints[0].R != 0)
                            {
                                myNew.Add(new Position() { X = newSortPoints[0].X, Y = newSortPoints[0].Y });
                            }
                            else
                            {
                                myNew.Add(newSortPoints[0]);
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < newSortPoints.Count; i++)
                    {
                        myNew.Add(newSortPoints[i]);
                    }
                }
            }
            else if (newSortPoints[newSortPoints.Count - 1].R == 0)
            {
                // A first point on an arc with a straight closing edge gets a lead-in 60% of the
                // way from the last to the first point. That lead-in is repeated at the end to
                // close the loop.
                var end = newSortPoints.Count - 1;
                Position pos = new Position();
                pos.X = newSortPoints[end].X + (newSortPoints[0].X - newSortPoints[end].X) * 0.6;
                pos.Y = newSortPoints[end].Y + (newSortPoints[0].Y - newSortPoints[end].Y) * 0.6;

                myNew.Add(pos);
                for (int i = 0; i < newSortPoints.Count; i++)
                {
                    myNew.Add(newSortPoints[i]);
                }
                myNew.Add(myNew[0]);
            }
            else
            {
                myNew.Add(newSortPoints[0]);
                for (int i = 1; i < newSortPoints.Count; i++)
                {
                    myNew.Add(newSortPoints[i]);
                }

                // When both ends are arcs there is no lead-in. The start point is repeated without
                // its arc so the final move returns there in a straight line.
                if (newSortPoints[0].R != 0)
                {
                    myNew.Add(new Position() { X = newSortPoints[0].X, Y = newSortPoints[0].Y });
                }
                else
                {
                    myNew.Add(newSortPoints[0]);
                }
            }

            model.Points = myNew;
        }

        /// <summary>
        /// 排序点
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <param name="lists"></param>
        /// <param name="leftExist"></param>
        /// <param name="topExist"></param>
        /// <param name="Surface"></param>
        /// <returns></returns>
        private static List<Position> SortPoint(PanelPointModel model, List<PanelPointModel> modelList, List<Position> lists, bool leftExist, bool topExist, bool Surface = true)
        {
            int index = 0;

            // Break points cannot be a start vertex. Straight vertices (R 0) come first, then the
            // coordinates decide. Surface swaps the priority of X and Y.
            if (topExist && leftExist)
            {
                List<Position> curRet = new List<Position>();

                if (Surface)
                {
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenBy(a => a.Y).ThenBy(a => a.X).ToList();
                }
                else
                {
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenBy(a => a.X).ThenBy(a => a.Y).ToList();
                }

                for (int i = 0; i < lists.Count; i++)
                {
                    // The chosen vertex is found again by coordinates, within 0.1 mm. If every
                    // point is a break point, curRet is empty and [0] throws.
                    if (Math.Abs(lists[i].X - curRet[0].X) < 0.1 && Math.Abs(lists[i].Y - curRet[0].Y) < 0.1)
                    {
                        index = i;
                        break;
                    }
                }
            }
            else if (topExist)
            {
                List<Position> curRet = new List<Position>();

                if (Surface)
                {
                    // With a panel only above, the tie breaks toward the largest X (or Y) instead
                    // of the smallest.
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenBy(a => a.Y).ThenByDescending(a => a.X).ToList();
                }
                else
                {
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenBy(a => a.X).ThenByDescending(a => a.Y).ToList();
                }

                for (int i = 0; i < lists.Count; i++)
                {
                    if (Math.Abs(lists[i].X - curRet[0].X) < 0.1 && Math.Abs(lists[i].Y - curRet[0].Y) < 0.1)
                    {
                        index = i;
                        break;
                    }
                }
            }
            else if (leftExist)
            {
                List<Position> curRet = new List<Position>();

                if (Surface)
                {
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenBy(a => a.Y).ThenBy(a => a.X).ToList();
                }
                else
                {
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenBy(a => a.X).ThenBy(a => a.Y).ToList();
                }

                for (int i = 0; i < lists.Count; i++)
                {
                    if (Math.Abs(lists[i].X - curRet[0].X) < 0.1 && Math.Abs(lists[i].Y - curRet[0].Y) < 0.1)
                    {
                        index = i;
                        break;
                    }
                }
            }
            else
            {
                List<Position> curRet = new List<Position>();

                if (Surface)
                {
                    // With no neighbours, the start is the far corner: the largest Y then X, or X
                    // then Y.
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenByDescending(a => a.Y).ThenByDescending(a => a.X).ToList();
                }
                else
                {
                    curRet = lists.Where(a => !a.IsBreakPoint).OrderBy(a => a.R).ThenByDescending(a => a.X).ThenByDescending(a => a.Y).ToList();
                }

                for (int i = 0; i < lists.Count; i++)
                {
                    if (Math.Abs(lists[i].X - curRet[0].X) < 0.1 && Math.Abs(lists[i].Y - curRet[0].Y) < 0.1)
                    {
                        index = i;
                        break;
                    }
                }
            }

            // The list is rotated, not reordered, so the contour order is kept and only the start
            // moves.
            List<Position> result = new List<Position>();
            for (int i = index; i < lists.Count; i++)
            {
                result.Add(lists[i]);
            }
            for (int i = 0; i < index; i++)
            {
                result.Add(lists[i]);
            }

            return result;
        }

        /// <summary>
        /// 判断当前板件左侧是否依然存在板件
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <returns></returns>
        private static bool JudgeCurPanelLeftExistPanel(PanelPointModel model, List<PanelPointModel> modelList, bool Surface = true)
        {
            bool ret = false;

            // Only panels not yet marked IsDealWidth count as neighbours. The current panel is not
            // excluded, but it fails the strict XMin test against itself.
            var big = modelList.Where(a => !a.IsDealWidth).ToList();

            foreach (var item in big)
            {
                if (Surface)
                {
                    // On the Surface layout a neighbour lies to the left when its XMin is smaller
                    // and its Y range overlaps. Shared edges do not count. The other layout swaps
                    // X and Y.
                    if (model.XMin <= item.XMin)
                    {
                        continue;
                    }
                    if (model.YMin >= item.YMax)
                    {
                        continue;
                    }
                    if (model.YMax <= item.YMin)
                    {
                        continue;
                    }
                }
                else
                {
                    if (model.YMin <= item.YMin)
                    {
                        continue;
                    }
                    if (model.XMin >= item.XMax)
                    {
                        continue;
                    }
                    if (model.XMax <= item.XMin)
                    {
                        continue;
                    }
                }

                ret = true;
                break;
            }

            return ret;
        }

        /// <summary>
        /// 判断当前板件上部是否依然存在板件
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <returns></returns>
        private static bool JudgeCurPanelTopExistPanel(PanelPointModel model, List<PanelPointModel> modelList, bool Surface = true)
        {
            bool ret = false;

            var big = modelList.Where(a => !a.IsDealWidth).ToList();

            foreach (var item in big)
            {
                if (Surface)
                {
                    // A panel counts as "top" when its YMin is smaller than this one's and its X
                    // range overlaps. Without Surface, X and Y swap.
                    if (model.YMin <= item.YMin)
                    {
                        continue;
                    }
                    if (model.XMin >= item.XMax)
                    {
                        continue;
                    }
                    if (model.XMax <= item.XMin)
                    {
                        continue;
                    }
                }
                else
                {
                    if (model.XMin <= item.XMin)
                    {
                        continue;
                    }
                    if (model.YMin >= item.YMax)
                    {
                        continue;
                    }
                    if (model.YMax <= item.YMin)
                    {
                        continue;
                    }
                }

                ret = true;
                break;
            }

            return ret;
        }

        /// <summary>
        /// 获取左下坐标极限值
        /// </summary>
        /// <param name="model"></param>
        public static void JudgePathPointMinMaxValue(PanelPointModel model)
        {
            // An empty point list leaves the previous bounds unchanged.
            if (model.Points.Count > 0)
            {
                model.XMin = model.Points[0].X;
                model.XMax = model.Points[0].X;
                model.YMin = model.Points[0].Y;
                model.YMax = model.Points[0].Y;

                for (int i = 1; i < model.Points.Count; i++)
                {
                    if (model.XMin > model.Points[i].X)
                        model.XMin = model.Points[i].X;

                    if (model.XMax < model.Points[i].X)
                        model.XMax = model.Points[i].X;

                    if (model.YMin > model.Points[i].Y)
                        model.YMin = model.Points[i].Y;

                    if (model.YMax < model.Points[i].Y)
                        model.YMax = model.Points[i].Y;
                }
            }
        }

        public static void JudgePanelDirection(PanelPointModel model, List<PanelPointModel> modelList)
        {
        }

        /// <summary>
        /// 判断是否为最小板件
        /// </summary>
        /// <param name="specLength"></param>
        /// <param name="specWidth"></param>
        /// <param name="length"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static bool JudgeMinPanel(string specLength, string specWidth, string length, string width)
        {
            double deviceMinLength = Convert.ToDouble(specLength);
            double deviceMinWidth = Convert.ToDouble(specWidth);

            double curPanelLength = Convert.ToDouble(length);
            double curPanelWidth = Convert.ToDouble(width);

            // A panel is small when either side is at or under the device minimum. For a 200 by 50
            // minimum, a 600 by 50 panel counts.
            if (curPanelLength <= deviceMinLength || curPanelWidth <= deviceMinWidth)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 写铣辅助刀切割程序
        /// </summary>
        /// <param name="dis"></param>
        /// <param name="aq"></param>
        /// <param name="cncfile"></param>
        /// <param name="ptype"></param>
        /// <param name="thick"></param>
        public static void WriteMillingCutterNC(double dis, double aq, Drill drill, List<string> cncfile, string ptype, string thick)
        {
            // YA becomes the X output and XA the Y output. Keep this swap in step with the NC
            // coordinates.
            var xdd = Convert.ToDouble(drill.YA);
            var ydd = Convert.ToDouble(drill.XA);
            var zdd = Convert.ToDouble(drill.Depth);
            var dd = Convert.ToDouble(drill.Diam);

            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
            //判断直径是否与铣刀直径相等，大于则走小圆弧，小于走大圆弧//孔直径大于铣辅助刀直径
            if (dd > dis)
            {
                double curValue = 0;
                double curXA = 0;
                double curYA = 0;
                double del = 0;//补偿距离
                curValue = xdd;
                curXA = ydd - (dd - dis) / 2;
                curYA = ydd + (dd - dis) / 2;
                del = (dd - dis) / 2;

                cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + curValue.ToString("0.0000") + " Y" + AppSettings.NegativeY + curXA.ToString("0.0000") + AppSettings.Sigle);

                if (ptype == "板件下表面")
                {
                    // On the underside, Z is measured from the board bottom. The tool rapids to 1
                    // mm above the thickness and then feeds down to thickness minus depth.
                    cncfile.Add(NCSetModel.G0 + " Z" + ((Convert.ToSingle(thick) + 1f)).ToString("0.0000") + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z" + ((Convert.ToSingle(thick)) - zdd).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
                else
                {
                    cncfile.Add(NCSetModel.G0 + " Z " + 1f.ToString("0.0000") + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z-" + zdd.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }

                cncfile.Add(NCSetModel.G3 + " X" + AppSettings.NegativeX + curValue.ToString("0.0000") + " Y" + AppSettings.NegativeY + curYA.ToString("0.0000") + " " + NCSetModel.R + del.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);

                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + curValue.ToString("0.0000") + " Y" + AppSettings.NegativeY + curYA.ToString("0.0000") + AppSettings.Sigle);

                cncfile.Add(NCSetModel.G3 + " X" + AppSettings.NegativeX + curValue.ToString("0.0000") + " Y" + AppSettings.NegativeY + curXA.ToString("0.0000") + " " + NCSetModel.R + del.ToString("0.0000") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);

                cncfile.Add(NCSetModel.G1 + " X" + AppSettings.NegativeX + curValue.ToString("0.0000") + " Y" + AppSettings.NegativeY + curXA.ToString("0.0000") + AppSettings.Sigle);
            }
            else if (dd == dis)
            {
                cncfile.Add(NCSetModel.G0 + " X" + AppSettings.NegativeX + xdd.ToString("0.0000") + " Y" + AppSettings.NegativeY + ydd.ToString("0.0000") + AppSettings.Sigle);
                if (ptype == "板件下表面")
                {
                    cncfile.Add(NCSetModel.G0 + " Z" + ((Convert.ToSingle(thick) + 1f)).ToString("0.0000") + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z" + ((Convert.ToSingle(thick)) - zdd).ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
                else
                {
                    cncfile.Add(NCSetModel.G0 + " Z " + 1f.ToString("0.0000") + AppSettings.Sigle);
                    cncfile.Add(NCSetModel.G1 + " Z-" + zdd.ToString("0.0000") + " F" + AppSettings.DrillSpreed + AppSettings.Sigle);
                }
            }
            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0000") + AppSettings.Sigle);
        }

        /// <summary>
        /// 添加边部铣刀
        /// </summary>
        /// <param name="border"> 板件板材数据</param>
        /// <param name="xmldoc"> 铣刀数据库</param>
        /// <param name="xmlDocMT"> 铣刀板厚数据库</param>
        /// <param name="cncfile"> NC集合</param>
        /// <param name="frontCutModel"> 最优铣切数据</param>     
        /// <param name="addDepth"> 切割额外深度 </param>
        /// <param name="aq"> 抬刀高度</param>
        /// <param name="type">板件正反面</param>
        /// <param name="coordinate"> 坐标 0按照ModelSizeChange的X坐标向下切割，按Y坐标切右边 1 按ModelSizeChange的Y坐标切割左边，按X坐标切下边</param>
        public static CutToolModel EdgeMillingPanelCycle(Board border, XmlDocument xmldoc, XmlDocument xmlDocMT, List<string> cncfile, CutToolModel frontCutModel, double addDepth, double aq, string type, string coordinate)
        {
            //板厚刀长度寻找配送的铣刀参数 
            var nodeBorder = xmlDocMT.SelectSingleNode("Config/PanelThick/Var[@Value=" + Convert.ToSingle(border.thickness).ToString("0.0") + "]");
            var knife = nodeBorder?.Attributes.GetNamedItem("Knife");
            var strKnife = knife?.Value ?? "";

            if (strKnife == "") return frontCutModel;

            float myKnife = Convert.ToSingle(strKnife);
            // The tool is only changed when the current one is missing, has another diameter, or
            // is not a "开料" tool.
            if (frontCutModel == null || string.IsNullOrEmpty(frontCutModel.CutDiam) ||
                Convert.ToSingle(frontCutModel.CutDiam) != myKnife ||
                string.IsNullOrEmpty(frontCutModel.CutFunc) || !frontCutModel.CutFunc.Contains("开料"))
            {
                var cutModel = new CutToolModel();

                //不符合
                XmlNode curCutNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Func,'开料') and @Diam=" + myKnife.ToString("0.0") + "]");

                cutModel.CutName = XmlHelper.ReadAttribute(curCutNode, "Knife", "");
                cutModel.CutDiam = XmlHelper.ReadAttribute(curCutNode, "Diam", "0");
                cutModel.CallTool = XmlHelper.ReadAttribute(curCutNode, "CallTool", "");

                GetCutCommandInfo(cutModel, curCutNode);

                if (!string.IsNullOrEmpty(cutModel.CutName))
                {
                    // With no current tool a new model is made. It is updated in place and
                    // returned, which carries tool state to the next call.
                    if (frontCutModel == null)
                        frontCutModel = new CutToolModel();
                    if (cutModel.CutName != frontCutModel.CutName)
                    {
                        //如果调用的另外的铣刀需要添加调用信息 并设置铣切信息
                        AddCmdInfo(frontCutModel.EndCmdList, cncfile, "");
                        AddCmdInfo(cutModel.FrontCmdList, cncfile, "");
                        cncfile.Add(cutModel.CallTool + " " + cutModel.CutName + AppSettings.Sigle);
                        AddCmdInfo(cutModel.BackCmdList, cncfile, "");

                        SetCutToolModel(cutModel, frontCutModel);
                    }
                }
                // An unknown diameter reads as "0", so the offsets below collapse onto the board
                // outline.
                myKnife = Convert.ToSingle(cutModel.CutDiam);
            }
            //宽为x长为y
            float width = Convert.ToSingle(border.length);
            float length = Convert.ToSingle(border.width);

            // Coordinate "0" takes X from length and Y from width, and "1" swaps them.
            if (coordinate == "0")
            {
                width = Convert.ToSingle(border.length);
                length = Convert.ToSingle(border.width);
            }
            else
            {
                width = Convert.ToSingle(border.width); ;
                length = Convert.ToSingle(border.length);
            }
            //路径点

            PointF startPoint = new PointF();
            PointF curPoint = new PointF();
            PointF endPoint = new PointF();

            var curR = myKnife / 2;
            //边偏移值

            string GroveEdge = AppSettings.GroveEdge;
            // GroveEdge picks which two adjacent edges are milled, going round the board one tool
            // radius outside it. Any other value leaves all three points at the origin.
            switch (GroveEdge)
            {
                case "1":
                    startPoint = new PointF(-curR, length + curR);
                    curPoint = new PointF(width + curR, length + curR);
                    endPoint = new PointF(width + curR, -curR);
                    break;
                case "2":
                    startPoint = new PointF(width + curR, length + curR);
                    curPoint = new PointF(width + curR, -curR);
                    endPoint = new PointF(-curR, -curR);
                    break;
                case "3":
                    startPoint = new PointF(width + curR, -curR);
                    curPoint = new PointF(-curR, -curR);
                    endPoint = new PointF(-curR, length + curR);
                    break;
                case "4":
                    startPoint = new PointF(-curR, -curR);
                    curPoint = new PointF(-curR, length + curR);
                    endPoint = new PointF(width + curR, length + curR);
                    break;
                default:
                    break;
            }

            //开始切割
            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);
            //打到板件的上表面加深距离

            string str1 = (addDepth).ToString("0.0");
            string myAddDepth = "";
            if (type == "板件下表面")
            {
                myAddDepth = addDepth > 0 ? "-" + str1 : str1;
            }
            else
            {
                myAddDepth = "-" + (Convert.ToDouble(border.thickness) + addDepth);
            }

            // With FlipCutZeroEdge "1", an extra pass runs along the zero edge, offset by one tool
            // radius, before the two-edge pass.
            if (NCSetModel.FlipCutZeroEdge == "1")
            {
                //中间点
                PointF pointa = new PointF();

                PointF pointb = new PointF();

                //当前坐标系
                if (coordinate == "0")
                {
                    pointa.X = -curR; pointa.Y = 0;
                    pointb.X = -curR; pointb.Y = length;
                }
                else
                {
                    pointa.X = 0; pointa.Y = -curR;
                    pointb.X = width; pointb.Y = -curR;
                }

                var ax = AppSettings.NegativeX == "-" && pointa.X < 0 ? System.Math.Abs(pointa.X).ToString("0.0") : AppSettings.NegativeX + pointa.X.ToString("0.0");
                var ay = AppSettings.NegativeY == "-" && pointa.Y < 0 ? System.Math.Abs(pointa.Y).ToString("0.0") : AppSettings.NegativeY + pointa.Y.ToString("0.0");
                var bx = AppSettings.NegativeX == "-" && pointb.X < 0 ? System.Math.Abs(pointb.X).ToString("0.0") : AppSettings.NegativeX + pointb.X.ToString("0.0");
                var by = AppSettings.NegativeY == "-" && pointb.Y < 0 ? System.Math.Abs(pointb.Y).ToString("0.0") : AppSettings.NegativeY + pointb.Y.ToString("0.0");

                //下刀点
                cncfile.Add(NCSetModel.G0 + " X" + ax + " Y" + ay + AppSettings.Sigle);
                cncfile.Add(NCSetModel.G1 + " Z" + myAddDepth + " F" + AppSettings.LinecutSpreed + AppSettings.Sigle);
                cncfile.Add(NCSetModel.G1 + " X" + bx + " Y" + by + AppSettings.Sigle);
                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);
            }

            //下刀点
            var x1 = AppSettings.NegativeX + startPoint.X.ToString("0.0");
            // A negative axis prefix on a negative value would give "--". Those values are printed
            // as their absolute value, so the sign flips.
            if (AppSettings.NegativeX == "-" && startPoint.X < 0)
            {
                x1 = System.Math.Abs(startPoint.X).ToString("0.0");
            }

            var x2 = AppSettings.NegativeX == "-" && curPoint.X < 0 ? System.Math.Abs(curPoint.X).ToString("0.0") : AppSettings.NegativeX + curPoint.X.ToString("0.0");

            var x3 = AppSettings.NegativeX == "-" && endPoint.X < 0 ? System.Math.Abs(endPoint.X).ToString("0.0") : AppSettings.NegativeX + endPoint.X.ToString("0.0");

            var y1 = AppSettings.NegativeY + startPoint.Y.ToString("0.0");
            if (AppSettings.NegativeY == "-" && startPoint.Y < 0)
            {
                y1 = System.Math.Abs(startPoint.Y).ToString("0.0");
            }

            var y3 = AppSettings.NegativeY + endPoint.Y.ToString("0.0");
            if (AppSettings.NegativeY == "-" && endPoint.Y < 0)
            {
                y3 = System.Math.Abs(endPoint.Y).ToString("0.0");
            }

            var y2 = AppSettings.NegativeY + curPoint.Y.ToString("0.0");
            if (AppSettings.NegativeY == "-" && curPoint.Y < 0)
            {
                y2 = System.Math.Abs(curPoint.Y).ToString("0.0");
            }

            //开刀
            cncfile.Add(NCSetModel.G0 + " X" + x1 + " Y" + y1 + AppSettings.Sigle);
            cncfile.Add(NCSetModel.G1 + " Z" + myAddDepth + " F" + AppSettings.LinecutSpreed + AppSettings.Sigle);
            cncfile.Add(NCSetModel.G1 + " X" + x2 + " Y" + y2 + AppSettings.Sigle);
            cncfile.Add(NCSetModel.G1 + " X" + x3 + " Y" + y3 + AppSettings.Sigle);
            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

            return frontCutModel;
        }

        /// <summary>
        /// 设置坐标点格式化
        /// </summary>
        /// <param name="point">坐标点</param>
        public static Position GetPositionFormat(Position point)
        {
            // Rounding goes through a string, so it uses the current culture for both ToString and
            // Convert. A comma decimal culture round-trips the same way.
            var newX = point.X.ToString("0.0");
            var newY = point.Y.ToString("0.0");
            var newCx = point.CX.ToString("0.0");
            var newCy = point.CY.ToString("0.0");

            return new Position()
            {
                X = Convert.ToDouble(newX),
                Y = Convert.ToDouble(newY),
                R = point.R,
                A = point.A,
                CX = Convert.ToDouble(newCx),
                CY = Convert.ToDouble(newCy),
                ArcCW = point.ArcCW,
                IsCollinearPoint = point.IsCollinearPoint,
                IsBreakPoint = point.IsBreakPoint,
            };
        }

        /// <summary>
        /// 存储板件边界值
        /// </summary>
        /// <param name="boundaryDic">最值存储</param>
        /// <param name="points">集合</param>
        public static void StoreBoundaryValue(Dictionary<string, double> boundaryDic, List<Position> points)
        {
            if (boundaryDic == null) return;

            foreach (Position position in points)
            {
                if (boundaryDic.Count != 4)
                {
                    boundaryDic.Add("XMin", position.X);
                    boundaryDic.Add("XMax", position.X);
                    boundaryDic.Add("YMin", position.Y);
                    boundaryDic.Add("YMax", position.Y);
                }
                else
                {
                    if (boundaryDic["XMin"] > position.X)
                        boundaryDic["XMin"] = position.X;

                    if (boundaryDic["XMax"] < position.X)
                        boundaryDic["XMax"] = position.X;

                    if (boundaryDic["YMin"] > position.Y)
                        boundaryDic["YMin"] = position.Y;

                    if (boundaryDic["YMax"] < position.Y)
                        boundaryDic["YMax"] = position.Y;
                }
            }
        }

        /// <summary>
        /// 判断两点的距离是否大于
        /// </summary>
        public static bool JudgeDoublePointDistance(Position st, Position et, double value)
        {
            var distance = System.Math.Sqrt(System.Math.Abs(st.X - et.X) * System.Math.Abs(st.X - et.X) + System.Math.Abs(st.Y - et.Y) * System.Math.Abs(st.Y - et.Y));

            if (distance > value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取xml属性节点值
        /// </summary>
        public static string GetXmlNodeVar(XmlNode node, string name)
        {
            var curValue = node.SelectSingleNode("Var[@Name='" + name + "']");

            if (curValue == null) return "";

            var val = curValue.Attributes.GetNamedItem("Value");

            if (val == null) return "";

            return val.Value;
        }

        /// <summary>
        /// 获取xml属性节点的属性值值
        /// </summary>
        public static string GetXmlNodeAttrValue(XmlNode node, string attr)
        {
            var curValue = node.Attributes.GetNamedItem(attr);
            if (curValue != null)
            {
                return curValue.Value;
            }

            return "";
        }

        /// <summary>
        /// 获取铣切信息
        /// </summary>
        /// <param name="cutToolModel">铣切命令</param>
        /// <param name="cutNode">铣刀节点</param>
        public static void GetCutCommandInfo(CutToolModel cutToolModel, XmlNode cutNode)
        {
            cutToolModel.FrontCmdList = new List<string>();
            cutToolModel.BackCmdList = new List<string>();
            cutToolModel.EndCmdList = new List<string>();

            if (cutNode != null)
            {
                #region 命令信息

                //前置命令
                XmlNodeList frontNodes = cutNode.SelectNodes("QZ/Command");
                foreach (var item in frontNodes)
                {
                    XmlNode node = (XmlNode)item;
                    string value = node.Attributes.GetNamedItem("Value").Value;
                    cutToolModel.FrontCmdList.Add(value.Trim());
                }

                //后置命令
                XmlNodeList frontBackNodes = cutNode.SelectNodes("HZ/Command");
                foreach (var item in frontBackNodes)
                {
                    XmlNode node = (XmlNode)item;
                    string value = node.Attributes.GetNamedItem("Value").Value;
                    cutToolModel.BackCmdList.Add(value.Trim());
                }

                //结束命令
                XmlNodeList frontEndNodes = cutNode.SelectNodes("End/Command");
                foreach (var item in frontEndNodes)
                {
                    XmlNode node = (XmlNode)item;
                    string value = node.Attributes.GetNamedItem("Value").Value;
                    cutToolModel.EndCmdList.Add(value.Trim());
                }
                #endregion
            }
        }

        /// <summary>
        /// 获取铣切信息
        /// </summary>
        /// <param name="cutToolModel">铣切命令</param>
        /// <param name="set">铣刀节点</param>
        public static void GetCutCommandInfo(CutToolModel cutToolModel, Var set)
        {
            cutToolModel.FrontCmdList = new List<string>();
            cutToolModel.BackCmdList = new List<string>();
            cutToolModel.EndCmdList = new List<string>();

            if (set != null)
            {
                #region 命令信息

                //前置命令
                if (set.QZ != null)
                {
                    foreach (Command item in set.QZ.Command)
                    {
                        Command node = item;
                        cutToolModel.FrontCmdList.Add(node.Value);
                    }
                }

                //后置命令
                if (set.HZ != null)
                {

                    foreach (Command item in set.HZ.Command)
                    {
                        Command node = item;
                        cutToolModel.BackCmdList.Add(node.Value);
                    }
                }

                //结束命令
                if (set.End != null)
                {
                    foreach (Command item in set.End.Command)
                    {
                        Command node = item;
                        cutToolModel.EndCmdList.Add(node.Value);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 铣刀配送
        /// </summary>
        /// <param name="cur">当前铣刀</param>
        /// <param name="front">配送铣刀</param>
        public static void SetCutToolModel(CutToolModel cur, CutToolModel front)
        {
            if (front.FrontCmdList != null)
            {
                front.FrontCmdList.Clear();
            }
            else
            {
                front.FrontCmdList = new List<string>();
            }
            if (front.BackCmdList != null)
            {
                front.BackCmdList.Clear();
            }
            else
            {
                front.BackCmdList = new List<string>();
            }
            if (front.EndCmdList != null)
            {
                front.EndCmdList.Clear();
            }
            else
            {
                front.EndCmdList = new List<string>();
            }

            if (cur.FrontCmdList != null && cur.FrontCmdList.Count > 0)
            {

                front.FrontCmdList.AddRange(cur.FrontCmdList);
            }
            if (cur.BackCmdList != null && cur.BackCmdList.Count > 0)
            {
                front.BackCmdList.AddRange(cur.BackCmdList);
            }
            if (cur.EndCmdList != null && cur.EndCmdList.Count > 0)
            {

                front.EndCmdList.AddRange(cur.EndCmdList);
            }

            front.CutName = cur.CutName;
            front.CutDiam = cur.CutDiam;
            front.CutFunc = cur.CutFunc;
            front.CutType = cur.CutType;
            front.CallTool = cur.CallTool;
        }

        /// <summary>
        /// 添加命令信息
        /// </summary>
        /// <param name="cmdList">命令数据</param>
        /// <param name="cncfiles">数据</param>
        public static void AddCmdInfo(List<string> cmdList, List<string> cncfiles, string lablename = "")
        {
            if (cmdList == null) return;

            foreach (var item in cmdList)
            {
                if (item.Contains("@LableNCFile"))
                {
                    var tempValue = item.Replace("@LableNCFile", lablename);
                    cncfiles.Add(tempValue);
                }
                else
                {
                    cncfiles.Add(item);
                }
            }
        }

        /// <summary>
        /// 添加命令信息
        /// </summary>
        /// <param name="nodes">节点数据</param>
        /// <param name="cncfiles">数据</param>
        public static void AddCmdInfo(XmlNodeList nodes, List<string> cncfiles, string lablename = "")
        {
            if (nodes == null) return;
            foreach (var item in nodes)
            {
                XmlNode node = (XmlNode)item;

                var value = XmlHelper.ReadAttribute(node, "Value", "");

                if (string.IsNullOrEmpty(value)) continue;

                if (value.Contains("@LableNCFile"))
                {
                    var tempValue = value.Replace("@LableNCFile", lablename);
                    cncfiles.Add(tempValue);
                }
                else
                {
                    cncfiles.Add(value);
                }
            }
        }

        /// <summary>
        /// 写CNC铣切 （加上雕切）
        /// </summary>
        /// <param name="expandArray">底部路径</param>
        /// <param name="cncfile">集合</param>
        /// <param name="isMinPanel">是否为最小件</param>
        /// <param name="aq">抬刀高度</param>
        /// <param name="oneCutDepth">单次切割深度</param>
        /// <param name="thick">板厚</param>
        /// <param name="ptype">切割板类型</param>
        /// <param name="cutDirection">切割方向</param>
        public static void WriteCNC(List<Position> expandArray, List<string> cncfile, bool isMinPanel, double aq, double oneCutDepth, double thick, string ptype, string cutDirection = "顺时针", string indexCut = "1")
        {
            // This area value is not used below.
            double bigPline = Drawing.Arc.Get_Pline_Area(expandArray);
            //无特殊处理最小板件，倾斜下刀且第二刀退到安全点，会将料打飞
            Position firstPos = new Position();

            //切割开始
            for (int i = 0; i < expandArray.Count; i++)
            {
                var xl = expandArray[i];
                var next = new Position();
                var prev = new Position();

                // Each vertex's move goes to next, wrapping to index 0, so the list is a closed
                // loop. At least two points are needed.
                if (i == 0)
                {
                    next = expandArray[1];
                    prev = expandArray[expandArray.Count - 1];
                }
                else if (i == expandArray.Count - 1)
                {
                    next = expandArray[0];
                    prev = expandArray[i - 1];
                }
                else
                {
                    next = expandArray[i + 1];
                    prev = expandArray[i - 1];
                }

                if (i == 0)
                {
                    if (xl.R == 0)
                    {
                        if (xl.IsBreakPoint)
                        {
                            // A break point at the start moves to it and to next in rapid moves,
                            // then plunges at next. The first edge is not cut, so the closing move
                            // ends at the start.
                            firstPos.X = xl.X;
                            firstPos.Y = xl.Y;
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);
                            string curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                            string curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                            cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                            curValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                            curValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                            cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                            // A small panel on its first pass (indexCut "1") only goes oneCutDepth
                            // deep, so it stays attached. The second pass and normal panels go
                            // through the board plus addDepth.
                            if (isMinPanel)
                            {
                                if (indexCut == "1")
                                {
                                    var newThick = 0.0;
                                    //严格根据构造过的路径进行切割最后两段路径
                                    if (ptype == "板件下表面")
                                    {
                                        // Each plunge rapids to 2.2 mm above the surface and then
                                        // feeds to the surface. On the underside face the surface
                                        // is at Z = thick.
                                        cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                        newThick = thick - oneCutDepth;
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                        newThick = -oneCutDepth;
                                    }

                                    cncfile.Add(NCSetModel.G1 + " Z" + newThick + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    var newThick = 0.0;

                                    //严格根据构造过的路径进行切割最后两段路径
                                    if (ptype == "板件下表面")
                                    {
                                        newThick = -AppSettings.addDepth;
                                    }
                                    else
                                    {
                                        newThick = -(thick + AppSettings.addDepth);
                                    }

                                    cncfile.Add(NCSetModel.G1 + " Z" + newThick + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                            }
                            else
                            {
                                var newThick = 0.0;
                                //严格根据构造过的路径进行切割最后两段路径
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + "  Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                    newThick = -AppSettings.addDepth;
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + "  Z2.2" + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                    newThick = -(thick + AppSettings.addDepth);
                                }

                                cncfile.Add(NCSetModel.G1 + " Z" + newThick + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                            }
                        }
                        else
                        {
                            if (isMinPanel)
                            {
                                if (indexCut == "1")
                                {
                                    var distanceN = DorriVel.Drawing.Arc.Distance(xl, next);
                                    // On a first edge of 30 mm or more, the plunge is a ramp: Z
                                    // descends while moving 29 mm along the edge, then one more mm
                                    // at depth. Those 30 mm are re-cut at the end through
                                    // firstPos.
                                    if (distanceN >= 30)
                                    {
                                        distanceN = 30;
                                        var curA = Math.Atan2(next.Y - xl.Y, next.X - xl.X);

                                        // With a start at (0,0) and next at (100,0), the ramp ends
                                        // at (29,0) and firstPos is (30,0).
                                        var interX = xl.X + (distanceN - 1) * Math.Cos(curA);

                                        var interY = xl.Y + (distanceN - 1) * Math.Sin(curA);

                                        var nX = xl.X + (distanceN) * Math.Cos(curA);
                                        var nY = xl.Y + (distanceN) * Math.Sin(curA);

                                        firstPos.X = nX;
                                        firstPos.Y = nY;

                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                        var curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                                        var curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                                        cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                        var newThick = 0.0;

                                        if (ptype == "板件下表面")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                            newThick = thick - oneCutDepth;
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                            newThick = -oneCutDepth;
                                        }

                                        var curValue1 = AppSettings.NegativeX == "-" && interX < 0 ? System.Math.Abs(interX).ToString("0.0") : AppSettings.NegativeX + interX.ToString("0.0");

                                        var curValueStr1 = AppSettings.NegativeY == "-" && interY < 0 ? System.Math.Abs(interY).ToString("0.0") : AppSettings.NegativeY + interY.ToString("0.0");
                                        cncfile.Add(NCSetModel.G1 + " X" + curValue1 + " Y" + curValueStr1 + " Z" + newThick.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                        //最后两段
                                        var curValue2 = AppSettings.NegativeX == "-" && nX < 0 ? System.Math.Abs(nX).ToString("0.0") : AppSettings.NegativeX + nX.ToString("0.0");

                                        var curValueStr2 = AppSettings.NegativeY == "-" && nY < 0 ? System.Math.Abs(nY).ToString("0.0") : AppSettings.NegativeY + nY.ToString("0.0");

                                        cncfile.Add(NCSetModel.G1 + " X" + curValue2 + " Y" + curValueStr2 + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        // On a short first edge the plunge is vertical, and
                                        // firstPos is the edge end so the closing move re-cuts the
                                        // whole edge.
                                        firstPos.X = next.X;
                                        firstPos.Y = next.Y;

                                        cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                        var curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                                        var curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                                        cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                        var newThick = 0.0;

                                        //严格根据构造过的路径进行切割最后两段路径
                                        if (ptype == "板件下表面")
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                            newThick = thick - oneCutDepth;
                                        }
                                        else
                                        {
                                            cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                            cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                            newThick = -oneCutDepth;
                                        }

                                        cncfile.Add(NCSetModel.G1 + " Z" + newThick.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                    }
                                }
                                else
                                {
                                    //根据斜线像线进刀
                                    var distanceN = DorriVel.Drawing.Arc.Distance(xl, next);
                                    if (distanceN >= 30)
                                    {
                                        distanceN = 30;
                                        var curA = Math.Atan2(next.Y - xl.Y, next.X - xl.X);

                                        var nX = xl.X + (distanceN) * Math.Cos(curA);
                                        var nY = xl.Y + (distanceN) * Math.Sin(curA);

                                        firstPos.X = nX;
                                        firstPos.Y = nY;

                                        var newThick = 0.0;

                                        if (ptype == "板件下表面")
                                        {
                                            newThick = -AppSettings.addDepth;
                                        }
                                        else
                                        {
                                            newThick = -(thick + AppSettings.addDepth);
                                        }

                                        var curValue1 = AppSettings.NegativeX == "-" && nX < 0 ? System.Math.Abs(nX).ToString("0.0") : AppSettings.NegativeX + nX.ToString("0.0");

                                        var curValueStr1 = AppSettings.NegativeY == "-" && nY < 0 ? System.Math.Abs(nY).ToString("0.0") : AppSettings.NegativeY + nY.ToString("0.0");

                                        cncfile.Add(NCSetModel.G1 + " X" + curValue1 + " Y" + curValueStr1 + " Z" + newThick.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                    }
                                    else
                                    {
                                        firstPos.X = next.X;
                                        firstPos.Y = next.Y;

                                        var newThick = 0.0;

                                        //严格根据构造过的路径进行切割最后两段路径
                                        if (ptype == "板件下表面")
                                        {
                                            newThick = -AppSettings.addDepth;
                                        }
                                        else
                                        {
                                            newThick = -(thick + AppSettings.addDepth);
                                        }

                                        cncfile.Add(NCSetModel.G1 + " Z" + newThick.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                    }
                                }
                            }
                            else
                            {
                                //根据斜线像线进刀
                                var distanceN = DorriVel.Drawing.Arc.Distance(xl, next);
                                if (distanceN >= 30)
                                {
                                    distanceN = 30;
                                    var curA = Math.Atan2(next.Y - xl.Y, next.X - xl.X);

                                    var interX = xl.X + (distanceN - 1) * Math.Cos(curA);

                                    var interY = xl.Y + (distanceN - 1) * Math.Sin(curA);

                                    var nX = xl.X + (distanceN) * Math.Cos(curA);
                                    var nY = xl.Y + (distanceN) * Math.Sin(curA);

                                    firstPos.X = nX;
                                    firstPos.Y = nY;

                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                    var curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                                    var curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                                    cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                    var newThick = 0.0;

                                    //严格根据构造过的路径进行切割最后两段路径
                                    if (ptype == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                        newThick = -AppSettings.addDepth;
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                        newThick = -(thick + AppSettings.addDepth);
                                    }

                                    //切割最后两段
                                    var curValue1 = AppSettings.NegativeX == "-" && interX < 0 ? System.Math.Abs(interX).ToString("0.0") : AppSettings.NegativeX + interX.ToString("0.0");

                                    var curValueStr1 = AppSettings.NegativeY == "-" && interY < 0 ? System.Math.Abs(interY).ToString("0.0") : AppSettings.NegativeY + interY.ToString("0.0");

                                    cncfile.Add(NCSetModel.G1 + " X" + curValue1 + " Y" + curValueStr1 + " Z" + newThick.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                    var curValue2 = AppSettings.NegativeX == "-" && nX < 0 ? System.Math.Abs(nX).ToString("0.0") : AppSettings.NegativeX + nX.ToString("0.0");

                                    var curValueStr2 = AppSettings.NegativeY == "-" && nY < 0 ? System.Math.Abs(nY).ToString("0.0") : AppSettings.NegativeY + nY.ToString("0.0");

                                    cncfile.Add(NCSetModel.G1 + " X" + curValue2 + " Y" + curValueStr2 + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    firstPos.X = next.X;
                                    firstPos.Y = next.Y;

                                    cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                    var curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                                    var curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                                    cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                    var newThick = 0.0;

                                    //严格根据构造过的路径进行切割最后两段路径
                                    if (ptype == "板件下表面")
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                        newThick = -AppSettings.addDepth;
                                    }
                                    else
                                    {
                                        cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                        cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                        newThick = -(thick + AppSettings.addDepth);
                                    }

                                    //雕切
                                    cncfile.Add(NCSetModel.G1 + " Z" + newThick.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                            }

                            var newCurValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                            var newCurValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                            cncfile.Add(NCSetModel.G1 + " X" + newCurValue + " Y" + newCurValueStr + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                        }
                    }
                    else
                    {
                        // Arc direction depends on both the requested cut direction and ArcCW.
                        // With no recognised direction the default is G2.
                        var pline = NCSetModel.G2;

                        //逆时针切割
                        if (cutDirection == "逆时针")
                            pline = xl.ArcCW == "1" ? NCSetModel.G3 : NCSetModel.G2;

                        //顺时针切割
                        if (cutDirection == "顺时针")
                            pline = xl.ArcCW == "1" ? NCSetModel.G2 : NCSetModel.G3;

                        if (isMinPanel)
                        {
                            if (indexCut == "1")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                var curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                                var curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                                cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                //严格根据构造过的路径进行切割最后两段路径
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                    cncfile.Add(NCSetModel.G1 + " Z" + (thick - oneCutDepth).ToString("0.0") + AppSettings.Sigle);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                    cncfile.Add(NCSetModel.G1 + " Z-" + oneCutDepth.ToString("0.0") + AppSettings.Sigle);
                                }

                                var curValue1 = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                                var curValueStr1 = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                                cncfile.Add(pline + " X" + curValue1 + " Y" + curValueStr1 + " " + NCSetModel.R + Math.Abs(xl.R).ToString("0.0") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                            }
                            else
                            {
                                //严格根据构造过的路径进行切割最后两段路径
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G1 + " Z-" + AppSettings.addDepth.ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G1 + " Z-" + (thick + AppSettings.addDepth).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }

                                var curValue1 = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                                var curValueStr1 = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                                cncfile.Add(pline + " X" + curValue1 + " Y" + curValueStr1 + " " + NCSetModel.R + Math.Abs(xl.R).ToString("0.0") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                            }
                        }
                        else
                        {
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                            var curValue = AppSettings.NegativeX == "-" && xl.X < 0 ? System.Math.Abs(xl.X).ToString("0.0") : AppSettings.NegativeX + xl.X.ToString("0.0");

                            var curValueStr = AppSettings.NegativeY == "-" && xl.Y < 0 ? System.Math.Abs(xl.Y).ToString("0.0") : AppSettings.NegativeY + xl.Y.ToString("0.0");

                            cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                            //严格根据构造过的路径进行切割最后两段路径
                            if (ptype == "板件下表面")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                // These depth lines have no G word, so they rely on the previous
                                // modal motion, the G1 feed.
                                cncfile.Add("Z-" + AppSettings.addDepth.ToString("0.0") + AppSettings.Sigle);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                cncfile.Add("Z-" + (thick + AppSettings.addDepth).ToString("0.0") + AppSettings.Sigle);
                            }

                            var curValue1 = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                            var curValueStr1 = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                            cncfile.Add(pline + " X" + curValue1 + " Y" + curValueStr1 + " " + NCSetModel.R + Math.Abs(xl.R).ToString("0.0") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                        }
                    }
                }
                else
                {
                    // A break point after the start lifts the tool and re-plunges at next, so the
                    // segment to it is not cut.
                    if (xl.IsBreakPoint)
                    {
                        if (isMinPanel)
                        {
                            if (indexCut == "1")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                var curValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                                var curValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                                cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                var newThick = 0.0;

                                //严格根据构造过的路径进行切割最后两段路径
                                if (ptype == "板件下表面")
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                    newThick = thick - oneCutDepth;
                                }
                                else
                                {
                                    cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                    cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                    newThick = -oneCutDepth;
                                }

                                cncfile.Add(NCSetModel.G1 + " Z" + newThick + AppSettings.Sigle);
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                                var curValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                                var curValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                                cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                                var newThick = 0.0;

                                //严格根据构造过的路径进行切割最后两段路径
                                if (ptype == "板件下表面")
                                {
                                    newThick = -AppSettings.addDepth;
                                }
                                else
                                {
                                    newThick = -(thick + AppSettings.addDepth);
                                }

                                cncfile.Add(NCSetModel.G1 + " Z" + newThick + AppSettings.Sigle);
                            }
                        }
                        else
                        {
                            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

                            var curValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                            var curValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                            cncfile.Add(NCSetModel.G0 + " X" + curValue + " Y" + curValueStr + AppSettings.Sigle);

                            var newThick = 0.0;

                            //严格根据构造过的路径进行切割最后两段路径
                            if (ptype == "板件下表面")
                            {
                                cncfile.Add(NCSetModel.G0 + " Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                newThick = -AppSettings.addDepth;
                            }
                            else
                            {
                                cncfile.Add(NCSetModel.G0 + " Z2.2" + AppSettings.Sigle);
                                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                                newThick = -(thick + AppSettings.addDepth);
                            }

                            cncfile.Add(NCSetModel.G1 + " Z" + newThick + AppSettings.Sigle);
                        }
                    }
                    else
                    {
                        //直线切割
                        if (xl.R == 0)
                        {
                            var curValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                            var curValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                            cncfile.Add(NCSetModel.G1 + " X" + curValue + " Y" + curValueStr + " F" + AppSettings.LinecutSpreed + AppSettings.Sigle);
                        }
                        //弧线切割
                        else
                        {
                            var pline = NCSetModel.G2;
                            //逆时针切割
                            if (cutDirection == "逆时针")
                                pline = xl.ArcCW == "1" ? NCSetModel.G3 : NCSetModel.G2;

                            //顺时针切割
                            if (cutDirection == "顺时针")
                                pline = xl.ArcCW == "1" ? NCSetModel.G2 : NCSetModel.G3;

                            var curValue = AppSettings.NegativeX == "-" && next.X < 0 ? System.Math.Abs(next.X).ToString("0.0") : AppSettings.NegativeX + next.X.ToString("0.0");

                            var curValueStr = AppSettings.NegativeY == "-" && next.Y < 0 ? System.Math.Abs(next.Y).ToString("0.0") : AppSettings.NegativeY + next.Y.ToString("0.0");

                            cncfile.Add(pline + " X" + curValue + " Y" + curValueStr + " " + NCSetModel.R + Math.Abs(xl.R).ToString("0.0") + " F" + AppSettings.CyclecutSpreed + AppSettings.Sigle);
                        }

                        //最后一段处理，直线推荐处理后三段路径
                        if (i == expandArray.Count - 1)
                        {
                            //最后点是直线
                            if (next.R == 0)
                            {
                                //前置点是直线
                                if (xl.R == 0)
                                {
                                    var curValue = AppSettings.NegativeX == "-" && firstPos.X < 0 ? System.Math.Abs(firstPos.X).ToString("0.0") : AppSettings.NegativeX + firstPos.X.ToString("0.0");

                                    var curValueStr = AppSettings.NegativeY == "-" && firstPos.Y < 0 ? System.Math.Abs(firstPos.Y).ToString("0.0") : AppSettings.NegativeY + firstPos.Y.ToString("0.0");

                                    cncfile.Add(NCSetModel.G1 + " X" + curValue + " Y" + curValueStr + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                                //前置点是弧线
                                else
                                {
                                    var curValue = AppSettings.NegativeX == "-" && firstPos.X < 0 ? System.Math.Abs(firstPos.X).ToString("0.0") : AppSettings.NegativeX + firstPos.X.ToString("0.0");

                                    var curValueStr = AppSettings.NegativeY == "-" && firstPos.Y < 0 ? System.Math.Abs(firstPos.Y).ToString("0.0") : AppSettings.NegativeY + firstPos.Y.ToString("0.0");

                                    cncfile.Add(NCSetModel.G1 + " X" + curValue + " Y" + curValueStr + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);
                                }
                            }
                        }
                    }
                }
            }

            // A small panel's first pass leaves the tool down, so the second pass can continue
            // without a retract in between.
            if ((!isMinPanel) || (isMinPanel && indexCut == "2"))
            {
                cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);
            }
        }

        /// <summary>
        /// 横向铣切出料一次性
        /// </summary>
        /// <param name="panels">板件</param>
        /// <param name="border">板材</param>
        /// <param name="cncfile">文件码</param>
        /// <param name="cutDiam">铣刀直径</param>
        /// <param name="aq">抬刀高度</param>
        /// <param name="thick">板厚</param>
        /// <param name="ptype">板正反面</param>
        public static void WriteCutHorizontalCNC(List<PanelPointModel> panels, Board border, List<string> cncfile, double cutDiam, double aq, double thick, string ptype, bool Surface)
        {
            for (int i = 0; i < panels.Count; i++)
            {
                var item = panels[i];

                double panel_length = 0.0, panel_width = 0.0;
                if (Surface)
                {
                    panel_length = Convert.ToDouble(item.Panel.Length);
                    panel_width = Convert.ToDouble(item.Panel.Width);
                }
                else
                {
                    panel_length = Convert.ToDouble(item.Panel.Width);
                    panel_width = Convert.ToDouble(item.Panel.Length);
                }

                Position st = new Position();
                Position ed = new Position();

                if (Surface)
                {
                    // Each panel gets one full-width cut half a diameter before its leading edge.
                    // The last panel also gets a cut half a diameter past its far edge, so n
                    // panels give n+1 cuts.
                    var newX = item.LeftTopX - cutDiam / 2;

                    st.X = newX;
                    st.Y = 0;

                    ed.X = newX;
                    ed.Y = panel_width;
                }
                else
                {
                    var newY = item.LeftTopY - cutDiam / 2;

                    st.X = 0;
                    st.Y = newY;

                    ed.X = panel_length;
                    ed.Y = newY;
                }

                OutPutCutLine(st, ed, cncfile, cutDiam, aq, thick, ptype);

                if (i == panels.Count - 1)
                {
                    if (Surface)
                    {
                        var newX = item.LeftTopX + panel_length + cutDiam / 2;

                        st.X = newX;
                        st.Y = 0;

                        ed.X = newX;
                        ed.Y = panel_width;
                    }
                    else
                    {
                        var newY = item.LeftTopY + panel_width + cutDiam / 2;

                        st.X = 0;
                        st.Y = newY;

                        ed.X = panel_length;
                        ed.Y = newY;
                    }

                    OutPutCutLine(st, ed, cncfile, cutDiam, aq, thick, ptype);
                }
            }
        }

        /// <summary>
        /// 输出单条直线铣切
        /// </summary>
        /// <param name="st">起点</param>
        /// <param name="ed">终点</param>
        /// <param name="cncfile">文件码</param>
        /// <param name="cutDiam">铣刀直径</param>
        /// <param name="aq">抬刀高度</param>
        /// <param name="thick">板厚</param>
        /// <param name="ptype">板正反面</param>
        private static void OutPutCutLine(Position st, Position ed, List<string> cncfile, double cutDiam, double aq, double thick, string ptype)
        {
            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);

            //下刀点
            var cutStX = AppSettings.NegativeX == "-" && st.X < 0 ? System.Math.Abs(st.X).ToString("0.0") : AppSettings.NegativeX + st.X.ToString("0.0");

            var cutStY = AppSettings.NegativeY == "-" && st.Y < 0 ? System.Math.Abs(st.Y).ToString("0.0") : AppSettings.NegativeY + st.Y.ToString("0.0");

            cncfile.Add(NCSetModel.G0 + " X" + cutStX + " Y" + cutStY + AppSettings.Sigle);

            //打到板件的上表面加深距离
            var curThick = 0.0;
            if (ptype == "板件下表面")
            {
                cncfile.Add(NCSetModel.G0 + "  Z" + (thick + 2.2).ToString("0.0") + AppSettings.Sigle);
                cncfile.Add(NCSetModel.G1 + " Z" + (thick).ToString("0.0") + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                curThick = -AppSettings.addDepth;
            }
            else
            {
                cncfile.Add(NCSetModel.G0 + "  Z2.2" + AppSettings.Sigle);
                cncfile.Add(NCSetModel.G1 + " Z0.0 F" + AppSettings.LscutSpreed + AppSettings.Sigle);

                curThick = -(thick + AppSettings.addDepth);
            }

            // The depth is written without formatting, so it can carry long decimals.
            cncfile.Add(NCSetModel.G1 + " Z" + curThick + " F" + AppSettings.LscutSpreed + AppSettings.Sigle);

            //开刀

            var cutEdX = AppSettings.NegativeX == "-" && ed.X < 0 ? System.Math.Abs(ed.X).ToString("0.0") : AppSettings.NegativeX + ed.X.ToString("0.0");
            var cutEdY = AppSettings.NegativeY == "-" && ed.Y < 0 ? System.Math.Abs(ed.Y).ToString("0.0") : AppSettings.NegativeY + ed.Y.ToString("0.0");
            cncfile.Add(NCSetModel.G1 + " X" + cutEdX + " Y" + cutEdY + AppSettings.Sigle);

            cncfile.Add(NCSetModel.G0 + " Z" + aq.ToString("0.0") + AppSettings.Sigle);
        }

        /// <summary>
        /// 处理带有连续性质的孤度集合
        /// </summary>
        /// <param name="dataArray">排序后的集合</param>
        /// <returns>返回除去重复点后的集合</returns>
        public static List<Position> DealwidthCollinearPoint(List<Position> dataArray)
        {
            //路径优化==相邻点重复处理算法

            List<Position> newCollincar = new List<Position>();

            dataArray.ForEach(a =>
            {
                // All flags are reset first, because the duplicate test reads
                // next.IsCollinearPoint.
                a.IsCollinearPoint = false;
            });

            for (int i = 0; i < dataArray.Count; i++)
            {
                List<Position> temp = new List<Position>();
                var pre = new Position();
                var cur = dataArray[i];
                var next = new Position();

                if (i == 0)
                {
                    pre = dataArray[dataArray.Count - 1];
                    next = dataArray[i + 1];
                }
                else if (i == dataArray.Count - 1)
                {
                    pre = dataArray[i - 1];
                    next = dataArray[0];
                }
                else
                {
                    pre = dataArray[i - 1];
                    next = dataArray[i + 1];
                }

                temp.Add(pre);
                temp.Add(cur);
                temp.Add(next);

                double temArea = DorriVel.Drawing.Arc.Get_Pline_Area(temp);
                //共线
                if (System.Math.Abs(temArea) < 0.01 && cur.R == 0 && pre.R == 0)
                {
                    cur.IsCollinearPoint = true;
                }
                else
                {
                    // A straight vertex within 0.1 mm of the next point is dropped as a duplicate,
                    // unless next was already flagged collinear.
                    if (cur.R == 0 && !next.IsCollinearPoint && (System.Math.Abs(cur.X - next.X) < 0.1) && (System.Math.Abs(cur.Y - next.Y) < 0.1))
                    {

                    }
                    else
                    {
                        newCollincar.Add(cur);
                    }
                }
            }

            return newCollincar;
        }

        /// <summary>
        /// 处理余宽叠加的情况
        /// </summary>
        /// <param name="dataArray">数据</param>
        /// <returns></returns>
        public static List<Position> DealWidthTwoOverlapping(List<Position> dataArray)
        {
            // This always returns an empty list, whatever the input.
            return new List<Position>();
        }

        /// <summary>
        /// 数据格式化
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public static Position FormatData(Position data)
        {
            // Unlike GetPositionFormat, this also rounds R, and it drops A and the flags, so they
            // come back as their default values.
            return new Position()
            {
                X = Convert.ToDouble(data.X.ToString("0.0")),
                Y = Convert.ToDouble(data.Y.ToString("0.0")),
                CX = Convert.ToDouble(data.CX.ToString("0.0")),
                CY = Convert.ToDouble(data.CY.ToString("0.0")),
                R = Convert.ToDouble(data.R.ToString("0.0")),
                ArcCW = data.ArcCW,
            };
        }
    }
}
