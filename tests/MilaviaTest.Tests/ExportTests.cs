using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using DataModel;
using DataModel.CutModel;
using DorriVel.BLL;
using Xunit;

namespace MilaviaTest.Tests
{
    [Collection("export folder")]
    public class ExportTests
    {
        readonly ExportFolder folder;

        public ExportTests(ExportFolder folder)
        {
            this.folder = folder;
        }

        [Fact]
        public void QuietExport_WritesOneProgramPerSheetAndNumbersTheBatch()
        {
            string outDir = Path.Combine(folder.Work, "out", "B001");
            Directory.CreateDirectory(outDir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"), Path.Combine(outDir, "AutoCut.xml"), true);

            folder.RunMain(outDir);

            string sheet1 = File.ReadAllText(Path.Combine(outDir, "1白颗粒板18.nc"));
            string sheet2 = File.ReadAllText(Path.Combine(outDir, "2白颗粒板18.nc"));
            Assert.Contains("G0 X60.0000 Y60.0000", sheet1);          // hole of A1
            Assert.Contains("G1 X646.0000 Y60.0000 F6000", sheet1);   // groove of A2
            Assert.Matches("G[23] X1935.0 Y310.0 R103.0", sheet1);    // rounded corner of A3 offset by the 6 mm tool
            Assert.EndsWith("M30", sheet2.TrimEnd());
            var batch = new XmlDocument();
            batch.Load(Path.Combine(outDir, "AutoCut.xml"));
            Assert.Equal("1", batch.DocumentElement.GetAttribute("IsDealWidth"));
            Assert.Equal("6", batch.DocumentElement.GetAttribute("PanelCount"));
            var a1 = (XmlElement)batch.SelectSingleNode("Config/Board/Panel[@Name='侧板']");
            Assert.Equal("A1", a1.GetAttribute("ID"));
            Assert.Equal("2", a1.GetAttribute("WorkCount"));
            Assert.Equal("打孔", a1.GetAttribute("C_Memo"));
            Assert.NotNull(batch.SelectSingleNode("Config/Board[@ID='1']/Panel[@Name='余料' and @CncCode='B0010010001']"));
        }

        [Fact]
        public void ExportWithLabels_DrawsOneLabelPerPanel()
        {
            folder.ResetBatch();
            AppSettings.IsLable = "1";
            try
            {
                folder.RunMain();
            }
            finally
            {
                AppSettings.IsLable = "0";
            }

            string labels = Path.Combine(folder.NcSave, "B001", "Lables");
            var names = Directory.GetFiles(labels).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { ".bmp", "D01A1.bmp", "D01A2.bmp", "D01A3.bmp", "D02B1.bmp", "D02B2.bmp" }, names);
            using (var label = new System.Drawing.Bitmap(Path.GetFullPath(Path.Combine(labels, "D01A3.bmp"))))
            {
                Assert.Equal(378, label.Width);
            }
        }

        // a column added in the data template dialog without a Path
        [Fact]
        public void ExportWithLabels_ColumnWithoutPath_StillDrawsTheLabels()
        {
            string config = Path.Combine(folder.Work, "Config", "ReportDataConfig.xml");
            string text = File.ReadAllText(config);
            string labels = Path.Combine(folder.NcSave, "B001", "Lables");
            if (Directory.Exists(labels))
                Directory.Delete(labels, true);
            File.WriteAllText(config, text.Replace("</DataTable>", "<DataColumn ID=\"20\" Name=\"Note\" DataType=\"文本\" /></DataTable>"));
            folder.ResetBatch();
            AppSettings.IsLable = "1";
            try
            {
                folder.RunMain();
            }
            finally
            {
                AppSettings.IsLable = "0";
                File.WriteAllText(config, text);
            }
            Assert.True(File.Exists(Path.Combine(labels, "D01A3.bmp")));
        }

        [Fact]
        public void ExportOfABatchWithoutCode_KeepsTheChosenFolder()
        {
            folder.ResetBatch();
            string batchFile = Path.Combine(folder.Work, "data", "AutoCut.xml");
            var batch = new XmlDocument();
            batch.Load(batchFile);
            batch.DocumentElement.SetAttribute("PiciCode", "");
            batch.Save(batchFile);
            string mine = Path.Combine(folder.NcSave, "mine.txt");
            File.WriteAllText(mine, "kept");

            folder.RunMain();

            Assert.Equal("kept", File.ReadAllText(mine));
        }

