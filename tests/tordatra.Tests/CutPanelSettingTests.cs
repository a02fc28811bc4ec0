using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace tordatra.Tests
{
    public class CutPanelSettingTests
    {
        static string Attr(string file, string xpath, string attr)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? null : node.Attributes[attr]?.Value;
        }

        static CutPanelSetting Open(string dir)
        {
            Environment.CurrentDirectory = dir;
            var form = new CutPanelSetting();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static void Run(FormDriver driver, Action action)
        {
            action();
            for (int i = 0; i < 100 && !driver.Done; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(driver.Done, "a dialog was not shown");
        }

        // settings loaded into the controls, edited through the controls and the dialogs, saved to disk.
        [Fact]
        public void EditAndSaveCuttingSettings()
        {
            string dir = FormDriver.WorkFolder();
            string settings = Path.Combine(dir, "Config", "CommonNCSetting.xml");
            string machine = Path.Combine(dir, "Config", "NCMachineType.xml");
            using (var driver = new FormDriver())
            {
                CutPanelSetting form = Open(dir);
                Assert.Equal("20", FormDriver.Field<TextBox>(form, "txbSafetyHeight").Text);
                Assert.Equal(3, FormDriver.Field<DataGridView>(form, "dg1").Rows.Count);

                FormDriver.Field<TextBox>(form, "txbSafetyHeight").Text = "25";
                FormDriver.Field<CheckBox>(form, "cbRealRate").Checked = true;
                Run(driver.Fill("fmValueEdit", "txtValue", "M08"), () => FormDriver.Click(form, "tms_NewAdd"));
                Run(driver.Fill("fmDrillRule", "cbType", "槽", "txtDiam", "8"), () => FormDriver.Click(form, "tsm_NewAdd"));
                Run(driver.Fill("fmPanelThickEdit", "txtThick", "12", "txtCutDiam", "6", "txtSpaceBetween", "0",
                    "cbIsDoubleCut", "是", "ccbMinPanelCutDepth", "板厚5:5"), () => FormDriver.Click(form, "cms_addthick"));
                Run(driver.Fill("fmStandSize", "txtLenth", "1830", "txtWidth", "915"), () => FormDriver.Click(form, "tsm_dgv13_add"));

                DataGridView tools = FormDriver.Field<DataGridView>(form, "dg1");
                tools.CurrentCell = tools.Rows[0].Cells[0];
                driver.Then("fmCNCEditSetting", f => FormDriver.Click(f, "tsm_QZ_Add"))
                      .Fill("fmValueEdit", "txtValue", "M07")
                      .Then("fmCNCEditSetting", f => f.DialogResult = DialogResult.OK);
                Run(driver, () => FormDriver.Click(form, "tsm_ModifyCut"));

                DataGridView sizes = FormDriver.Field<DataGridView>(form, "dgv13");
                sizes.CurrentCell = sizes.Rows[1].Cells[0];
                driver.Then("fmStandSizeCmd", f => FormDriver.Click(f, "cms_zm_qz_add"))
                      .Fill("fmValueEdit", "txtValue", "M03 S1000")
                      .Then("fmStandSizeCmd", f => f.DialogResult = DialogResult.OK)
                      .Ok();
                Run(driver, () => FormDriver.Click(form, "修改加工命令ToolStripMenuItem"));

                Run(driver.Ok(), () => FormDriver.Click(form, "btnSave"));
                Assert.Equal(new[] { "保存成功！", "修改配置，请重新启动优化软件后生效！" }, driver.Messages);
            }

            Assert.Equal("25", Attr(settings, "Config/SafetyHeight", "Value"));
            Assert.Equal("M08", Attr(settings, "Config/NCSetting/QZ/Var[@ID='4']", "Value"));
            Assert.Equal("M07", Attr(settings, "Config/KnifeSet/Var[@ID='1']/QZ/Command[@ID='2']", "Value"));
            Assert.Equal("M03 S1000", Attr(settings, "Config/NCSetting/StandSize/Var[@Length='1830' and @Width='915']/ZM_QZ/Command", "Value"));
            Assert.Equal("8.0", Attr(machine, "Config/UserSet/DeleteDrill/Var[@Type='槽']", "Diam"));
            Assert.Equal("板厚5:5", Attr(machine, "Config/PanelThick/Var[@Value='12.0']", "CutDepth"));
            Assert.Contains("RealRate=1", File.ReadAllText(Path.Combine(dir, "data", "config.ini")));
        }

        // a saved tool opened in the tool dialog keeps its own direction, function and type
        [Fact]
        public void ToolDialogKeepsTheSavedToolSettings()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Config><KnifeSet><Var ID=\"1\" Direction=\"Y\" Func=\"开料\" Type=\"排钻\" /></KnifeSet></Config>");
            var tool = (XmlElement)doc.SelectSingleNode("Config/KnifeSet/Var");
            using (new fmCNCEditSetting(tool, doc, new XmlDocument())) { }
            Assert.Equal("Y 开料 排钻", tool.GetAttribute("Direction") + " " + tool.GetAttribute("Func") + " " + tool.GetAttribute("Type"));
        }

        // the zipped configuration goes to the server under the company name; without one it is refused.
        [Fact]
        public void UploadConfiguration()
        {
            string dir = FormDriver.WorkFolder();
            string store = Path.Combine(dir, "cloud");
            using (CloudServer.Server.Start(18797, store))
            using (var driver = new FormDriver())
            {
                CutPanelSetting form = Open(dir);
                Run(driver.Ok(), () => FormDriver.Click(form, "buttonEx1"));
                FormDriver.Field<TextBox>(form, "textCS").Text = "测试家具厂";
                Run(driver.Ok(), () => FormDriver.Click(form, "buttonEx1"));
                Assert.Equal(new[] { "请填写厂商!", "上传成功!" }, driver.Messages);
            }
            string zip = Path.Combine(store, "CutPlanConfig", "测试家具厂.zip");
            using (var archive = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
            {
                Assert.NotNull(archive.GetEntry("configg/Config/NCMachineType.xml"));
                Assert.NotNull(archive.GetEntry("configg/data/config.ini"));
            }
        }

        // a machine file without the milling node: the box is ticked first, then the diameter typed
        [Fact]
        public void MillingDiameterTypedAfterTheBoxIsTicked_IsSaved()
        {
            string dir = FormDriver.WorkFolder();
            string machine = Path.Combine(dir, "Config", "NCMachineType.xml");
            var doc = new XmlDocument();
            doc.Load(machine);
            XmlNode milling = doc.SelectSingleNode("Config/MillingCutter");
            milling.ParentNode.RemoveChild(milling);
            doc.Save(machine);
            using (var driver = new FormDriver())
            {
                driver.Ok();
                CutPanelSetting form = Open(dir);
                Assert.Equal(new[] { "请输入调用铣刀最小孔直径！" }, driver.Messages);
                FormDriver.Field<CheckBox>(form, "cbMillingCutter").Checked = true;
                FormDriver.Field<TextBox>(form, "txtMillingCutter").Text = "8";
                Run(driver.Ok(), () => FormDriver.Click(form, "btnSave"));
            }
            Assert.Equal("true", Attr(machine, "Config/MillingCutter", "Enable"));
            Assert.Equal("8", Attr(machine, "Config/MillingCutter", "Value"));
        }

        // the settings folder is gone when 保存 is pressed: the user is told and the form stays open
        [Fact]
        public void SaveThatFails_IsReportedAndKeepsTheForm()
        {
            string dir = FormDriver.WorkFolder();
            using (var driver = new FormDriver())
            {
                CutPanelSetting form = Open(dir);
                Directory.Delete(Path.Combine(dir, "Config"), true);
                Run(driver.Ok(), () => FormDriver.Click(form, "btnSave"));
                Assert.StartsWith("保存配置失败！", driver.Messages[0]);
                Assert.False(form.IsDisposed);
                form.Close();
            }
        }
    }
}
