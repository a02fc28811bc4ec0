using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using BririVik;
using JallaNex.Helper;
using LorriVo.standard;
using WPF3D.DAL;
using Xunit;

namespace BRIRIVIK.Tests
{
    [Collection("local db")]
    public class LocalDatabaseTests
    {
        private const string Standard = "\\standard\\db\\standard.mdb";
        // quarovia's output: the parts manager's exePath, beside the same PRODUCT.cdb as this output's
        private static readonly string Quarovia = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..",
            "quarovia", "bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Name)) + "/";

        [Fact]
        public void StandardLibrary_TypeAndComposeAreSavedReadAndDeletedTogether()
        {
            using (new LocalDbFiles())
            {
                Assert.Equal(1, ZenroroStandardServices.IntsertTableType("衣柜", 0, "pic\\a.png"));
                TableType type = ZenroroStandardServices.SelectTableType(Standard).Single(t => t.TypeName == "衣柜");
                Assert.Equal(1, ZenroroStandardServices.SaveTableType(int.Parse(type.ID), "衣柜门", ""));
                Assert.Equal(1, ZenroroStandardServices.IntsertTableCompose(type.ID, "YG-01"));

                Assert.Equal("衣柜门", ZenroroStandardServices.SelectParentTableType().Single().TypeName);
                Assert.Equal("pic\\a.png", ZenroroStandardServices.SelectParentTableType().Single().PicPath);
                Assert.Equal("YG-01", ZenroroStandardServices.SelectTableCompose(type.ID, Standard, 1).Single().Number);

                Assert.Equal(2, ZenroroStandardServices.DelNodeAllData(type.ID));
                Assert.Empty(ZenroroStandardServices.SelectTableType(Standard));
                Assert.Empty(ZenroroStandardServices.SelectTableCompose(type.ID, Standard));
            }
        }

        [Fact]
        public void LocalLogin_OnlyTheRightPasswordFindsTheUser_AndChangingItMovesTheLogin()
        {
            using (new LocalDbFiles())
            {
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(Standard, "insert into TableUser(UserName,PassWord) values('admin','old')");
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro(Standard, "insert into TableUser(UserName,PassWord) values('guest','old')");
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TableUser(UserName,UserPassWord) values('o''neil','pw')");

                Assert.NotNull(ZenroroStandardServices.UserLogin("admin", "old"));
                Assert.Null(ZenroroStandardServices.UserLogin("admin", "new"));
                Assert.Equal(1, ZenroroStandardServices.ChangePassword("admin", "old", "new"));
                Assert.NotNull(ZenroroStandardServices.UserLogin("admin", "new"));
                Assert.Null(ZenroroStandardServices.UserLogin("admin", "old"));
                Assert.NotNull(ZenroroStandardServices.UserLogin("guest", "old"));

                Assert.Equal(1, ChangeLogoServicers.SelectTableUser("o'neil", "pw").Rows.Count);
                Assert.Equal(0, ChangeLogoServicers.SelectTableUser("o'neil", "' or ''='").Rows.Count);
                Assert.Equal(1, ChangeLogoServicers.SelectLogo().Rows.Count);
            }
        }

        [Fact]
        public void Cupboard_MissingColumnIsAddedOnce_AndTablesAreListed()
        {
            using (new LocalDbFiles())
            {
                NewPartsBaseHelper.UpTable_Field("cupboard.mdb", "TableDoorLink", "PartsColor");
                NewPartsBaseHelper.UpTable_Field("cupboard.mdb", "TableDoorLink", "PartsColor");

                Assert.True(NewPartsBaseHelper.GetCupboardData("cupboard.mdb", "TableDoorLink").Columns.Contains("PartsColor"));
                NewPartsBaseHelper.GetCupboardData();
            }
        }

        [Fact]
        public void PartsLibrary_NewTypeSupplierAndStyleTakeTheNextId_MaterialTypesRoundTrip()
        {
            // The shipped database holds the lookup rows (two styles, one of each other kind), so additions find an id to follow.
            using (new LocalDbFiles())
            {
                Assert.Equal("2", NewPartsBaseHelper.GetTablePartsForId());
                Assert.Equal("2", NewPartsBaseHelper.AddTablePartsMasterType("拉手", 1));
                Assert.Equal(1, NewPartsBaseHelper.UpdateTablePartsMasterType(2, "铝拉手"));
                Assert.Equal("铝拉手", NewPartsBaseHelper.Select_PRODUCTDB("TablePartsMasterType").Rows[1]["PMTypeName"]);
                Assert.Equal(1, NewPartsBaseHelper.DeleteTablePartsMasterType(2));
                Assert.Equal("2", NewPartsBaseHelper.AddTablePartsSubType(1, "铰链", 0, "", -1));

                Assert.Equal(1, NewPartsBaseHelper.InsertTableSales(new LorriVo.MotorFurnitureModel.TableSales { SalesName = "五金厂", SalesTel = "021" }));
                Assert.Equal(2, NewPartsBaseHelper.SelectTableSales().Single(x => x.SalesName == "五金厂").SalesID);
                Assert.Equal(1, NewPartsBaseHelper.InsertTableStyle(new LorriVo.MotorFurnitureModel.TableStyle { StyleName = "现代" }));
                Assert.Equal(3, NewPartsBaseHelper.SelectTableStyle().Single(x => x.StyleName == "现代").StyleID);

                Assert.Equal(1, NewPartsBaseHelper.InsertTableMatType(new LorriVo.MotorFurnitureModel.TableMatType
                {
                    MatTypeName = "木纹", FanSheXiShu = "0.2", PingHuaDu = "0.5", AoTuDu = "1", TouMingDu = "0", Memo = "哑光"
                }));
                var mat = NewPartsBaseHelper.SelectTableMatType().Single(x => x.MatTypeName == "木纹");
                Assert.Equal("哑光", mat.Memo);
                Assert.Equal("0.5", mat.PingHuaDu);
            }
        }

