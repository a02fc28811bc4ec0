/*
 * Builds a CNC program file (.nc) for one board from two XML configs: the machine config gives the
 * X/Y travel limits and a selected machine value, and the cutting config gives the minimum-panel
 * rule, speed strings and the cutting tool. Each panel's outline is turned into points, offset by
 * half the tool diameter, and passed with the speeds and depths to WriteGLCNC, which appends its
 * output to one shared line list. The list is filled in a fixed order: prefix qz, the tool's front
 * command, the tool, its back command, the moves for every panel, the tool's end command, and
 * suffix hz. It is then written to disk in GB2312 encoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataModel.CutModel;
using System.Xml;
using DorriVel.Drawing;
using DorriVel.Model;
using Panel = DataModel.CutModel.Panel;
using Drill = DataModel.CutModel.Drill;
using System.IO;


namespace DorriVel.BLL
{
    public partial class DorriVel
    {
        /// <summary>
        /// 匯出GCODE檔
        /// </summary>
        /// <param name="border">板件</param>
        public static void CreateGLGCode(Board border, string qz, string hz, string qg, string CNCPath, double aq, string cutDirection, XmlDocument xmldoc, XmlDocument xmlDocMT)
        {
            // Returns without writing anything when either config is missing, so no file is
            // created.
            if (xmldoc == null || xmlDocMT == null)
                return;

            #region 機器範圍

            // Select on Config/Machine is later passed to Common.CutDirection. Length and Width of
            // its Var child become the X and Y limits used for the point conversion and for
            // WriteGLCNC.
            XmlNode nnn = xmlDocMT.SelectSingleNode("Config/Machine");
            string aaa = "";
            string rrr = "";
            string www = "";
            if (nnn != null)//還有才选中的机床
            {
                aaa = nnn.Attributes.GetNamedItem("Select").Value;
                XmlNode node112 = nnn.SelectSingleNode("Var");
                if (node112 != null)
                {
                    rrr = node112.Attributes.GetNamedItem("Length").Value;//X
                    www = node112.Attributes.GetNamedItem("Width").Value;//Y
                }
            }
            // If the machine node or its Var child is absent, both strings stay empty and the
            // method returns before any output.
            if (rrr == "" || www == "")
                return;

            double widthmax = Convert.ToDouble(rrr);
            double heightmax = Convert.ToDouble(www);//机床范围X Y 

            #endregion

            #region 最小板件参数

            XmlNode minPanelNode = xmldoc.SelectSingleNode("Config/MinPanel");
            XmlNode cutDepthNode = xmldoc.SelectSingleNode("Config/MinPanel/CutDepth");
            // Checked must equal the exact string "true". Any other value leaves ft and svt at 0
            // and leng and wid empty, so ishd stays false for every panel.
            string ischeck = minPanelNode.Attributes.GetNamedItem("Checked").Value;
            string leng = "";
            string wid = "";
            string np = "";
            double ft = 0;
            double svt = 0;

            if (ischeck == "true")
            {
                leng = minPanelNode.Attributes.GetNamedItem("Length").Value;
                wid = minPanelNode.Attributes.GetNamedItem("Width").Value;
                np = cutDepthNode.Attributes.GetNamedItem("Select").Value;
                #region 算法1

                ft = Common.MinPanelOneCutDepth(np, border.thickness);
                // svt is the depth left after the first pass, taken from the board thickness. For
                // example, a thickness of 18 with ft of 15 leaves svt at 3 for the second pass.
                svt = Convert.ToDouble(border.thickness) - ft;//兩刀切割的話,剩餘的深度

                #endregion
            }

            #endregion

            #region 开料速度(程序中各种不同需要替换的速度一定要换)

            // Speeds stay as strings and go to WriteGLCNC unchanged. A missing Var node makes the
            // attribute lookup throw.
            XmlNode nodes = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线起刀切割速度']");
            string zj = nodes.Attributes.GetNamedItem("Value").Value;
            XmlNode nodes1 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='圆弧切割速度']");
            string yh = nodes1.Attributes.GetNamedItem("Value").Value;
            XmlNode nodes2 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='直线切割速度']");
            string zx = nodes2.Attributes.GetNamedItem("Value").Value;

            #endregion

            #region 钻孔速度

            XmlNode nodes4 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='钻孔速度']");
            string zk = nodes4.Attributes.GetNamedItem("Value").Value;

            #endregion

            #region 开槽速度

            XmlNode nodes5 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽起刀速度']");
            string qd = nodes5.Attributes.GetNamedItem("Value").Value;
            XmlNode nodes6 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='开槽速度']");
            string kc = nodes6.Attributes.GetNamedItem("Value").Value;
            XmlNode nodes7 = xmldoc.SelectSingleNode("Config/SpeedSet/Var[@Name='收刀速度']");
            string sd = nodes7.Attributes.GetNamedItem("Value").Value;

            #endregion

            #region 抬刀高度

            XmlNode nodes9 = xmldoc.SelectSingleNode("Config/DownKnifeHeight");
            double HZ = Convert.ToDouble(nodes9.Attributes.GetNamedItem("Value").Value);

            #endregion

            #region form list

            List<string> zlist = new List<string>();
            // zlist holds every output line in order, and the prefix is always the first entry.
            zlist.Add(qz);//加入前缀中間的內容為每一個程式必須執行的內容

            #endregion

            #region 删除掉没有钻孔的和设置刀杆的孔位

            XmlNode node12 = xmldoc.SelectSingleNode("Config/UserSet/DeleteDrill");

            //技術部要求修改板件數據全部複製否則會影響到之後的調用板件
            List<Panel> lpanel = border.Panel.Select(a => a).ToList<Panel>();

            // Only panels with a non-null, non-empty Drill list add to this collection.
            List<Drill> totalDrill = new List<Drill>();//所有孔都放到這裡面

            foreach (Panel p in lpanel)
            {
                if (p.Drill == null || p.Drill.Count == 0)
                    continue;

                totalDrill.AddRange(p.Drill);//把該板件上的所有孔都放一起
            }

            #endregion

            #region 加入切割刀头

            string dy = "";
            string fm = "";
            string hm = "";
            double fd = 0;

            // The cutting tool is the first KnifeSet Var whose Type contains the cutting marker.
            // If none exists, bl is empty and the method returns with no file written.
            XmlNode cutKnifeNode = xmldoc.SelectSingleNode("Config/KnifeSet/Var[contains(@Type,'开料')]");
            string bl = cutKnifeNode != null ? cutKnifeNode.Attributes.GetNamedItem("Knife").Value : "";
            string mb = cutKnifeNode != null ? cutKnifeNode.Attributes.GetNamedItem("Diam").Value : "";
            dy = cutKnifeNode != null ? cutKnifeNode.Attributes.GetNamedItem("FrontCmd").Value : "";
            fm = cutKnifeNode != null ? cutKnifeNode.Attributes.GetNamedItem("BackCmd").Value : "";
            hm = cutKnifeNode != null ? cutKnifeNode.Attributes.GetNamedItem("EndCmd").Value : "";
            if (bl == "")
                return;

            if (bl != "")
            {
                // The tool setup lines are added before any panel moves, so the program selects
                // the tool before cutting.
                zlist.Add(dy);
                zlist.Add(bl);
                zlist.Add(fm);
                // fd, the tool diameter, sets the outline offset and is passed to every WriteGLCNC
                // call.
                fd = Convert.ToDouble(mb);
            }
            else
            {
                return;
            }

            #endregion

            #region 根据板件顺序和侧边顺序生成代码

            double tsSpeedFirst = 30;//初刀减速 单位

            // Panels are sorted by Y descending, then by X descending, and xpos is filled in that
            // order for the cutting loop below.
            List<Panel> orderList = border.Panel.OrderByDescending(a => Convert.ToSingle(a.Y)).ThenByDescending(a => Convert.ToSingle(a.X)).ToList();

            Dictionary<double, double> yarr = new Dictionary<double, double>();
            Dictionary<Panel, List<Position>> xpos = new Dictionary<Panel, List<Position>>();
            foreach (Panel p in orderList)
            {
                string[] data = p.Data.Split(';');
                List<Position> ps = Arc.getPointArray(data, widthmax, heightmax);//转换点集
                const int OFFSET_RATIO = 2;
                // The sign of the area gives the outline's winding. The offset is fd / 2 with a
                // matching sign; for example, fd 6 and a negative area gives -3.
                double s = Arc.Get_Pline_Area(ps);
                int isclockwise = 1;
                if (s < 0)
                    isclockwise = -1;
                List<Position> newps = Arc.offset_ptarray(ps, true, ((fd * isclockwise) / OFFSET_RATIO));
                double x = newps[0].X;
                double y = newps[0].Y;
                // yarr gets one key for each distinct X of a first offset point, always with value
                // 0. The same table is shared by every Common.CutDirection call.
                if (!yarr.ContainsKey(x))
                {
                    yarr.Add(x, 0);
                }
                // A panel object that appears twice in border.Panel would make this Add throw.
                xpos.Add(p, newps);
            }


            foreach (KeyValuePair<Panel, List<Position>> p in xpos)
            {
                List<Position> ps = Common.CutDirection(yarr, p.Value, cutDirection, aaa);
                bool ishd = false;//判断是否切最小板件
                if (ischeck == "true")
                    ishd = Common.JudgeMinPanel(leng, wid, p.Key.Length, p.Key.Width);
                // Panels with empty Data get no moves, although their outline was already computed
                // above.
                if (p.Key.Data == "")
                    continue;
                // A panel that counts as a minimum panel is cut in two calls, pass "1" and then
                // pass "2", both given ft and svt. All other panels get pass "1" only.
                if (ishd)
                {

                    WriteGLCNC(ps, zlist, p.Key, widthmax, heightmax, ishd, aq, tsSpeedFirst, ft, svt, zj, yh, zx, cutDirection, "1", fd);//以板件为单位-最小板件减速

                    WriteGLCNC(ps, zlist, p.Key, widthmax, heightmax, ishd, aq, tsSpeedFirst, ft, svt, zj, yh, zx, cutDirection, "2", fd);//下刀切割第二段

                }
                else
                {
                    WriteGLCNC(ps, zlist, p.Key, widthmax, heightmax, ishd, aq, tsSpeedFirst, ft, svt, zj, yh, zx, cutDirection, "1", fd);//以板件为单位-最小板件减速
                }
            }

            #endregion

            #region 添加转速停止代码等

            // The tool end command and then the suffix close the program after all panel moves.
            zlist.Add(hm);

            //轉速設置
            zlist.Add(hz);

            #endregion

            #region 生成代码

            // The file is named CNCPath\Name_ID.nc, and an existing file with that name is
            // overwritten.
            string fields = CNCPath + "\\" + border.Name + "_" + border.ID + ".nc";

            // 创建一个 StreamWriter 的实例来写入文件 中文编码 ANSI = GB2312
            StreamWriter sw = new StreamWriter(fields, false, Encoding.GetEncoding("GB2312"));

            // 逐行写入文件
            foreach (string line in zlist)
            {
                // Each list entry becomes one line, and empty strings such as a missing command
                // become blank lines.
                sw.WriteLine(line);
            }
            sw.Close();

            #endregion
        }
    }
}
