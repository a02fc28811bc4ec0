using System.Linq;
using BririVik;
using LorriVo.standard;
using WPF3D.DAL;
using Xunit;

namespace BRIRIVIK.Tests
{
    [Collection("local db")]
    public class LocalDatabaseTests
    {
        private const string Standard = "\\standard\\db\\standard.mdb";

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
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TableUser(UserName,UserPassWord) values('o''neil','pw')");

                Assert.NotNull(ZenroroStandardServices.UserLogin("admin", "old"));
                Assert.Null(ZenroroStandardServices.UserLogin("admin", "new"));
                Assert.Equal(1, ZenroroStandardServices.ChangePassword("old", "new"));
                Assert.NotNull(ZenroroStandardServices.UserLogin("admin", "new"));
                Assert.Null(ZenroroStandardServices.UserLogin("admin", "old"));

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
            // TableParts itself holds a WPF ImageSource, which Mono cannot load: the part queries are not run here.
            // The shipped database holds one row in each lookup table, so the first additions find an id to follow.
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
                Assert.Equal(2, NewPartsBaseHelper.SelectTableStyle().Single(x => x.StyleName == "现代").StyleID);

                Assert.Equal(1, NewPartsBaseHelper.InsertTableMatType(new LorriVo.MotorFurnitureModel.TableMatType
                {
                    MatTypeName = "木纹", FanSheXiShu = "0.2", PingHuaDu = "0.5", AoTuDu = "1", TouMingDu = "0", Memo = "哑光"
                }));
                var mat = NewPartsBaseHelper.SelectTableMatType().Single();
                Assert.Equal("哑光", mat.Memo);
                Assert.Equal("0.5", mat.PingHuaDu);
            }
        }
    }
}