        [Fact]
        public void PartsLibrary_PartsAddedAsThePartsManagerDoesReadBackWithTheirStyleMaterialSupplierAndPicture()
        {
            // Mono has no PresentationCore: TableParts' ImageSource is given an empty type of that name so the part rows load.
            AppDomain.CurrentDomain.AssemblyResolve += EmptyImageSource;
            try
            {
                using (new LocalDbFiles())
                {
                    AddPartsAndReadBack();
                }
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= EmptyImageSource;
                foreach (string f in Directory.GetFiles(Quarovia + "product", "*-1000-01.jpg", SearchOption.AllDirectories)) File.Delete(f);
            }
        }

        private static Assembly presentationCore;

        internal static Assembly EmptyImageSource(object sender, ResolveEventArgs e)
        {
            if (!e.Name.StartsWith("PresentationCore,")) return null;
            if (presentationCore == null)
            {
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(e.Name), AssemblyBuilderAccess.Run);
                ab.DefineDynamicModule("PresentationCore").DefineType("System.Windows.Media.ImageSource", TypeAttributes.Public | TypeAttributes.Abstract).CreateType();
                presentationCore = ab;
            }
            return presentationCore;
        }

        private static void AddPartsAndReadBack()
        {
            // manger's list check needs product\xjpg, its 添加 all four
            Assert.All(new[] { "xjpg", "jpg", "maps", "models" }, f => Assert.True(Directory.Exists(Quarovia + @"product\" + f), f));
            // 材质录入's 添加, then manger's boxes: its 款式 box leaves style 1 (其他) out
            Assert.Equal(1, AccessHelper.ExecuteNonQuery("insert into TableMatType([AoTuDu],[FanSheXiShu],[MatTypeName],[Memo],[PingHuaDu],[TouMingDu]) values('0','0.2','木纹','','0.5','0')", "\\db\\PRODUCT.cdb", ConstHelper.OldPwd));
            int mat = NewPartsBaseHelper.SelectTableMatType().Single(x => x.MatTypeName == "木纹").MatTypeID;
            int style = NewPartsBaseHelper.SelectTableStyle().First(x => x.StyleID != 1).StyleID;
            int sales = NewPartsBaseHelper.SelectTableSales().First().SalesID;
            foreach (string name in new[] { "门板", "侧板" })
            {
                string newID = NewPartsBaseHelper.GetTablePartsForId();
                Assert.Equal(1, NewPartsBaseHelper.InsertTableParts(new LorriVo.MotorFurnitureModel.TableParts
                {
                    PartsID = int.Parse(newID), StyleID = style, PSTypeID = 1, PartsNumber = newID + "-1000-01", PartsName = name,
                    PartsBrand = "", PartsSpecs = "600*18", PartsColor = "浅色", CUintID = 1, SalesID = sales, MatTypeID = mat
                }));
                // 添加 with 子类型 图片: the chosen picture is copied under the new number into xjpg, jpg and maps
                string pic = Path.GetTempPath() + name + ".jpg";
                using (Bitmap b = new Bitmap(4, 4)) b.Save(pic, ImageFormat.Jpeg);
                foreach (string f in new[] { "xjpg", "jpg", "maps" }) File.Copy(pic, Quarovia + @"product\" + f + @"\" + newID + "-1000-01.jpg", true);
                File.Delete(pic);
            }

            var byMaster = NewPartsBaseHelper.SelectTablePartsByPMTypeID("1", "");
            var bySub = NewPartsBaseHelper.SelectTablePartsByPSTypeID("1");
            Assert.Equal(new[] { "侧板", "门板", "新板件" }, bySub.Select(p => p.PartsName));
            Assert.Equal(new[] { "新板件", "门板", "侧板" }, byMaster.OrderBy(p => p.PartsID).Select(p => p.PartsName));
            foreach (var part in bySub.Take(2).Concat(byMaster.Where(p => p.PartsID > 1)))
            {
                Assert.Equal(new object[] { "木纹", mat, "默认厂商", 2, "新次类" },
                    new object[] { part.MatTypeName, part.MatTypeID, part.SalesName, part.StyleID, part.PSTypeName });
            }
            Assert.Equal(new object[] { "默认材质", 1, 1 }, new object[] { bySub[2].MatTypeName, bySub[2].MatTypeID, bySub[2].StyleID });

            // Get_Image: xjpg, then jpg, then maps, else the list's placeholder; the shipped part has no picture
            string placeholder = Quarovia + "Image2\\选择文件.jpg";
            Assert.True(File.Exists(placeholder));
            Assert.Equal(new[] { Quarovia + @"\product\xjpg\3-1000-01.jpg", Quarovia + @"\product\xjpg\2-1000-01.jpg", placeholder },
                bySub.Select(p => new[] { "xjpg", "jpg", "maps" }.Select(f => Quarovia + @"\product\" + f + @"\" + p.PartsNumber + ".jpg")
                    .FirstOrDefault(File.Exists) ?? placeholder));
        }
    }
}
