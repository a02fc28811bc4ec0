/*
 * Reads rows from the local Access database file \db\PRODUCT.cdb through AccessHelper, using the
 * same path and password for every query. It returns the logo table, and the super-user or user
 * rows whose name and password both match.
 */
using System;
using System.Linq;
using JallaNex.Helper;
using BririVik;

using System.Data;
using System.Windows.Forms;
using LorriVo._3DModel;
using BRIRIVIK;

namespace BririVik
{
    public  class ChangeLogoServicers
    {
        public static DataTable SelectLogo()
        {
            string sql = "Select * from [TablePicLogo]";
            string path = @"\db\PRODUCT.cdb";
            string pwd = "<ACCESS_DB_PASSWORD>";
            return AccessHelper.SelectDataTable(sql, path, pwd);
        }
        public static DataTable SelectSuperuser(string name,string pass)
        {
            // A match comes back as a table of rows, and no match as a table with zero rows. Both
            // values pass through SqlText before they are placed inside the quotes.
            string sql = "Select * from [TableSuperUser] where [SUserName] = '"+SqlText(name)+"' and SUserPassWord = '"+SqlText(pass)+"'";
            string path = @"\db\PRODUCT.cdb";
            string pwd = "<ACCESS_DB_PASSWORD>";
            return AccessHelper.SelectDataTable(sql, path, pwd);

            
        }

         public static DataTable SelectTableUser(string name, string pass)
        {
            string sql = "Select * from TableUser where UserName = '" + SqlText(name) + "' and UserPassWord = '" + SqlText(pass) + "'";
            string path = @"\db\PRODUCT.cdb";
            string pwd = "<ACCESS_DB_PASSWORD>";
            return AccessHelper.SelectDataTable(sql, path, pwd);


        }

        /// <summary>
        /// SQL字符串中的单引号转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each quote keeps it inside the literal, so a'b becomes a''b. A null becomes
            // an empty literal, which matches only empty column values.
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
