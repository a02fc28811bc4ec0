/*
 * Reads and edits an Access database of standard parts: a tree of types linked by ParentID,
 * styles, compositions tied to a type and style, and user accounts. Read methods build SQL text,
 * run it through AccessHelper and copy each row into TableType, TableStyle or TableCompose
 * objects; some also tag the results with the ZenroroStandard software type. Methods that take a
 * path first look for the file under the application base directory and return an empty list or 0
 * if it is missing. SelectTableCompose takes a path but skips that check, and the remaining
 * methods use the fixed \standard\db\standard.mdb path. Numeric IDs are concatenated into the SQL,
 * while most text values go in as positional OleDb parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AccessOleDb;
using System.Linq;
using JallaNex.Helper;
using LorriVo.standard;
using LorriVo.Enums;

namespace BririVik
{
    /// <summary>
    /// 标准件库
    /// </summary>
    public class ZenroroStandardServices
    {
        /// <summary>
        /// app.exe的路径目录
        /// </summary>
        private static string exePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        /// <summary>
        /// 从路径读取表格标准库的类型表信息
        /// </summary>
        /// <param name="path">数据库路径</param>
        /// <param name="id">读取根据ID</param>
        /// <returns></returns>
        public static List<TableType> SelectTableType(string path, int id = -1)
        {
            // The file is looked up by joining the application base directory and path as plain
            // strings, so path is expected to be relative to that base, as in
            // \standard\db\standard.mdb.
            if (!System.IO.File.Exists(exePath+path))
            {
                return new List<TableType>();
            }

            string sql = "Select * from TableType ";
            // Only a positive id adds a filter, so the default -1 (or 0) reads every type row.
            if (id > 0)
            {
                sql += "where ID=" + id;
            }

            List<TableType> list = new List<TableType>();
            DataTable dt = AccessHelper.SelectDataTable(sql, path, "<ACCESS_DB_PASSWORD>");

            foreach (DataRow dr in dt.Rows)
            {
                TableType articeType = new TableType();
                // A database NULL arrives as DBNull rather than null, and DBNull.ToString() yields
                // "", so NULL cells still end up as empty strings.
                articeType.ID = dr["ID"] == null ? "" : dr["ID"].ToString();
                articeType.TypeName = dr["TypeName"] == null ? "" : dr["TypeName"].ToString();
                articeType.ParentID = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();
                string order = dr["OrderID"].ToString();
                // A blank OrderID counts as 0, so such rows sort first; any other non-numeric text
                // makes int.Parse throw.
                if (string.IsNullOrWhiteSpace(order))
                {
                    order = "0";
                }
                articeType.OrderID = int.Parse(order);
                // PicPath is read only when the table has that column, so databases without it
                // still load and leave PicPath unset.
                if (dt.Columns.Contains("PicPath"))
                { articeType.PicPath = dr["PicPath"] == null ? "" : dr["PicPath"].ToString(); }

                articeType.Number = dr["Number"] == null ? "" : dr["Number"].ToString();
                articeType.Memo = dr["Memo"] == null ? "" : dr["Memo"].ToString();
                list.Add(articeType);
               
            }
            // OrderBy is deferred and sorts the same objects, so the softtype set on the next line
            // also shows on the sorted items that ToList returns.
            var lista = list.OrderBy(x => x.OrderID);
            list.ForEach(x => { x.softtype = E_SoftWareType.CYNENOR_ZenroroStandard; });
            return lista.ToList();
        }

        /// <summary>
        /// 从路径读取表格标准库的款式表信息
        /// </summary>
        /// <param name="path">数据库路径</param>
        /// <param name="id">读取根据ID</param>
        /// <returns></returns>
        public static List<TableStyle> SelectTableStyle(string path, int id=-1)
        {

            if (!System.IO.File.Exists(exePath+path))
            {
                return new List<TableStyle>();
            }
            string sql = "Select * from TableStyle  ";
            if (id > 0)
            {
                sql += "where ID=" + id;

            }


            List<TableStyle> list = new List<TableStyle>();
            DataTable dt = AccessHelper.SelectDataTable(sql, path, "<ACCESS_DB_PASSWORD>");
            foreach (DataRow dr in dt.Rows)
            {
                TableStyle article = new TableStyle();
                // Unlike SelectTableType, this copies rows in the order the query returns them and
                // sets no softtype.
                article.ID = dr["ID"] == null ? "" : dr["ID"].ToString();
                article.StyleName = dr["StyleName"] == null ? "" : dr["StyleName"].ToString();
                article.ParentID = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();
                article.Number = dr["Number"] == null ? "" : dr["Number"].ToString();
                article.Memo = dr["Memo"] == null ? "" : dr["Memo"].ToString();
                list.Add(article);
            }
            return list;
        }


        /// <summary>
        /// 表格的ExecuteNonQuery
        /// </summary>
        public static int Select_Table_Zenroro(string path, string sql)
        {
            // A missing file returns 0, the same value as a statement that touched no rows, so
            // callers cannot tell the two apart. Despite the name, the SQL is run as a non-query
            // and the helper's count is returned.
            if (!System.IO.File.Exists(exePath + path))
            {
                return 0;
            }
            return AccessHelper.ExecuteNonQuery(sql, path, "<ACCESS_DB_PASSWORD>");

        }
        /// <summary>
        /// excel表的ExecuteNonQuery，为了后台编辑
        /// </summary>
        public static int ExecuteNonQuery_Table_Zenroro(string path, string sql)
        {
            // Same behaviour as Select_Table_Zenroro: runs any statement against the given
            // database file, or returns 0 if the file is absent.
            if (!System.IO.File.Exists(exePath + path))
            {
                return 0;
            }
            return AccessHelper.ExecuteNonQuery(sql, path, "<ACCESS_DB_PASSWORD>");

        }


        /// <summary>
        /// 读取总部的表
        /// </summary>
        public static List<TableType> SelectParentTableType(int id = -1)
        {
            string sql = "Select * from TableType ";
            if (id > 0)
            {
                // The filter is on ParentID rather than ID, so a positive id returns the children
                // of that type.
                sql += "where ParentID=" + id;
            }
            List<TableType> list = new List<TableType>();
            // There is no existence check and PicPath is read unconditionally, so the database at
            // this path must have a PicPath column in TableType.
            DataTable dt = AccessHelper.SelectDataTable(sql, @"\standard\db\standard.mdb", "<ACCESS_DB_PASSWORD>");
            foreach (DataRow dr in dt.Rows)
            {
                TableType articeType = new TableType();
                articeType.ID = dr["ID"] == null ? "" : dr["ID"].ToString();
                articeType.TypeName = dr["TypeName"] == null ? "" : dr["TypeName"].ToString();
                articeType.ParentID = dr["ParentID"] == null ? "" : dr["ParentID"].ToString();
                articeType.PicPath = dr["PicPath"] == null ? "" : dr["PicPath"].ToString();
                articeType.Number = dr["Number"] == null ? "" : dr["Number"].ToString();
                articeType.Memo = dr["Memo"] == null ? "" : dr["Memo"].ToString();
                list.Add(articeType);
            }
            return list;
        }

        /// <summary>
        /// 读取总部的组合件
        /// </summary>
        public static List<TableCompose> SelectTableCompose(string typeId, string path, int styleID = -1)
        {
            // typeId is parsed to an int before it is joined into the SQL, so text such as "12"
            // works but an empty or non-numeric string throws FormatException.
            string sql = "Select * from TableCompose"+ " where TypeID=" + int.Parse(typeId);
            if (styleID > 0)
            {
                sql += " and [StyleID]=" + styleID;
            }
            List<TableCompose> list = new List<TableCompose>();
            DataTable dt = AccessHelper.SelectDataTable(sql, path, "<ACCESS_DB_PASSWORD>");
            foreach (DataRow dr in dt.Rows)
            {
                TableCompose articleCompose = new TableCompose();
                articleCompose.ID = dr["ID"] == null ? "" : dr["ID"].ToString();
                articleCompose.StyleID = dr["StyleID"] == null ? "" : dr["StyleID"].ToString();
                articleCompose.TypeID = dr["TypeID"] == null ? "" : dr["TypeID"].ToString();
                
                articleCompose.Number = dr["Number"] == null ? "" : dr["Number"].ToString();
                articleCompose.Name = dr["Name"] == null ? "" : dr["Name"].ToString();
                articleCompose.Specs = dr["Specs"] == null ? "" : dr["Specs"].ToString();
                articleCompose.Memo = dr["Memo"] == null ? "" : dr["Memo"].ToString();
                articleCompose.softtype = E_SoftWareType.CYNENOR_ZenroroStandard;
                list.Add(articleCompose);
            }
            return list;
        }

        /// <summary>
        /// An empty picpath updates only the name and leaves the stored picture path alone. A null
        /// picpath takes the else branch and stores "". OleDb parameters bind by position, so their
        /// order must match the ? placeholders.
        /// </summary>
        public static int SaveTableType(int id,string name, string picpath)
        {
            
            string sql = "";
            if (picpath == "")
            {
                sql = "update TableType set TypeName=? where ID=" + id;
                return AccessHelper.ExecuteNonQuery(sql, "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                    new OleDbParameter("@TypeName", name ?? ""));
            }
            else
            {
                sql = "update TableType set TypeName=?,PicPath=? where ID=" + id;
                return AccessHelper.ExecuteNonQuery(sql, "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                    new OleDbParameter("@TypeName", name ?? ""), new OleDbParameter("@PicPath", picpath ?? ""));
            }
        }

        /// <summary>
        /// parentid is written inside quotes as a literal, while name and picpath are bound to the
        /// two placeholders in that order.
        /// </summary>
        public static int IntsertTableType(string name, int parentid,string picpath)
        {
            return AccessHelper.ExecuteNonQuery("insert into TableType(TypeName,ParentID,PicPath) values(?,'" + parentid + "',?)"
                , "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                new OleDbParameter("@TypeName", name ?? ""), new OleDbParameter("@PicPath", picpath ?? ""));

        }

        public static int IntsertTableCompose(string TypeID, string Number)
        {
            // Every new composition gets StyleID '1'. TypeID and Number are bound in placeholder
            // order.
            return AccessHelper.ExecuteNonQuery("insert into TableCompose(StyleID,TypeID,[Number]) values('1',?,?)"
                , "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                new OleDbParameter("@TypeID", TypeID ?? ""), new OleDbParameter("@Number", Number ?? ""));

        }
        /// <summary>
        /// Removes the compositions of one type that have the given Number. TypeID must parse as an
        /// integer or the call throws before any SQL runs.
        /// </summary>
        public static int DelTableCompose(string TypeID, string Number)
        {
            return AccessHelper.ExecuteNonQuery("delete from TableCompose where TypeID=" + int.Parse(TypeID) + " and [Number]=?"
                , "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                new OleDbParameter("@Number", Number ?? ""));

        }

        /// <summary>
        /// Compositions are deleted before their types, and the result is the sum of both
        /// affected-row counts. For example, ID "3, 5" deletes the compositions and types with IDs
        /// 3 and 5.
        /// </summary>
        public static int DelNodeAllData(string ID)
        {
            string idList = ToIdList(ID);
            string sqlparent = "DELETE FROM TableCompose WHERE TypeID IN (" + idList + ")";
            string sql = "DELETE FROM TableType WHERE ID IN (" + idList + ")";
            int r = AccessHelper.ExecuteNonQuery(sqlparent, "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>");
            return AccessHelper.ExecuteNonQuery(sql, "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>")+ r;
        }

        /// <summary>
        /// 将逗号分隔的ID转换为整数列表
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Each piece is trimmed and re-parsed, so " 5" becomes "5". A null, empty or
            // non-numeric entry, including a trailing comma, makes int.Parse throw.
            return string.Join(",", (ids ?? "").Split(',').Select(x => int.Parse(x.Trim()).ToString()));
        }

        /// <summary>
        /// The user name and password are bound in placeholder order, and the helper's scalar
        /// result from the matching TableUser row is returned unchanged.
        /// </summary>
        public static object UserLogin(string name,string password)
        {
            return AccessHelper.ExecuteScalar("select * from TableUser where UserName=? and PassWord=?"
                 , "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                 new OleDbParameter("@UserName", name ?? ""), new OleDbParameter("@PassWord", password ?? ""));
        }

        /// <summary>
        /// The parameters follow the placeholder order: new password, then user name, then old
        /// password. When the name and old password match no row, the count is 0.
        /// </summary>
        public static int ChangePassword(string name,string oldpwd,string password)
        {
            return Convert.ToInt32(AccessHelper.ExecuteNonQuery("update [TableUser] set [PassWord]=? where [UserName]=? and [PassWord]=? "
                , "\\standard\\db\\standard.mdb", "<ACCESS_DB_PASSWORD>",
                new OleDbParameter("@NewPassWord", password ?? ""), new OleDbParameter("@UserName", name ?? ""), new OleDbParameter("@OldPassWord", oldpwd ?? "")));

        }
    }
}
