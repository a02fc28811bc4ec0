-- db\PRODUCT.cdb: the local parts library, logo and user tables (NewPartsBaseHelper, ChangeLogoServicers).
-- Built into a SQLite file by BRIRIVIK.csproj; JallaNex.AccessHelper opens it through stubs/AccessOleDb.
CREATE TABLE TablePartsMasterType (PMTypeID INTEGER PRIMARY KEY, PMTypeName TEXT, PMTypeMemo TEXT, BigClass INTEGER);
CREATE TABLE TablePartsSubType (PSTypeID INTEGER PRIMARY KEY, PMTypeID INTEGER, PSTypeName TEXT, PartsType INTEGER,
  PartsSubType INTEGER, PSTypeMemo TEXT, ParentID INTEGER DEFAULT 0, BigClass INTEGER);
CREATE TABLE TableSubType (TypeID INTEGER PRIMARY KEY, TypeName TEXT);
CREATE TABLE TableParts (PartsID INTEGER PRIMARY KEY, StyleID INTEGER, PSTypeID INTEGER, PartsNumber TEXT, PartsName TEXT,
  PartsBrand TEXT, PartsSpecs TEXT, PartsPrice REAL, PartsPricePer REAL, PartsColor TEXT, CUintID INTEGER, CompID INTEGER,
  SalesID INTEGER, LabourCost REAL, LabourID INTEGER, MatTypeID INTEGER, BigClass TEXT);
CREATE TABLE TableSales (SalesID INTEGER PRIMARY KEY, SalesName TEXT, SalesTel TEXT, SalesAdd TEXT, SalesPerson TEXT, SalesMemo TEXT);
CREATE TABLE TableMatType (MatTypeID INTEGER PRIMARY KEY AUTOINCREMENT, MatTypeName TEXT, FanSheXiShu REAL, PingHuaDu REAL,
  AoTuDu REAL, Memo TEXT, TouMingDu REAL);
CREATE TABLE TableStyle (StyleID INTEGER PRIMARY KEY, StyleName TEXT);
CREATE TABLE TableCalculateUnit (CUintID INTEGER PRIMARY KEY, CUintName TEXT);
CREATE TABLE TableGuiBoard (ID INTEGER PRIMARY KEY AUTOINCREMENT, ColorName TEXT, BaseName TEXT, ThickNess TEXT, Exclude INTEGER,
  BigClass TEXT);
CREATE TABLE TablePicLogo (Id INTEGER PRIMARY KEY, SoftwareName TEXT, WaittingLogo BLOB, WaittingWidth INTEGER,
  WaittingHeight INTEGER, SoftLogo BLOB, SoftLogo_White BLOB);
CREATE TABLE TableSuperUser (ID INTEGER PRIMARY KEY AUTOINCREMENT, SUserName TEXT, SUserPassWord TEXT);
CREATE TABLE TableUser (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, UserPassWord TEXT);
-- the logo settings are one row, updated as Id 1
INSERT INTO TablePicLogo (Id, SoftwareName) VALUES (1, '');
-- lookup rows the parts code needs: new ids are read as the largest id + 1, and the parts queries join the unit
-- (dz_PartsCUnit.片 = 1), the material type and the sub-type kinds (PartsSubType 0 加工件, 2 产品组件库);
-- style 1 is 其他, which the parts manager leaves out of its 款式 box
INSERT INTO TableSales (SalesID, SalesName) VALUES (1, '默认厂商');
INSERT INTO TableStyle (StyleID, StyleName) VALUES (1, '其他'), (2, '简约');
INSERT INTO TableMatType (MatTypeID, MatTypeName, FanSheXiShu, PingHuaDu, AoTuDu, Memo, TouMingDu) VALUES (1, '默认材质', 0, 0, 0, '', 0);
INSERT INTO TablePartsMasterType (PMTypeID, PMTypeName, PMTypeMemo, BigClass) VALUES (1, '新大类', '1', 0);
INSERT INTO TablePartsSubType (PSTypeID, PMTypeID, PSTypeName, PartsType, PartsSubType, PSTypeMemo, ParentID, BigClass)
  VALUES (1, 1, '新次类', 1, 0, '', -1, 0);
INSERT INTO TableCalculateUnit (CUintID, CUintName) VALUES (1, '片');
INSERT INTO TableSubType (TypeID, TypeName) VALUES (0, '加工件'), (2, '产品组件库');
-- one part, so that a new part's id (PartsID + 1 of the last) can be read; it has no pictures (the list shows its placeholder)
INSERT INTO TableParts (PartsID, StyleID, PSTypeID, PartsNumber, PartsName, PartsPrice, PartsPricePer, CUintID, CompID, SalesID, LabourCost, LabourID, MatTypeID, BigClass)
  VALUES (1, 1, 1, '1-1000-01', '新板件', 0, 0, 1, 0, 1, 0, 0, 1, '0');