        [Fact]
        public void ExportZipAndUpload_ServerHoldsTheZip()
        {
            folder.ResetBatch();
            try
            {
                folder.RunMain("1");
            }
            finally
            {
                AppSettings.IsLable = "0";
            }

            string local = Path.Combine(folder.NcSave, "B001", "B001.zip");
            string stored = Path.Combine(folder.Server.Store.DataFolder, "CutPlan", "B001.zip");
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(stored));
            using (var zip = ZipFile.OpenRead(stored))
            {
                Assert.Contains("B001/1白颗粒板18.nc", zip.Entries.Select(e => e.FullName));
                Assert.Contains("B001/Lables/D02B1.bmp", zip.Entries.Select(e => e.FullName));
            }
        }

        [Fact]
        public void NoToolForThickness_WritesNoProgramAndReportsTheThickness()
        {
            string outDir = Path.Combine(folder.Work, "out", "B002");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(folder.Sample("NoTool"));
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));
            AppSettings.OptimizationResults = "";

            CNCTranslate.CutXmlTranslateGCode(data, outDir, 20, settings, machine);

            Assert.StartsWith("当前板件厚度为：25\n板材库配置缺少对应的板材和对应的刀具。", AppSettings.OptimizationResults);
            Assert.Empty(Directory.GetFiles(outDir, "*.nc"));
        }

        [Fact]
        public void CutOuts_RoundOnesStartOnTheirPathAndABlindHoleStopsAtItsDepth()
        {
            string outDir = Path.Combine(folder.Work, "out", "CutOuts");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            // in B1: a round cut-out (four corners rounded to half the side), a round pocket 5 deep, a 6 mm hole 5 deep
            data.Board[1].Panel[0].HoleData = "2,0,18;100,150,50;100,250,50;200,250,50;200,150,50!2,0,5;300,150,30;300,210,30;360,210,30;360,150,30!1,0,5;450,200,3";
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));

            CNCTranslate.CutXmlTranslateGCode(data, outDir, 20, settings, machine);

            string program = File.ReadAllText(Path.Combine(outDir, "2白颗粒板18.nc"));
            Assert.DoesNotContain("X0.0000 Y0.0000", program);
            Assert.Contains("G0 X150.0000 Y153.0000", program);   // cut-out, 3 mm inside its circle
            Assert.Contains("G0 X330.0000 Y153.0000", program);   // first ring of the pocket
            Assert.Matches(@"G0 X450\.0000 Y200\.0000\s+G0 Z 1\.0000\s+G1 Z-5\.0000 ", program);
        }

        [Fact]
        public void SmallRoundPanel_SecondPassFeedsDown()
        {
            string outDir = Path.Combine(folder.Work, "out", "SmallRound");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            // a 90 mm disc: small panels are cut in two passes, the second from 10.8 down through the board
            data.Board[1].Panel[1].Data = "716,55,45,761,55,1;761,100,45,761,55,1;806,55,45,761,55,1;761,10,45,761,55,1";
            data.Board[1].Panel[1].Length = data.Board[1].Panel[1].Width = "90";
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));

            CNCTranslate.CutXmlTranslateGCode(data, outDir, 20, settings, machine);

            string program = File.ReadAllText(Path.Combine(outDir, "2白颗粒板18.nc"));
            Assert.Contains("G1 Z-10.8", program);
            Assert.Contains("G1 Z-18.2 F3000", program);
            Assert.DoesNotContain("G0 Z-18.2", program);
        }

        [Fact]
        public void EdgeMilling_WithNoCurrentTool_LoadsTheCuttingTool()
        {
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));
            var cncfile = new System.Collections.Generic.List<string>();

            var tool = DorriVel.Common.EdgeMillingPanelCycle(data.Board[0], settings, machine, cncfile, null, 0.2, 20, "板件上表面", "0");

            Assert.Equal("T1", tool.CutName);
            Assert.Contains(cncfile, line => line != null && line.StartsWith("M06 T1"));
        }

        [Fact]
        public void RowDrills_ToolChangeEndsTheOldToolAndPairsEachHoleOnce()
        {
            string outDir = Path.Combine(folder.Work, "out", "RowDrills");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            // a second 8 mm hole on A1; on B1 three 5 mm holes in a row, 32 apart
            data.Board[0].Panel[0].Drill.Add(new Drill { Name = "孔", XA = "310", YA = "300", XE = "310", YE = "300", Diam = "8", Depth = "13", Face = "0", Length = "0" });
            foreach (string x in new[] { "100", "132", "164" })
                data.Board[1].Panel[0].Drill.Add(new Drill { Name = "孔", XA = x, YA = "200", XE = x, YE = "200", Diam = "5", Depth = "12", Face = "0", Length = "0" });
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            // two more 5 mm heads beside T2, 32 and 64 along X
            var knives = settings.SelectSingleNode("Config/KnifeSet");
            knives.InnerXml += "<Var ID=\"4\" Knife=\"T4\" Diam=\"5\" X=\"32\" Y=\"0\" Type=\"排钻\" Func=\"钻孔\" CallTool=\"M06\" />"
                + "<Var ID=\"5\" Knife=\"T5\" Diam=\"5\" X=\"64\" Y=\"0\" Type=\"排钻\" Func=\"钻孔\" CallTool=\"M06\" />";
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));
            string doubleRow = AppSettings.IsEnableDoubleRowDrill;
            AppSettings.IsEnableDoubleRowDrill = "1";
            try
            {
                CNCTranslate.CutXmlTranslateGCode(data, outDir, 20, settings, machine);
            }
            finally
            {
                AppSettings.IsEnableDoubleRowDrill = doubleRow;
            }

            // T2's end command before T3 is called, T3's after its last hole
            string sheet1 = File.ReadAllText(Path.Combine(outDir, "1白颗粒板18.nc"));
            Assert.Matches(@"M06 T2(\s+G[01] [^\n]*)+\s+M05\s+M03 S6000\s+M06 T3(\s+G[01] [^\n]*)+\s+M05\s+M03 S18000", sheet1);
            // 100 and 132 drilled as a pair by T2 and T4; 164 alone by T2, not paired again with 100
            string sheet2 = File.ReadAllText(Path.Combine(outDir, "2白颗粒板18.nc"));
            Assert.Contains("M06 T2T4", sheet2);
            Assert.DoesNotContain("T5", sheet2);
        }

        [Fact]
        public void EdgeMilling_ToolChange_EndsTheOldToolFirst()
        {
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));
            var cncfile = new System.Collections.Generic.List<string>();
            var groove = new DorriVel.Model.CutToolModel { CutName = "T4", CutDiam = "10", CutFunc = "开料,开槽", EndCmdList = new System.Collections.Generic.List<string> { "M09" } };

            DorriVel.Common.EdgeMillingPanelCycle(data.Board[0], settings, machine, cncfile, groove, 0.2, 20, "板件上表面", "0");

            Assert.Equal(new[] { "M09", "M03 S18000", "M06 T1" }, cncfile.Take(3));
        }

        [Fact]
        public void Output4_LabelFileNamesTheNextLabelFile()
        {
            string outDir = Path.Combine(folder.Work, "out", "Output4");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));
            string output = AppSettings.OutPut;
            AppSettings.OutPut = "4";
            try
            {
                CNCTranslate.CutXmlTranslateGCode(data, outDir, 20, settings, machine);
            }
            finally
            {
                AppSettings.OutPut = output;
            }

            Assert.Contains("{|T|P_2白颗粒板18.nc}", File.ReadAllText(Path.Combine(outDir, "P_1白颗粒板18.nc")));
        }

        [Fact]
        public void CuttingPaths_StartAtABreakPointOrNegativeX_StayOnThePart()
        {
            // an outline starting at a break point closes at its start, not at the origin
            var cncfile = new System.Collections.Generic.List<string>();
            var outline = new System.Collections.Generic.List<DorriVel.Model.Position>
            {
                new DorriVel.Model.Position { X = 100, Y = 100, IsBreakPoint = true },
                new DorriVel.Model.Position { X = 100, Y = 200 },
                new DorriVel.Model.Position { X = 300, Y = 200 },
                new DorriVel.Model.Position { X = 300, Y = 100 },
            };
            DorriVel.Common.WriteCNC(outline, cncfile, false, 20, 0, 18, "板件上表面");
            Assert.DoesNotContain(cncfile, line => line.Contains("X0.0 Y0.0"));
            Assert.StartsWith("G1 X100.0 Y100.0", cncfile[cncfile.Count - 2]);

            // edge milling on the negative X axis: one minus sign at most
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            var settings = new XmlDocument();
            settings.Load(Path.Combine(folder.Work, "Config", "CommonNCSetting.xml"));
            var machine = new XmlDocument();
            machine.Load(Path.Combine(folder.Work, "Config", "NCMachineType.xml"));
            cncfile.Clear();
            string negativeX = AppSettings.NegativeX, groveEdge = AppSettings.GroveEdge, zeroEdge = NCSetModel.FlipCutZeroEdge;
            AppSettings.NegativeX = "-";
            AppSettings.GroveEdge = "3";
            NCSetModel.FlipCutZeroEdge = "1";
            try
            {
                DorriVel.Common.EdgeMillingPanelCycle(data.Board[0], settings, machine, cncfile, null, 0.2, 20, "板件上表面", "0");
            }
            finally
            {
                AppSettings.NegativeX = negativeX;
                AppSettings.GroveEdge = groveEdge;
                NCSetModel.FlipCutZeroEdge = zeroEdge;
            }
            Assert.Contains("G1 X3.0 Y-3.0", cncfile);
            Assert.DoesNotContain(cncfile, line => line != null && line.Contains("--"));
        }

        [Theory]
        [InlineData("RYF", "白18颗粒板_1.cnc", false)]
        [InlineData("KKUB481", "白18颗粒板_18_1.U00", true)]
        [InlineData("JiDong", "白18颗粒板_18_1.nc", true)]
        [InlineData("GuangLiDa", "白18颗粒板_18_1.nc", true)]
        [InlineData("BaoLong", "白18颗粒板_1.nc", false)]
        [InlineData("GL", "白18颗粒板_1.nc", false)]
        public void BrandTranslator_WritesAProgramPerSheet(string brand, string firstSheet, bool grooveAsG1)
        {
            string outDir = Path.Combine(folder.Work, "brand", brand);
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            // two grooves along Y on A2, drawn low to high at X 1000 and high to low at X 1200
            data.Board[0].Panel[1].Drill.Add(new Drill { Name = "开槽", XA = "1000", YA = "60", XE = "1000", YE = "480", Diam = "6", Depth = "8", Face = "0", Length = "420" });
            data.Board[0].Panel[1].Drill.Add(new Drill { Name = "开槽", XA = "1200", YA = "480", XE = "1200", YE = "60", Diam = "6", Depth = "8", Face = "0", Length = "420" });
            var cutDrill = new XmlDocument();
            cutDrill.Load(Path.Combine(folder.Work, "samples", "Brand", "CutDrill.xml"));
            var millingKnife = new XmlDocument();
            millingKnife.Load(Path.Combine(folder.Work, "samples", "Brand", "MillingKnife.xml"));

            typeof(DorriVel.BLL.DorriVel).GetMethod("CutXmlTranslate" + brand + "GCode")
                .Invoke(null, new object[] { data, outDir, 20.0, cutDrill, millingKnife });

            Assert.Equal(2, Directory.GetFiles(outDir).Length);
            string program = File.ReadAllText(Path.Combine(outDir, firstSheet), Encoding.GetEncoding("GB2312"));
            Assert.Contains("M30", program);
            if (grooveAsG1)
            {
                // A2's groove: XA 646 to XE 1406 at Y 60, cut with the 6 mm groove tool, stays along X
                Assert.Contains("G0 X60.0000 Y649.0000", program);
                Assert.Contains("G1 X60.0000 Y1403.0000 F6000", program);
                // the Y grooves are cut within their ends 60 and 480, whichever way they were drawn
                Assert.Contains("G0 X63.0000 Y1000.0000", program);
                Assert.Contains("G1 X477.0000 Y1000.0000 F6000", program);
                Assert.Contains("G0 X63.0000 Y1200.0000", program);
                Assert.Contains("G1 X477.0000 Y1200.0000 F6000", program);
                // the groove tool T4 is called by its number, then the cutting tool T1 for the panels
                Assert.Matches(@"\nT4\s[\s\S]*\nT1\s", program);
                Assert.DoesNotMatch(@"\n6\r?\n", program);
            }
        }

        [Fact]
        public void JiDong_WideGrooveAlongX_StepsAcrossItsWidth()
        {
            string outDir = Path.Combine(folder.Work, "brand", "JiDongWide");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            // a 20 wide groove along X on A2, from X 1000 to 1200 at Y 300: four passes of the 6 mm tool
            data.Board[0].Panel[1].Drill.Add(new Drill { Name = "开槽", XA = "1000", YA = "300", XE = "1200", YE = "300", Diam = "20", Depth = "8", Face = "0", Length = "200" });
            var cutDrill = new XmlDocument();
            cutDrill.Load(Path.Combine(folder.Work, "samples", "Brand", "CutDrill.xml"));
            var millingKnife = new XmlDocument();
            millingKnife.Load(Path.Combine(folder.Work, "samples", "Brand", "MillingKnife.xml"));

            DorriVel.BLL.DorriVel.CutXmlTranslateJiDongGCode(data, outDir, 20.0, cutDrill, millingKnife);

            string program = File.ReadAllText(Path.Combine(outDir, "白18颗粒板_18_1.nc"), Encoding.GetEncoding("GB2312"));
            // passes at 293, 299, 305 and 307 across the width, each within Y 1003 to 1197
            Assert.Contains("G1 X293.0000 Y1197.0000 F6000", program);
            Assert.Contains("G1 X299.0000 Y1197.0000 F6000", program);
            Assert.Contains("G1 X305.0000 Y1003.0000 F6000", program);
            Assert.Contains("G1 X307.0000 Y1197.0000 F6000", program);
            Assert.DoesNotContain("Y1209.0000", program);
        }

        [Theory]
        [InlineData("KKUB481", "白18颗粒板_18_1.U00")]
        [InlineData("GuangLiDa", "白18颗粒板_18_1.nc")]
        public void WideGrooveAlongX_StepsAcrossItsWidth(string brand, string firstSheet)
        {
            string outDir = Path.Combine(folder.Work, "brand", brand + "Wide");
            Directory.CreateDirectory(outDir);
            var data = LocalCacheFactoy.FromFile<Config>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AutoCut.xml"));
            // the same 20 wide groove along X as for JiDong: passes at 293, 299, 305 and 307
            data.Board[0].Panel[1].Drill.Add(new Drill { Name = "开槽", XA = "1000", YA = "300", XE = "1200", YE = "300", Diam = "20", Depth = "8", Face = "0", Length = "200" });
            var cutDrill = new XmlDocument();
            cutDrill.Load(Path.Combine(folder.Work, "samples", "Brand", "CutDrill.xml"));
            var millingKnife = new XmlDocument();
            millingKnife.Load(Path.Combine(folder.Work, "samples", "Brand", "MillingKnife.xml"));

            typeof(DorriVel.BLL.DorriVel).GetMethod("CutXmlTranslate" + brand + "GCode")
                .Invoke(null, new object[] { data, outDir, 20.0, cutDrill, millingKnife });

            string program = File.ReadAllText(Path.Combine(outDir, firstSheet), Encoding.GetEncoding("GB2312"));
            Assert.Contains("G1 X293.0000 Y1197.0000 F6000", program);
            Assert.Contains("G1 X299.0000 Y1197.0000 F6000", program);
            Assert.Contains("G1 X305.0000 Y1003.0000 F6000", program);
            Assert.Contains("G1 X307.0000 Y1197.0000 F6000", program);
            Assert.DoesNotContain("Y1209.0000", program);
        }

        [Theory]
        [InlineData("顺时针", 1)]
        [InlineData("逆时针", -1)]
        public void CutDirection_FollowsTheRequestOnACounterclockwiseOutline(string direction, int areaSign)
        {
            var square = new System.Collections.Generic.List<DorriVel.Model.Position>
            {
                new DorriVel.Model.Position { X = 0, Y = 0 }, new DorriVel.Model.Position { X = 100, Y = 0 },
                new DorriVel.Model.Position { X = 100, Y = 100 }, new DorriVel.Model.Position { X = 0, Y = 100 },
            };
            var start = new System.Collections.Generic.Dictionary<double, double> { { 0, 0 } };

            // entry points lie on an edge, so the winding of each result is that of its cut
            foreach (var cut in new[] {
                DorriVel.Common.CutDirection(square, direction),
                DorriVel.Common.CutDirection(start, square, direction),
                DorriVel.Common.CutDirection(new System.Collections.Generic.Dictionary<string, double> { { "XMin", 0 } }, square, direction),
                DorriVel.Common.CutDirection2(start, square, direction),
                DorriVel.Common.NewCutDirection(start, square, direction),
                (System.Collections.Generic.List<DorriVel.Model.Position>)typeof(DorriVel.BLL.DorriVel)
                    .GetMethod("CutDirectionOLD", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .Invoke(null, new object[] { square, direction, "" }) })
            {
                Assert.Equal(areaSign, Math.Sign(DorriVel.Drawing.Arc.Get_Pline_Area(cut)));
            }
        }

        [Fact]
        public void CoincidentPoints_ACornerListedTwiceStaysOnce()
        {
            var corner = new DorriVel.Model.Position { X = 100, Y = 100 };
            var square = new System.Collections.Generic.List<DorriVel.Model.Position>
            {
                new DorriVel.Model.Position { X = 0, Y = 0 }, new DorriVel.Model.Position { X = 100, Y = 0 },
                corner, new DorriVel.Model.Position { X = 100, Y = 100 }, new DorriVel.Model.Position { X = 0, Y = 100 },
            };

            var points = DorriVel.Drawing.Arc.DealWidthCoincidencePoint(square);

            Assert.Equal(4, points.Count);
            Assert.Contains(corner, points);
        }
    }
}
