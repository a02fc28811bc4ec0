-- db\cupboard.mdb: door types, door sets and door links (NewPartsBaseHelper.GetCupboardData*, UpTable_Field).
-- Built into a SQLite file by BRIRIVIK.csproj; JallaNex.AccessHelper opens it through stubs/AccessOleDb.
CREATE TABLE TableDoorType (ID INTEGER PRIMARY KEY AUTOINCREMENT, DoorType TEXT);
CREATE TABLE TableDoorSets (ID INTEGER PRIMARY KEY AUTOINCREMENT, DoorTypeID INTEGER, PanelThick TEXT, GoodsID TEXT,
  Offset TEXT, DoorThick TEXT);
CREATE TABLE TableDoorLink (ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Number TEXT, ThickType TEXT, CoverType TEXT);
