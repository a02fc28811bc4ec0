/*
 * Static data-access helpers for a parts catalogue kept in Access files under \db, mostly
 * PRODUCT.cdb opened with ConstHelper.OldPwd. Each method builds SQL text, passes it with the file
 * path and password to AccessHelper, and maps the returned DataRows onto model objects such as
 * TableParts, TableSales or TableMatType. The tree builders read the master-type and sub-type
 * tables, turn both into one flat list of TablePartsType nodes linked by id and pid, and pass that
 * list to ViewModelPartsType. Some of them then drop entries that have no children. Insert methods
 * first read the highest id plus one and then insert with it, so those two calls must run in that
 * order. Text values go through positional OleDb parameters, while ids enter the SQL text as ints
 * or through ToIdLiteral.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccessOleDb;
using System.Globalization;
using System.Linq;
using JallaNex.Helper;
using LorriVo.MotorFurnitureModel;
using System.Windows.Forms;

namespace WPF3D.DAL
{
    /// <summary>
    /// Holds no instance state; every member is static and each call opens its own query through
    /// AccessHelper.
    /// </summary>
    public class NewPartsBaseHelper
    {
        /// <summary>
        /// Path handed to AccessHelper for every product-catalogue query; the cupboard methods
        /// further down build their own "\db\" paths from a caller-supplied file name instead.
        /// </summary>
        private const string ProductDB = "\\db\\PRODUCT.cdb";

        private static OleDbParameter[] ToParameters(params object[] values)
        {
            OleDbParameter[] parameters = new OleDbParameter[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                parameters[i] = new OleDbParameter("@p" + i, values[i] ?? "");
            }
            return parameters;
        }

        /// <summary>
        /// Maps null or "" to DBNull so that an empty optional text field is stored as a database
        /// null rather than an empty string. Any other string is returned as it is.
        /// </summary>
        private static object ToDbValue(string value)
        {
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// Parses the text as a long and prints it back in invariant form, so only a plain integer
        /// reaches the SQL text. For example, " +42 " becomes "42", because NumberStyles.Integer
        /// allows surrounding whitespace and a leading sign. Text that is not an integer throws
        /// FormatException, and a value outside the long range throws OverflowException, before any
        /// query runs.
        /// </summary>
        private static string ToIdLiteral(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns every sub-type row unfiltered. The tree builders read its PSTypeID, PSTypeName,
        /// ParentID, PMTypeID, PartsSubType and optional BigClass columns.
        /// </summary>
        public static DataTable SelectTablePartsSubType() {
            string sqlText = "Select * from TablePartsSubType";
            return AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
        }
	    public static string GetTablePartsSubTypeById(string Id)
        {
	        // Id goes through ToIdLiteral, so a non-numeric id throws here instead of producing
	        // bad SQL.
	        string sqlText = "Select PartsSubType from TablePartsSubType where PSTypeID=" + ToIdLiteral(Id);
            var PartsSubType = AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd);
	    	// A null scalar, meaning no matching row, yields ""; a DBNull value also prints as ""
	    	// through ToString.
	    	if (PartsSubType != null)
	    	{
	    		return PartsSubType.ToString();
	    	}
	    	return "";
        }
	    public static DataTable SelectTablePartsMasterType()
        {
	        // Ordered by PMTypeMemo, so the master-type nodes reach the tree builders in memo
	        // order.
	        string sqlText = "Select * from TablePartsMasterType order by PMTypeMemo";
            return AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
        }
	    public static  List<TableParts> SelectTablePartsByPSTypeID(string strPSTypeID)
	    {
	    	   // Joins each part with its sales, master-type, sub-type, unit, material and
	    	   // TableSubType rows, filtered to one PSTypeID and listed newest PartsID first. Both
	    	   // P.* and TableMatType.* bring a MatTypeID column, so the mapper below reads the
	    	   // qualified "TableMatType.MatTypeID" name.
	    	   string sqlText = @"SELECT P.*, S.SalesName, S.SalesTel, M.PMTypeName, B.PartsSubType, B.PSTypeName, B.PSTypeMemo, U.CUintName, TableMatType.*, TableSubType.TypeID
FROM TableSales AS S, TablePartsMasterType AS M, TablePartsSubType AS B, TableCalculateUnit AS U, (TableParts AS P INNER JOIN TableMatType ON P.MatTypeID = TableMatType.MatTypeID) INNER JOIN (TableSubType INNER JOIN TablePartsSubType ON TableSubType.TypeID = TablePartsSubType.PartsSubType) ON P.PSTypeID = TablePartsSubType.PSTypeID
WHERE (((P.PSTypeID)=" + ToIdLiteral(strPSTypeID) + ") AND ((B.PSTypeID)=[P].[PSTypeID]) AND ((M.PMTypeID)=[B].[PMTypeID]) AND ((U.CUintID)=[P].[CUintID]) AND ((S.SalesID)=[P].[SalesID])) order by P.PartsID desc";
                var dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
                List<TableParts> list = new List<TableParts>();


                // Any parsing error in the mapping is shown in a message box and then rethrown, so
                // the caller still receives the exception and gets no partial list.
                try
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        TableParts tableParts = new TableParts();
                        tableParts.PartsID = dr["PartsID"] == null ? 0 : int.Parse(dr["PartsID"].ToString());
                        tableParts.PartsNumber = dr["PartsNumber"] == null ? "" : dr["PartsNumber"].ToString();
                        tableParts.PartsName = dr["PartsName"] == null ? "" : dr["PartsName"].ToString();
                        tableParts.PartsSpecs = dr["PartsSpecs"] == null ? "" : dr["PartsSpecs"].ToString();
                        // DBNull prints as an empty string, so a missing price becomes 0. A
                        // non-numeric price makes float.Parse throw.
                        tableParts.PartsPrice = dr["PartsPrice"].ToString() == "" ? 0f : float.Parse(dr["PartsPrice"].ToString());
                        tableParts.SalesName = dr["SalesName"] == null ? "" : dr["SalesName"].ToString();



                        tableParts.SalesTel = dr["SalesTel"] == null ? "" : dr["SalesTel"].ToString();
                        tableParts.PMTypeName = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
                        tableParts.PSTypeName = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();
                        tableParts.SubType = dr["TypeID"] == null ? "0" : dr["TypeID"].ToString();
                        // CompID gets the same empty-to-zero handling as the price. The other int
                        // columns are parsed directly, so an empty value in those makes int.Parse
                        // throw a FormatException.
                        tableParts.CompID = dr["CompID"].ToString() == "" ? 0 : int.Parse(dr["CompID"].ToString());
                        tableParts.PartsColor = dr["PartsColor"] == null ? "" : dr["PartsColor"].ToString();
                        tableParts.PartsSubType = dr["PartsSubType"] == null ? "" : dr["PartsSubType"].ToString();
                        // Reads the material's own MatTypeID from the qualified column name rather
                        // than the copy coming from P.*.
                        tableParts.MatTypeID = dr["TableMatType.MatTypeID"] == null ? 0 : int.Parse(dr["TableMatType.MatTypeID"].ToString());
                        tableParts.SalesID = dr["SalesID"] == null ? 0 : int.Parse(dr["SalesID"].ToString());
                        tableParts.FanSheXiShu = dr["FanSheXiShu"] == null ? "" : dr["FanSheXiShu"].ToString();
                        tableParts.AoTuDu = dr["AoTuDu"] == null ? "" : dr["AoTuDu"].ToString();
                        tableParts.PingHuaDu = dr["PingHuaDu"] == null ? "" : dr["PingHuaDu"].ToString();
                        tableParts.TouMingDu = dr["TouMingDu"] == null ? "" : dr["TouMingDu"].ToString();
                        tableParts.MatTypeName = dr["MatTypeName"] == null ? "" : dr["MatTypeName"].ToString();
                        tableParts.StyleID = dr["StyleID"] == null ? 0 : int.Parse(dr["StyleID"].ToString());
                        tableParts.BigClass = dr["BigClass"] == null ? "" : dr["BigClass"].ToString();
                        // "Memo" here is the TableMatType column brought in by TableMatType.*,
                        // which is stored on the part as TableMatType_Memo.
                        tableParts.TableMatType_Memo = dr["Memo"] == null ? "" : dr["Memo"].ToString();
                        tableParts.CUintID = dr["CUintID"] == null ? 0 : int.Parse(dr["CUintID"].ToString());
                        tableParts.PSTypeID = dr["PSTypeID"] == null ? 0 : int.Parse(dr["PSTypeID"].ToString());

                        list.Add(tableParts);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    throw;
                }
                return list;



            }

        /// <summary>
        /// Uses the same join as SelectTablePartsByPSTypeID, but filters on the master type
        /// (M.PMTypeID) and sets no ordering. The optional sub-type filter is applied in memory
        /// afterwards, not in SQL.
        /// </summary>
        public static List<TableParts> SelectTablePartsByPMTypeID(string strPMTypeID,string subtype) {
            string sqlText = @"SELECT P.*, S.SalesName, S.SalesTel, M.PMTypeName, B.PartsSubType, B.PSTypeName, B.PSTypeMemo, U.CUintName, TableMatType.*, TableSubType.TypeID
FROM TableSales AS S, TablePartsMasterType AS M, TablePartsSubType AS B, TableCalculateUnit AS U, (TableParts AS P INNER JOIN TableMatType ON P.MatTypeID = TableMatType.MatTypeID) INNER JOIN (TableSubType INNER JOIN TablePartsSubType ON TableSubType.TypeID = TablePartsSubType.PartsSubType) ON P.PSTypeID = TablePartsSubType.PSTypeID
WHERE (((M.PMTypeID)=" + ToIdLiteral(strPMTypeID) + ") AND ((B.PSTypeID)=[P].[PSTypeID]) AND ((M.PMTypeID)=[B].[PMTypeID]) AND ((U.CUintID)=[P].[CUintID]) AND ((S.SalesID)=[P].[SalesID]))" ;
            DataTable dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
            List<TableParts> list = new List<TableParts>();

			foreach (DataRow dr in dt.Rows)
			{

				string PartsSubType = dr["PartsSubType"] == null ? "" : dr["PartsSubType"].ToString();

				// An empty subtype keeps every row. Otherwise only rows whose PartsSubType text
				// equals subtype exactly are kept; for example, subtype "2" keeps "2" but not
				// "12".
				if (subtype != ""&&(subtype!= PartsSubType))
				{
					continue;
				}

				TableParts tableParts = new TableParts();
				tableParts.PartsID = dr["PartsID"] == null ? 0 : int.Parse(dr["PartsID"].ToString());
				tableParts.PartsNumber = dr["PartsNumber"] == null ? "" : dr["PartsNumber"].ToString();
				tableParts.PartsName = dr["PartsName"] == null ? "" : dr["PartsName"].ToString();
				tableParts.PartsSpecs = dr["PartsSpecs"] == null ? "" : dr["PartsSpecs"].ToString();
				tableParts.PartsPrice = dr["PartsPrice"].ToString() == "" ? 0f : float.Parse(dr["PartsPrice"].ToString());
				tableParts.SalesID = dr["SalesID"] == null ? 0 : int.Parse(dr["SalesID"].ToString());
				tableParts.SalesName = dr["SalesName"] == null ? "" : dr["SalesName"].ToString();

				tableParts.SalesTel = dr["SalesTel"] == null ? "" : dr["SalesTel"].ToString();
				tableParts.PMTypeName = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
				tableParts.PSTypeName = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();
				tableParts.SubType = dr["TypeID"] == null ? "0" : dr["TypeID"].ToString();
				tableParts.CompID = dr["CompID"].ToString() == "" ? 0 : int.Parse(dr["CompID"].ToString());
				tableParts.PartsColor = dr["PartsColor"] == null ? "" : dr["PartsColor"].ToString();
				tableParts.PartsSubType = dr["PartsSubType"] == null ? "" : dr["PartsSubType"].ToString();
				tableParts.MatTypeID = dr["TableMatType.MatTypeID"] == null ? 0 : int.Parse(dr["TableMatType.MatTypeID"].ToString());
				tableParts.StyleID = dr["StyleID"] == null ? 0 : int.Parse(dr["StyleID"].ToString());
				tableParts.FanSheXiShu = dr["FanSheXiShu"] == null ? "" : dr["FanSheXiShu"].ToString();
				tableParts.AoTuDu = dr["AoTuDu"] == null ? "" : dr["AoTuDu"].ToString();
				tableParts.PingHuaDu = dr["PingHuaDu"] == null ? "" : dr["PingHuaDu"].ToString();
				tableParts.TouMingDu = dr["TouMingDu"] == null ? "" : dr["TouMingDu"].ToString();
				tableParts.MatTypeName = dr["MatTypeName"] == null ? "" : dr["MatTypeName"].ToString();
				tableParts.BigClass = dr["BigClass"] == null ? "" : dr["BigClass"].ToString();

				list.Add(tableParts);
			}

			return list;
        }

        /// <summary>
        /// Looks up parts by exact PartsName. ColorSets is a '|'-separated list of names, and each
        /// name becomes one OR term in the WHERE clause.
        /// </summary>
        public static List<TableParts> SelectTablePartsByColorSets(string ColorSets) {
            string[] setDt_type = ColorSets.Split('|');
            string sql_s = "";
            // For "Oak|Walnut" the loop builds " P.PartsName = 'Oak' or P.PartsName = 'Walnut'
            // or". Single quotes inside a name are doubled so that they stay inside the SQL string
            // literal.
            for (int i = 0; i < setDt_type.Count(); i++)
            {
                sql_s += " P.PartsName = '" + setDt_type[i].Replace("'", "''") + "' or";
            }
            // Removes the trailing " or" (three characters). Split always returns at least one
            // element, so the string is never shorter than three characters. An empty ColorSets
            // gives the single term P.PartsName = ''. A null ColorSets throws at the Split call
            // above.
            sql_s = sql_s.Substring(0, sql_s.Count() - 3);
            // The user-selected names are ANDed with the same join conditions used by the two
            // lookups above.
            string sqlText = @"SELECT P.*, S.SalesName, S.SalesTel, M.PMTypeName, B.PartsSubType, B.PSTypeName, B.PSTypeMemo, U.CUintName, TableMatType.*, TableSubType.TypeID
            FROM TableSales AS S, TablePartsMasterType AS M, TablePartsSubType AS B, TableCalculateUnit AS U, (TableParts AS P INNER JOIN TableMatType ON P.MatTypeID = TableMatType.MatTypeID) 
            INNER JOIN (TableSubType INNER JOIN TablePartsSubType ON TableSubType.TypeID = TablePartsSubType.PartsSubType)  
            ON P.PSTypeID = TablePartsSubType.PSTypeID WHERE ( ((B.PSTypeID)=[P].[PSTypeID]) AND ((M.PMTypeID)=[B].[PMTypeID]) AND ((U.CUintID)=[P].[CUintID]) 
            AND ((S.SalesID)=[P].[SalesID])) AND (" + sql_s + ")";
            DataTable dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
            List<TableParts> list = new List<TableParts>();

			foreach (DataRow dr in dt.Rows)
			{
                TableParts tableParts = new TableParts();
				tableParts.PartsID = dr["PartsID"] == null ? 0 : int.Parse(dr["PartsID"].ToString());
				tableParts.PartsNumber = dr["PartsNumber"] == null ? "" : dr["PartsNumber"].ToString();
				tableParts.PartsName = dr["PartsName"] == null ? "" : dr["PartsName"].ToString();
				tableParts.PartsSpecs = dr["PartsSpecs"] == null ? "" : dr["PartsSpecs"].ToString();
				tableParts.PartsPrice = dr["PartsPrice"].ToString() == "" ? 0f : float.Parse(dr["PartsPrice"].ToString());
				tableParts.SalesID = dr["SalesID"] == null ? 0 : int.Parse(dr["SalesID"].ToString());
				tableParts.SalesName = dr["SalesName"] == null ? "" : dr["SalesName"].ToString();

				tableParts.SalesTel = dr["SalesTel"] == null ? "" : dr["SalesTel"].ToString();
				tableParts.PMTypeName = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
				tableParts.PSTypeName = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();
				tableParts.SubType = dr["TypeID"] == null ? "0" : dr["TypeID"].ToString();
				tableParts.CompID = dr["CompID"].ToString() == "" ? 0 : int.Parse(dr["CompID"].ToString());
				tableParts.PartsColor = dr["PartsColor"] == null ? "" : dr["PartsColor"].ToString();
				tableParts.PartsSubType = dr["PartsSubType"] == null ? "" : dr["PartsSubType"].ToString();
				tableParts.MatTypeID = dr["TableMatType.MatTypeID"] == null ? 0 : int.Parse(dr["TableMatType.MatTypeID"].ToString());
				tableParts.StyleID = dr["StyleID"] == null ? 0 : int.Parse(dr["StyleID"].ToString());
				tableParts.FanSheXiShu = dr["FanSheXiShu"] == null ? "" : dr["FanSheXiShu"].ToString();
				tableParts.AoTuDu = dr["AoTuDu"] == null ? "" : dr["AoTuDu"].ToString();
				tableParts.PingHuaDu = dr["PingHuaDu"] == null ? "" : dr["PingHuaDu"].ToString();
				tableParts.TouMingDu = dr["TouMingDu"] == null ? "" : dr["TouMingDu"].ToString();
				tableParts.MatTypeName = dr["MatTypeName"] == null ? "" : dr["MatTypeName"].ToString();
				tableParts.BigClass = dr["BigClass"] == null ? "" : dr["BigClass"].ToString();

				list.Add(tableParts);
			}

			return list;
        }

        /// <summary>
        /// Builds the master/sub-type tree for one BigClass. BigClass "0" has special handling in
        /// both loops. PartsSubType restricts the sub-type rows, and isVis false drops entries that
        /// end up with no children.
        /// </summary>
        public static List<TablePartsType> GetTablePartsTypeTreeZest(string BigClass, string PartsSubType, bool isVis) {

            DataTable tbPMT = SelectTablePartsMasterType();
            DataTable tbPST = SelectTablePartsSubType();

            List<TablePartsType> tableSubTypes = new List<TablePartsType>();

            List<string> pmtypeid = new List<string>();

            // First pass: each master type becomes a root candidate with pid "0" and its raw
            // PMTypeID as id.
            foreach (DataRow dr in tbPMT.Rows)
            {
                TablePartsType tablePartsType = new TablePartsType();
                tablePartsType.pid = "0";
                tablePartsType.id = dr["PMTypeID"] == null ? "0" : dr["PMTypeID"].ToString();
                tablePartsType.tname = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
                string bigclass_s = "0";
                // BigClass is optional in the master table; when the column is absent, every
                // master counts as class 0.
                if (tbPMT.Columns.Contains("BigClass"))
                {
                    bigclass_s = dr["BigClass"] == null ? "0" : dr["BigClass"].ToString();
                }
                tablePartsType.bigClass = int.Parse(bigclass_s == "" ? "0" : bigclass_s);
                // A non-"0" BigClass keeps only masters whose class prints the same. For example,
                // "3" keeps class 3. Masters skipped here are not added to pmtypeid either, so the
                // check in the second loop does not hide their top-level sub-types.
                if (BigClass != "0" && tablePartsType.bigClass.ToString() != BigClass) continue;

                // With BigClass "0", masters of class 9 and above are left out.
                if (BigClass == "0" && tablePartsType.bigClass >= 9) continue;

                string PMTypeMemo = dr["PMTypeMemo"] == null ? "" : dr["PMTypeMemo"].ToString();
                tablePartsType.tagMemo = "m" + tablePartsType.id;
                // Only masters with a non-empty PMTypeMemo become nodes. The ids of the others go
                // into pmtypeid, and the second loop uses that list to skip those masters'
                // top-level sub-types.
                if (PMTypeMemo != "")
                {
                    tableSubTypes.Add(tablePartsType);
					continue;
                }
                pmtypeid.Add(tablePartsType.id);

            }

            // Second pass: each sub-type row becomes a node. Its id is the raw PSTypeID, the same
            // number space as the master ids in this method.
            foreach (DataRow dr in tbPST.Rows)
            {
                TablePartsType tablePartsType = new TablePartsType();

                string ParentID = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();
                tablePartsType.id = dr["PSTypeID"] == null ? "0" : dr["PSTypeID"].ToString();
                tablePartsType.tname = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();
                // This assignment runs on every row, so with BigClass "0" the caller's
                // PartsSubType argument is always replaced by "2" before the filter below.
                if (BigClass == "0") PartsSubType = "2";  //BigClass = 0 为柜帮专用  PartsSubType=2  产品组件库
                string partsubtype_s = dr["PartsSubType"] == null ? "" : dr["PartsSubType"].ToString();

                if (PartsSubType != "" && partsubtype_s != PartsSubType) continue;

                // ParentID -1 marks a top-level sub-type, which hangs under its master type
                // through PMTypeID. Any other ParentID value points to another sub-type row.
                if (ParentID == "-1")
                {
                    tablePartsType.pid = dr["PMTypeID"] == null ? "0" : dr["PMTypeID"].ToString();
                    if(pmtypeid.Contains(tablePartsType.pid)) continue;
                }
                else tablePartsType.pid = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();

                // The tag carries the owning master's PMTypeID with a "ps" prefix, while master
                // nodes carry "m" plus their id.
                tablePartsType.tagMemo = dr["PMTypeID"] == null ? "0" : "ps" + dr["PMTypeID"].ToString();
                tableSubTypes.Add(tablePartsType);
            }


            // The flat list, in insertion order, is handed to ViewModelPartsType, and the result
            // is read back from its TreeNodes.
            ViewModelPartsType partsTypeViewModel = new ViewModelPartsType(tableSubTypes);

            List<TablePartsType> list = partsTypeViewModel.TreeNodes;
            // When isVis is false, entries of the returned list whose ChildList is empty are
            // marked IsVis false.
            if (!isVis)
            {
                foreach (TablePartsType item in list)
                {
                    if (item.ChildList.Count == 0) item.IsVis = false;
                }
                // The items to drop are copied into a separate list with ToList first, so the
                // returned list is not changed while it is being enumerated.
                foreach (TablePartsType item in (from m in partsTypeViewModel.TreeNodes
                                                 where !m.IsVis
                                                 select m).ToList())
                {
                    list.Remove(item);
                }

            }

            return list;
        }

        /// <summary>
        /// Same two-pass construction as GetTablePartsTypeTreeZest, but with no BigClass,
        /// PartsSubType or visibility filtering. Every master with a memo is a root, and every
        /// sub-type is kept unless it is a top-level child of a master without a memo.
        /// </summary>
        public static List<TablePartsType> GetTablePartsTypeTree_Zenroro()
        {
            DataTable tbPMT = SelectTablePartsMasterType();
            DataTable tbPST = SelectTablePartsSubType();

            List<TablePartsType> tableSubTypes = new List<TablePartsType>();
            List<string> pmtypeid = new List<string>();

            foreach (DataRow dr in tbPMT.Rows)
            {
                TablePartsType tablePartsType = new TablePartsType();
                tablePartsType.pid = "0";
                tablePartsType.id = dr["PMTypeID"] == null ? "0" : dr["PMTypeID"].ToString();
                tablePartsType.tname = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
                string bigclass_s = "0";
                if (tbPMT.Columns.Contains("BigClass"))
                {
                    bigclass_s = dr["BigClass"] == null ? "0" : dr["BigClass"].ToString();
                }
                // bigClass is parsed and stored on the node, but no filter in this method uses it.
                // An empty value counts as 0, and a non-numeric value makes int.Parse throw.
                tablePartsType.bigClass = int.Parse(bigclass_s == "" ? "0" : bigclass_s);

                string PMTypeMemo = dr["PMTypeMemo"] == null ? "" : dr["PMTypeMemo"].ToString();
                tablePartsType.tagMemo = "m" + tablePartsType.id;
                if (PMTypeMemo != "")
                {
                    tableSubTypes.Add(tablePartsType);
                }
                else
                {
                    pmtypeid.Add(tablePartsType.id);
                }

            }

            foreach (DataRow dr in tbPST.Rows)
            {
                TablePartsType tablePartsType = new TablePartsType();

                string ParentID = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();
                tablePartsType.id = dr["PSTypeID"] == null ? "0" : dr["PSTypeID"].ToString();
                tablePartsType.tname = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();

                if (ParentID == "-1")
                {
                    tablePartsType.pid = dr["PMTypeID"] == null ? "0" : dr["PMTypeID"].ToString();
                    if (pmtypeid.Contains(tablePartsType.pid)) continue;
                }
                else tablePartsType.pid = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();

                tablePartsType.tagMemo = dr["PMTypeID"] == null ? "0" : "ps" + dr["PMTypeID"].ToString();
                tableSubTypes.Add(tablePartsType);
            }
                   
            ViewModelPartsType partsTypeViewModel = new ViewModelPartsType(tableSubTypes);           
            return partsTypeViewModel.TreeNodes;
        }

        /// <summary>
        /// 获取颜色区
        /// </summary>
        /// <param name="isVis">是否过滤没有内容的组</param>
        public static List<TablePartsType> GetTablePartsTypeTree(string BigClass,string SubClass, string ColorSets, string PartsSubType, bool isVis, bool IsPmType)
        {
            // Delegates unchanged to OverWrite_GetTablePartsTypeTree, which holds all the
            // filtering logic.
            return OverWrite_GetTablePartsTypeTree(BigClass, SubClass, ColorSets, PartsSubType, isVis, IsPmType);
        }

        /// <summary>
        /// 按颜色明智
        /// </summary>
        public static List<TablePartsType> OverWrite_GetTablePartsTypeTree(string BigClass,string SubClass, string ColorSets, string PartsSubType, bool isVis, bool IsPmType)
        {
            // Builds the tree used for colour and material selection. Sub-type ids get an "s"
            // prefix here, so they can never clash with the raw master ids. ColorSets, SubClass
            // and BigClass together decide which sub-types appear. ColorSets and SubClass are both
            // dereferenced, so neither may be null.
            DataTable tbPMT = SelectTablePartsMasterType();
            DataTable tbPST = SelectTablePartsSubType();

            List<TablePartsType> tableSubTypes = new List<TablePartsType>();

            List<string> pmtypeid = new List<string>();

            foreach (DataRow dr in tbPMT.Rows)
            {
                TablePartsType tablePartsType = new TablePartsType();
                tablePartsType.pid = "0";
                tablePartsType.id = dr["PMTypeID"] == null ? "0" : dr["PMTypeID"].ToString();
                tablePartsType.tname = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
                string bigclass_s = "0";
                if (tbPMT.Columns.Contains("BigClass"))
                {
                    bigclass_s = dr["BigClass"] == null ? "0" : dr["BigClass"].ToString();
                }
                tablePartsType.bigClass = int.Parse(bigclass_s == "" ? "0" : bigclass_s);
 

                string PMTypeMemo = dr["PMTypeMemo"] == null ? "" : dr["PMTypeMemo"].ToString();
                tablePartsType.tagMemo = "m" + tablePartsType.id;
                // Masters with a memo normally become roots. With IsPmType, only those whose name
                // contains 材料 or 材质 are kept. The rest go into pmtypeid, which hides their
                // top-level sub-types just like masters without a memo.
                if (PMTypeMemo != "")
                {
                    if (IsPmType)
                    {
                        if (tablePartsType.tname.Contains("材料") || tablePartsType.tname.Contains("材质"))
                        {
                            tableSubTypes.Add(tablePartsType);
                        }
						else
						{ 
							pmtypeid.Add(tablePartsType.id);
						}
                    }
                    else
                    {
                        tableSubTypes.Add(tablePartsType);
                    }
                    
                }
                else
                {
                    pmtypeid.Add(tablePartsType.id);
                }

            }

            foreach (DataRow dr in tbPST.Rows)
            {
                TablePartsType tablePartsType = new TablePartsType();

                string ParentID = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();
                // Example: PSTypeID 12 becomes id "s12". Non-top-level children get pid "s" plus
                // ParentID below, so a row with ParentID 12 links to "s12". Top-level rows keep
                // the raw PMTypeID as pid, which matches the unprefixed master ids.
                tablePartsType.id = dr["PSTypeID"] == null ? "0" : "s" + dr["PSTypeID"].ToString();
                tablePartsType.tname = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();


                string bigclass_s = "";
                if (tbPST.Columns.Contains("BigClass"))
                {

                    bigclass_s = dr["BigClass"] == null ? "" : dr["BigClass"].ToString();
                }

                // A ColorSets value that starts with "|" bypasses the class check. Otherwise,
                // BigClass "0" admits sub-types with an empty BigClass, and any BigClass admits
                // sub-types whose BigClass text contains it as a substring. For example, "1"
                // matches "1", "12" and "21". If the column is absent, bigclass_s stays "", which
                // passes only when BigClass is "0" or "".
                if (ColorSets.IndexOf("|") == 0|| (BigClass == "0" && bigclass_s == "") || bigclass_s.Contains(BigClass))  //ColorSets.IndexOf("|")==0 加完颜色
                {
                    string partsubtype_s = dr["PartsSubType"] == null ? "" : dr["PartsSubType"].ToString();

                    if (PartsSubType != "" && partsubtype_s != PartsSubType) continue;

                    if (ParentID == "-1")
                    {
                        tablePartsType.pid = dr["PMTypeID"] == null ? "0" : dr["PMTypeID"].ToString();
                        if (pmtypeid.Contains(tablePartsType.pid)) continue;
                    }
                    else tablePartsType.pid = dr["ParentID"] == null ? "" : "s" + dr["ParentID"].ToString();

                    tablePartsType.tagMemo = "p" + tablePartsType.id;
                    // Colour-set mode: "|Red|Blue" splits into "", "Red" and "Blue". The leading
                    // empty piece is removed, and the sub-type is kept if its name contains "Red"
                    // or "Blue". An empty piece, for example from "|" alone or a trailing "|",
                    // matches every name.
                    if (ColorSets != ""&& ColorSets.IndexOf("|") == 0)
                    {
                        List<string> sss =  ColorSets.Split('|').ToList();
                        sss.RemoveAt(0);
                        if (sss.Any(m=>tablePartsType.tname.Contains(m)))
                        {
                            tableSubTypes.Add(tablePartsType);
                        }                        

                    }
                    else
                    {
                        // SubClass without "|" requires the name to contain SubClass; for example,
                        // "Oak" admits "Dark Oak". SubClass with "|" requires the whole SubClass
                        // text to contain the name, so "Oak|Pine" admits "Pine", and also any
                        // shorter substring such as "Pin". An empty SubClass passes both checks.
                        if (!SubClass.Contains("|")) { if (SubClass != "" && (SubClass != "" && !(tablePartsType.tname).Contains(SubClass))) { continue; } }
                        else
                        if(SubClass != "" && !SubClass.Contains(tablePartsType.tname)) { continue; }

                        // The adds mirror the checks above. When SubClass is empty,
                        // tname.Contains("") is true, so every remaining sub-type is added.
                        if (SubClass.Contains(tablePartsType.tname))
                        {
                            tableSubTypes.Add(tablePartsType);
                        }
                        else if (tablePartsType.tname.Contains(SubClass))  //正常情况下
                        {
                            tableSubTypes.Add(tablePartsType);
                        }
                        else if(ColorSets == ""&& SubClass=="")  //空树情况下
                        {
                            tableSubTypes.Add(tablePartsType);
                        }

                    }
                }


            }



            // Same tree building and optional removal of childless entries as in
            // GetTablePartsTypeTreeZest.
            ViewModelPartsType partsTypeViewModel = new ViewModelPartsType(tableSubTypes);

            List<TablePartsType> list = partsTypeViewModel.TreeNodes;
            if (!isVis)
            {
                foreach (TablePartsType item in list)
                {
                    if (item.ChildList.Count == 0) item.IsVis = false;
                }
                foreach (TablePartsType item in (from m in partsTypeViewModel.TreeNodes
                                                 where !m.IsVis
                                                 select m).ToList())
                {
                    list.Remove(item);
                }

            }

            return list;
        }

        /// <summary>
        /// Loads every part but fills only PartsNumber, so the result is suitable only for number
        /// lookups such as duplicate checks.
        /// </summary>
        public static List<TableParts> SearchTableParts() {
            string sqlText = "select * from TableParts";
            DataTable dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
            List<TableParts> list = new List<TableParts>();
            foreach (DataRow dr in dt.Rows)
            {
                TableParts tableParts = new TableParts();
                tableParts.PartsNumber = dr["PartsNumber"] == null ? "" : dr["PartsNumber"].ToString();
                list.Add(tableParts);
            }
            return list;
        }

        /// <summary>
        /// Returns a flat list, not a nested tree, with master types and sub-types both stored as
        /// TablePartsSubType. A master sits in PSTypeID with ParentID -999 and memo "m"+id, and a
        /// sub-type has memo "p"+PSTypeID. A master and a sub-type can share a numeric PSTypeID,
        /// and the memo prefix tells them apart. BigClass -1 means all classes.
        /// </summary>
        public static List<TablePartsSubType> GetTableTree(int BigClass)
        {
            DataTable tbPMT = SelectTablePartsMasterType();
            DataTable tbPST = SelectTablePartsSubType();

            List<TablePartsSubType> tableSubTypes = new List<TablePartsSubType>();

            List<int> pmtypeid = new List<int>();


            foreach (DataRow dr in tbPMT.Rows)
            {

                TablePartsSubType tablePartsSubTypetype = new TablePartsSubType();
                tablePartsSubTypetype.ParentID = -999;
                tablePartsSubTypetype.PSTypeID = dr["PMTypeID"] == null ? 0 : int.Parse(dr["PMTypeID"].ToString());
                tablePartsSubTypetype.PSTypeName = dr["PMTypeName"] == null ? "" : dr["PMTypeName"].ToString();
                tablePartsSubTypetype.PSTypeMemo = "m"+ tablePartsSubTypetype.PSTypeID.ToString();

                string PMTypeMemo = dr["PMTypeMemo"] == null ? "" : dr["PMTypeMemo"].ToString();

                // Unlike the tree builders, this reads the BigClass column without first checking
                // that it exists. An empty value counts as 0.
                tablePartsSubTypetype.BigClass = dr["BigClass"] == null ? 0 : int.Parse(dr["BigClass"].ToString() == "" ? "0" : dr["BigClass"].ToString());
                // The BigClass filter applies to master types only. Sub-types are not filtered by
                // class, and masters rejected here are not added to pmtypeid, so their top-level
                // sub-types are still returned.
                if(BigClass != -1 && tablePartsSubTypetype.BigClass != BigClass) continue;
                if (PMTypeMemo == "")
                {
                    pmtypeid.Add(tablePartsSubTypetype.PSTypeID);
                    continue;
                }

                tableSubTypes.Add(tablePartsSubTypetype);

            }


          
            foreach (DataRow dr in tbPST.Rows)
            {
                TablePartsSubType tablePartsSubTypetype = new TablePartsSubType();           
                tablePartsSubTypetype.PSTypeName = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();
                // ParentID is parsed as an int, so an empty ParentID throws here. A value of -1 is
                // replaced by the row's PMTypeID, so top-level sub-types point at their master.
                tablePartsSubTypetype.ParentID = dr["ParentID"] == null ? 0 : int.Parse(dr["ParentID"].ToString());
                if (tablePartsSubTypetype.ParentID == -1)
                {
                    tablePartsSubTypetype.ParentID = dr["PMTypeID"]==null?0: int.Parse(dr["PMTypeID"].ToString());
                    if(pmtypeid.Contains(tablePartsSubTypetype.ParentID))continue;

                }
                tablePartsSubTypetype.PMTypeID= dr["PMTypeID"] == null ? 0 : int.Parse(dr["PMTypeID"].ToString());
                tablePartsSubTypetype.PSTypeID = dr["PSTypeID"] == null ? 0 : int.Parse(dr["PSTypeID"].ToString());
                tablePartsSubTypetype.PSTypeName = dr["PSTypeName"] == null ? "" : dr["PSTypeName"].ToString();
                tablePartsSubTypetype.PSTypeMemo = "p" + tablePartsSubTypetype.PSTypeID.ToString();
                tableSubTypes.Add(tablePartsSubTypetype);
            }

           
            return tableSubTypes;
       
        }

        public static List<TableGuiBoard> SelectGuiBoard()
        {
            // Only boards with Exclude = 1 are loaded; other boards never reach the caller.
            DataTable dt = AccessHelper.SelectDataTable("Select * from TableGuiBoard where Exclude = 1", ProductDB, ConstHelper.OldPwd);
            List<TableGuiBoard> list = new List<TableGuiBoard>();
            foreach (DataRow dr in dt.Rows)
            {
                TableGuiBoard tableGuiBoard = new TableGuiBoard();
                tableGuiBoard.ID = dr["ID"] == null ? "0" : dr["ID"].ToString();
                tableGuiBoard.ColorName = dr["ColorName"] == null ? "" : dr["ColorName"].ToString();
                tableGuiBoard.BaseName = dr["BaseName"] == null ? "" : dr["BaseName"].ToString();
                tableGuiBoard.ThickNess = dr["ThickNess"] == null ? "" : dr["ThickNess"].ToString();
                tableGuiBoard.Exclude = dr["Exclude"] == null ? "" : dr["Exclude"].ToString();
                // BigClass is read only when the table has that column, and otherwise stays at the
                // model's default.
                if (dt.Columns.Contains("BigClass"))
                {
                    tableGuiBoard.BigClass = dr["BigClass"] == null ? "" : dr["BigClass"].ToString();
                }

                list.Add(tableGuiBoard);
            }

            return list;
        }

        public static string AddTablePartsMasterType(string Name, int BigClass) {
            // Next id = highest PMTypeID plus one, taken from the top row of this descending list.
            // For example, with ids 1, 4 and 7 the new id is 8. This read must come before the
            // insert that uses it.
            string sqlText = "Select PMTypeID+1 from TablePartsMasterType order by PMTypeID desc";
            var Id = AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd);
            // PMTypeMemo is written as '1', so the new master has a non-empty memo and every tree
            // builder above shows it as a root rather than hiding its sub-types. Only the name is
            // passed as a parameter.
            string sqlText1 = string.Format("INSERT INTO TablePartsMasterType(PMTypeID,PMTypeName,PMTypeMemo,BigClass) Values({0},?,'1',{1})", Id.ToString(), BigClass);
            // Returns the new id as text when the insert affected a row, and "" otherwise.
            if(AccessHelper.ExecuteNonQuery(sqlText1, ProductDB, ConstHelper.OldPwd, ToParameters(Name)) > 0)
            {
                return Id.ToString();
            }

            return "";
           }
	    public static int UpdateTablePartsMasterType(int Id, string name)
        {
            // Returns the number of rows updated, 0 when the id does not exist.
            string sqlText = string.Format("Update TablePartsMasterType SET PMTypeName = ? where PMTypeID = {0}", Id);
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(name));
        }

	    public static int DeleteTablePartsMasterType(int Id)
        {
            // Deletes only the master-type row itself; sub-types that point at it through PMTypeID
            // are left untouched here.
            string sqlText = string.Format("DELETE FROM TablePartsMasterType where PMTypeID = {0}", Id);
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd);
        }

	    public static string AddTablePartsSubType(int PMTypeID, string PSTypeName, int PartsSubType, string PSTypeMemo, int ParentID)
        {
	    	// Same highest-plus-one id scheme as AddTablePartsMasterType, applied to PSTypeID.
	    	string sqlText = "Select PSTypeID+1 from TablePartsSubType order by PSTypeID desc";
            var Id = AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd);
	    	// PartsType is always written as 1. The two "?" placeholders take PSTypeName and then
	    	// PSTypeMemo, in the order they are passed to ToParameters. Pass ParentID -1 for a
	    	// top-level sub-type, which the tree builders hang under PMTypeID.
	    	string sqlText1 = string.Format("INSERT INTO TablePartsSubType(PSTypeID,PMTypeID,PSTypeName,PartsType,PartsSubType,PSTypeMemo,ParentID) Values({0},{1},?,1,{2},?,{3})", Id.ToString(), PMTypeID, PartsSubType, ParentID);
	    	if(AccessHelper.ExecuteNonQuery(sqlText1, ProductDB, ConstHelper.OldPwd, ToParameters(PSTypeName, PSTypeMemo)) > 0)
	    	{
	    		return Id.ToString();
	    	}
	    	
	    		return "";
	    	}

        public static int UpdateTablePartsSubType(int Id, string name, int PartsSubType)
        {
            // Format index {1} fills PartsSubType and {0} fills the id; only the name travels as a
            // parameter.
            string sqlText = string.Format("Update TablePartsSubType SET PSTypeName =?,PartsSubType ={1} where PSTypeID ={0}", Id, PartsSubType);
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(name));
        }

        public static int DeleteTablePartsSubType(int Id)
        {
            // Deletes only this sub-type row; rows whose ParentID points to it stay as they are.
            string sqlText = string.Format("DELETE FROM TablePartsSubType where PSTypeID = {0}", Id);
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd);
        }

	    public static int InsertTableParts(TableParts parts)
        {
	        // Seventeen columns and seventeen "?" placeholders, filled positionally in the order
	        // below. PartsID must be supplied by the caller, for example from GetTablePartsForId.
	        string sqlText = "INSERT INTO TableParts(PartsID,StyleID,PSTypeID,PartsNumber,PartsName,PartsBrand,PartsSpecs,PartsPrice,PartsPricePer,PartsColor,CUintID,CompID,SalesID,LabourCost,LabourID,MatTypeID,BigClass) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(
	    	parts.PartsID,
	    	parts.StyleID,
	    	parts.PSTypeID,
	    	parts.PartsNumber,
	    	parts.PartsName,
	    	parts.PartsBrand,
	    	parts.PartsSpecs,
	    	parts.PartsPrice,
	    	parts.PartsPricePer,
	    	parts.PartsColor,
	    	parts.CUintID,
	    	parts.CompID,
	    	parts.SalesID,
	    	parts.LabourCost,
	    	parts.LabourID,
	    	parts.MatTypeID,
               parts.BigClass));
        }

	    public static int UpdateTablePartsByPartsNumber(TableParts parts, string PartsNumber)
        {
	        // The final "?" matches the PartsNumber argument, the number currently stored, while
	        // parts.PartsNumber is the new value. This lets a part be renumbered, and every row
	        // sharing the old number is updated.
	        string sqlText = "Update TableParts set StyleID=?, PartsNumber=?,PartsName=?,PartsSpecs=?,PartsPrice=?,PartsColor=?,SalesID=?,BigClass=?, MatTypeID=? where  PartsNumber=?";
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(
	    	parts.StyleID,
	    	parts.PartsNumber,
	    	parts.PartsName,
	    	parts.PartsSpecs,
	    	parts.PartsPrice,
	    	parts.PartsColor,
	    	parts.SalesID,
	    	parts.BigClass,
	    	parts.MatTypeID,
	    	PartsNumber));
        }

        public static int UpdateTablePartsByPartsID(TableParts parts)
        {
            // Same as the number-keyed update, but also rewrites PSTypeID and keys on
            // parts.PartsID, the last of the eleven positional values.
            string sqlText = "Update TableParts set StyleID=?, PartsNumber=?,PartsName=?,PartsSpecs=?,PartsPrice=?,PartsColor=?,SalesID=?,BigClass=?, MatTypeID=?,PSTypeID=? where  PartsID = ?";
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(
                parts.StyleID,
                parts.PartsNumber,
                parts.PartsName,
                parts.PartsSpecs,
                parts.PartsPrice,
                parts.PartsColor,
                parts.SalesID,
                parts.BigClass,
                parts.MatTypeID,
                parts.PSTypeID,
                parts.PartsID));
        }
        public static int DeleteTablePartsByPartsId(int partsId)
        {
            string sqlText = string.Format("Delete from TableParts where PartsID = {0}", partsId);
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd);
        }

        public static int DeleteTablePartsByPartsNumber(string PartsNumber)
        {
            // Removes every row carrying this PartsNumber, not only the first.
            string sqlText = "Delete from TableParts where PartsNumber =?";
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(PartsNumber));
        }

        public static int SelectTablePartsByPartsNumber_Count(string PartsNumber)
        {
            // Convert.ToInt32 turns the provider's count value into an int; the result is 0 when
            // the number is unused.
            string sqlText = "select count(*) from TableParts where PartsNumber =?";
            return Convert.ToInt32(AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd, ToParameters(PartsNumber)));
        }

        public static string GetTablePartsForId()
        {
            // Next free PartsID as text, using the same highest-plus-one read as the other add
            // methods.
            string sqlText = "Select PartsID+1 from TableParts order by PartsID desc";
            return AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd).ToString();
        }

        public static string GetTableStyleForId()
        {
            // Reads SalesID in ascending order, so the value returned is the smallest SalesID in
            // TableSales, as text.
            string sqlText = "Select SalesID from TableSales order by SalesID";
            return AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd).ToString();
        }
        public static List<TableSales> SelectTableSales()
        {
            // Newest sales rows first. Each column maps to a string, with SalesID parsed as an
            // int.
            string sqlText = "Select * from TableSales order by SalesID desc";
            DataTable dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
            List<TableSales> list = new List<TableSales>();
            foreach (DataRow dr in dt.Rows)
            {
                TableSales tableSales = new TableSales();
                tableSales.SalesID = dr["SalesID"] == null ? 0 : int.Parse(dr["SalesID"].ToString());
                tableSales.SalesName = dr["SalesName"] == null ? "" : dr["SalesName"].ToString();
                tableSales.SalesTel = dr["SalesTel"] == null ? "" : dr["SalesTel"].ToString();
                tableSales.SalesAdd = dr["SalesAdd"] == null ? "" : dr["SalesAdd"].ToString();
                tableSales.SalesPerson = dr["SalesPerson"] == null ? "" : dr["SalesPerson"].ToString();
                tableSales.SalesMemo = dr["SalesMemo"] == null ? "" : dr["SalesMemo"].ToString();

                list.Add(tableSales);
            }

            return list;
        }

        public static List<TableMatType> SelectTableMatType()
        {
            // Ordered by descending MatTypeID; the four FanSheXiShu-style columns are kept as
            // text.
            string sqlText = "Select * from TableMatType order by MatTypeID desc";
            DataTable dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
            List<TableMatType> list = new List<TableMatType>();
            foreach (DataRow dr in dt.Rows)
            {
                TableMatType tableMatType = new TableMatType();
                tableMatType.MatTypeID = dr["MatTypeID"] == null ? 0 : int.Parse(dr["MatTypeID"].ToString());
                tableMatType.MatTypeName = dr["MatTypeName"] == null ? "" : dr["MatTypeName"].ToString();
                tableMatType.FanSheXiShu = dr["FanSheXiShu"] == null ? "" : dr["FanSheXiShu"].ToString();
                tableMatType.PingHuaDu = dr["PingHuaDu"] == null ? "" : dr["PingHuaDu"].ToString();
                tableMatType.AoTuDu = dr["AoTuDu"] == null ? "" : dr["AoTuDu"].ToString();
                tableMatType.TouMingDu = dr["TouMingDu"] == null ? "" : dr["TouMingDu"].ToString();
                tableMatType.Memo = dr["Memo"] == null ? "" : dr["Memo"].ToString();

                list.Add(tableMatType);
            }

            return list;
        }

        public static List<TableStyle> SelectTableStyle()
        {
            string sqlText = "Select * from TableStyle  order by StyleID desc";
            DataTable dt = AccessHelper.SelectDataTable(sqlText, ProductDB, ConstHelper.OldPwd);
            List<TableStyle> list = new List<TableStyle>();
            foreach (DataRow dr in dt.Rows)
            {
                TableStyle tableStyle = new TableStyle();
                tableStyle.StyleID = dr["StyleID"] == null ? 0 : int.Parse(dr["StyleID"].ToString());
                tableStyle.StyleName = dr["StyleName"] == null ? "" : dr["StyleName"].ToString();

                list.Add(tableStyle);
            }

            return list;
        }

        public static int InsertTableSales(TableSales tableSales)
        {
            // Next SalesID = highest plus one, placed into the SQL text; the five text fields
            // follow as positional parameters.
            string sqlText = "Select SalesID+1 from TableSales order by SalesID desc";
            var salesId = AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd);

            string insertText = string.Format(
                @"insert into TableSales(SalesID,SalesName,SalesTel,SalesAdd,SalesPerson,SalesMemo) 
                values({0},?,?,?,?,?)",
                salesId.ToString());
            return AccessHelper.ExecuteNonQuery(insertText, ProductDB, ConstHelper.OldPwd, ToParameters(
                tableSales.SalesName,
                tableSales.SalesTel,
                tableSales.SalesAdd,
                tableSales.SalesPerson,
                tableSales.SalesMemo));
        }

        public static int InsertTableStyle(TableStyle tableStyle)
        {
            // Same highest-plus-one id scheme for TableStyle, with only StyleName as a parameter.
            string sqlText = "Select StyleID+1 from TableStyle order by StyleID desc";
            var styleId = AccessHelper.ExecuteScalar(sqlText, ProductDB, ConstHelper.OldPwd);

            string insertText = string.Format("insert into TableStyle(StyleID,StyleName) values({0},?)", styleId.ToString());
            return AccessHelper.ExecuteNonQuery(insertText, ProductDB, ConstHelper.OldPwd, ToParameters(tableStyle.StyleName));
        }

        public static int InsertTableMatType(TableMatType tableMatType)
        {
            // MatTypeID is not in the column list, so no id is supplied by this code. Memo is
            // bracketed because MEMO is also an Access type name. Empty optional numeric-style
            // fields go in as DBNull through ToDbValue.
            string insertText = @"insert into TableMatType(MatTypeName,FanSheXiShu,PingHuaDu,AoTuDu,[Memo],TouMingDu) values
            (?,?,?,?,?,?)";
            return AccessHelper.ExecuteNonQuery(insertText, ProductDB, ConstHelper.OldPwd, ToParameters(
                tableMatType.MatTypeName,
                ToDbValue(tableMatType.FanSheXiShu),
                ToDbValue(tableMatType.PingHuaDu),
                ToDbValue(tableMatType.AoTuDu),
                tableMatType.Memo,
                ToDbValue(tableMatType.TouMingDu)));
        }

        public static int UpdateTableSales(TableSales tableSales)
        {
            // SalesID is formatted into the WHERE clause, and the five fields bind to the "?"
            // placeholders in order.
            string insertText = string.Format("update TableSales set SalesName=?,SalesTel=?,SalesAdd=?,SalesPerson=?,SalesMemo=? where SalesID = {0}",
                tableSales.SalesID);
            return AccessHelper.ExecuteNonQuery(insertText, ProductDB, ConstHelper.OldPwd, ToParameters(
                tableSales.SalesName,
                tableSales.SalesTel,
                tableSales.SalesAdd,
                tableSales.SalesPerson,
                tableSales.SalesMemo));
        }

        public static int UpdateTableStyle(TableStyle tableStyle)
        {

            // Only StyleName changes; the id comes from the model and is appended as an int.
            string updateText = "update TableStyle set StyleName=? where StyleID =" + tableStyle.StyleID.ToString();
            return AccessHelper.ExecuteNonQuery(updateText, ProductDB, ConstHelper.OldPwd, ToParameters(tableStyle.StyleName));
        }

        public static int UpdateTableMatType(TableMatType tableMatType)
        {
            // Mirrors InsertTableMatType's value order and DBNull handling, keyed by MatTypeID.
            string upadteText = string.Format("update TableMatType set MatTypeName=?,FanSheXiShu=?,PingHuaDu=?,AoTuDu=?,[Memo]=?,TouMingDu=? where MatTypeId= {0}",
                tableMatType.MatTypeID
                );
            return AccessHelper.ExecuteNonQuery(upadteText, ProductDB, ConstHelper.OldPwd, ToParameters(
                tableMatType.MatTypeName,
                ToDbValue(tableMatType.FanSheXiShu),
                ToDbValue(tableMatType.PingHuaDu),
                ToDbValue(tableMatType.AoTuDu),
                tableMatType.Memo,
                ToDbValue(tableMatType.TouMingDu)));
        }

        public static int DeleteTableSales(int tableSalesId)
        {
            // Returns rows deleted; parts that reference this SalesID are not touched here.
            string sqlText = "Delete from TableSales where SalesId = " + tableSalesId.ToString();
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd);
        }

        public static int DeleteTableStyle(int tableStyleId)
        {
            string sqlText = "Delete from TableStyle where StyleId = " + tableStyleId.ToString();
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd);
        }

        public static int DeleteTableMatType(int tableMatTypeId)
        {
            string sqlText = "Delete from TableMatType where MatTypeId = " + tableMatTypeId.ToString();
            return AccessHelper.ExecuteNonQuery(sqlText, ProductDB, ConstHelper.OldPwd);
        }

        public static void GetCupboardData()
        {
            // Reads the table list of cupboard.mdb through GetDataTableS and gathers each row's
            // TABLE_NAME value into tableNames.
            DataTable dt = AccessHelper.GetDataTableS("", "\\db\\cupboard.mdb", "");
            int rowsCount = dt.Rows.Count;
            List<string> tableNames = new List<string>();
            int tnum = dt.Columns.IndexOf("TABLE_NAME");
            for (int i = 0; i < rowsCount; i++)
            {
                DataRow dr = dt.Rows[i];
                tableNames.Add(dr.ItemArray.GetValue(tnum).ToString());
            }
        }


        /// <summary>
        /// Reads a whole table from a caller-named file under \db with an empty password. tbName is
        /// inserted into the SQL text unquoted, so it must be a literal table name.
        /// </summary>
        public static DataTable GetCupboardData(string dbName, string tbName)
        {
            string filename = "\\db\\" + dbName;
            string sqlstr = "select *  from  " + tbName;

         return   AccessHelper.SelectDataTable(sqlstr, filename, "");
           
           
        }

        public static void UpTable_Field(string dbName, string tbName,string fileName)
        {
            string sqlStr = "select  *  from  " + tbName;
            string filename = "\\db\\" + dbName;
            DataTable dt = AccessHelper.SelectDataTable(sqlStr, filename, "");

            // The table is read only for its column list. A missing column makes the
            // DataColumnCollection indexer return null, and then fileName is added as a Text
            // column. An existing column is left as it is.
            if (dt.Columns[fileName] == null)
            {
                AccessHelper.ExecuteNonQuery("ALTER TABLE " + tbName + " ADD COLUMN " + fileName + " Text ", filename, "");
            }
        }

        /// <summary>
        /// Runs caller-supplied SQL as is against a file under \db, opened with an empty password.
        /// </summary>
        public static  DataTable GetCupboardData_sql(string dbName, string sql)
        {
            string filename = "\\db\\" + dbName;
            return AccessHelper.SelectDataTable(sql, filename, "");
        }


         /// <summary>
         /// Returns every row of the named product-database table. tbName is appended into the SQL
         /// text unquoted.
         /// </summary>
         public static DataTable Select_PRODUCTDB( string tbName)
        {
            string filename = ProductDB;
            string sqlstr = "Select * from "+ tbName+" ";

            return AccessHelper.SelectDataTable(sqlstr, filename, ConstHelper.OldPwd);
        }
    }
}
