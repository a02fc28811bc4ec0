-- standard\db\standard.mdb: the standard-part library types, styles, compositions and its users (ZenroroStandardServices).
-- Built into a SQLite file by BRIRIVIK.csproj; JallaNex.AccessHelper opens it through stubs/AccessOleDb.
CREATE TABLE TableType (ID INTEGER PRIMARY KEY AUTOINCREMENT, TypeName TEXT, ParentID INTEGER DEFAULT 0, OrderID INTEGER,
  PicPath TEXT, Number TEXT, Memo TEXT);
CREATE TABLE TableStyle (ID INTEGER PRIMARY KEY AUTOINCREMENT, StyleName TEXT, ParentID INTEGER DEFAULT 0, Number TEXT, Memo TEXT);
CREATE TABLE TableCompose (ID INTEGER PRIMARY KEY AUTOINCREMENT, StyleID INTEGER, TypeID INTEGER, Number TEXT, Name TEXT,
  Specs TEXT, Memo TEXT);
CREATE TABLE TableUser (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, PassWord TEXT);
