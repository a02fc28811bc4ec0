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
        public void PartsLibrary_JoinedPartReadsItsMaterialTypeUnderTheTableName()
        {
            using (new LocalDbFiles())
            {
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TableMatType(MatTypeID,MatTypeName,Memo) values(7,'木纹','哑光')");
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TableSubType(TypeID,TypeName) values(2,'组件')");
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TableCalculateUnit values(1,'个')");
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TableSales(SalesID,SalesName) values(1,'本地')");
                string master = NewPartsBaseHelper.AddTablePartsMasterType("拉手", 1);
                Assert.Equal("1", master);
                ZenroroStandardServices.ExecuteNonQuery_Table_Zenroro("\\db\\PRODUCT.cdb", "insert into TablePartsSubType(PSTypeID,PMTypeID,PSTypeName,PartsSubType) values(5,1,'铝拉手',2)");
                Assert.Equal(1, NewPartsBaseHelper.InsertTableParts(new LorriVo.MotorFurnitureModel.TableParts
                {
                    PartsID = 10, StyleID = 1, PSTypeID = 5, PartsNumber = "LS-1", PartsName = "拉手A", PartsPrice = 12.5f,
                    CUintID = 1, SalesID = 1, MatTypeID = 7, BigClass = "1"
                }));

                var part = NewPartsBaseHelper.SelectTablePartsByPSTypeID("5").Single();
                Assert.Equal("拉手A", part.PartsName);
                Assert.Equal(7, part.MatTypeID);
                Assert.Equal("哑光", part.TableMatType_Memo);
                Assert.Equal("本地", part.SalesName);
                Assert.Equal(1, NewPartsBaseHelper.SelectTablePartsByPartsNumber_Count("LS-1"));
            }
        }
    }
}
