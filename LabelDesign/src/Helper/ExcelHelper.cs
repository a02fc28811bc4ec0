/*
 * Builds three kinds of single-sheet .xls workbooks with NPOI's HSSF model from a list of
 * DataModel items: two plain tables and a pick list with title rows and a total. Each public
 * method creates a fresh workbook. A private helper writes the heading rows, and another writes
 * one row per item. The workbook is then written to path with FileMode.Create, which replaces any
 * file already there, and the stream and workbook are closed in finally. Data-row helpers take
 * their style from cell A1 through GetRowStyle, so the heading must be written before any data
 * row. Row and heading helpers log and swallow their own exceptions, while the public methods log
 * and rethrow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LabelDesign.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace LabelDesign.Helper
{
    /// <summary>
    /// Excel操作的帮助类，用于数据EXCEL写入
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// 导出小计排版数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="datas"></param>
        public static void CreateMaterialList(string path, List<Model.DataModel> datas)
        {
            // HSSFWorkbook produces the binary .xls format, which allows 65,536 rows per sheet; a
            // longer datas list makes CreateRow throw, and the exception is logged and rethrown
            // below.
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("优化清单");
            sheet.DisplayGridlines = false;
            // DefaultColumnWidth counts characters; the heading helper then sets explicit widths
            // for columns 0 to 5.
            sheet.DefaultColumnWidth = 10;

            FileStream file = null;
            try
            {
                // LastRowNum is 0 on a sheet with no rows, so the header goes into row 0; each
                // loop pass then asks for LastRowNum + 1, giving rows 1, 2, 3 and so on in datas
                // order.
                var rowIndex = sheet.LastRowNum;
                var headRow = sheet.CreateRow(rowIndex);
                createMaterialHeadRow(headRow);

                // A null datas throws here and is rethrown; an empty list yields a file with the
                // heading row only.
                foreach (var model in datas)
                {
                    var lastRowIndex = sheet.LastRowNum + 1;
                    var row = sheet.CreateRow(lastRowIndex);
                    createMaterialRow(row, model);
                }
                //将内容写入到文件中
                file = new FileStream(path, FileMode.Create);
                // The stream is opened only after the sheet is complete, so an exception thrown
                // before this point leaves any existing file at path untouched.
                book.Write(file);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so the caller can tell whether the
                // file was written.
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
                throw;
            }
            finally
            {
                // file stays null if the FileStream constructor threw, and Close is then skipped.
                if (file != null)
                {
                    file.Close();
                }
                if (book != null)
                {
                    ((IDisposable)book).Dispose();
                }
            }
        }

        /// <summary>
        /// 创建表头
        /// </summary>
        /// <param name="row"></param>
        private static void createMaterialHeadRow(IRow row)
        {
            // Exceptions are logged and not rethrown, so CreateMaterialList still writes the file,
            // possibly with a partial header; data rows then fall back as GetRowStyle describes.
            try
            {
                row.HeightInPoints = 25;
                // Widths are in 1/256 of a character: 5120 gives 20 characters, 8960 gives 35,
                // 6400 gives 25 and 2560 gives 10.
                row.Sheet.SetColumnWidth(0, 5120);
                row.Sheet.SetColumnWidth(1, 8960);
                row.Sheet.SetColumnWidth(2, 6400);
                row.Sheet.SetColumnWidth(3, 2560);
                row.Sheet.SetColumnWidth(4, 6400);
                row.Sheet.SetColumnWidth(5, 2560);

                // This one style object is put on every header cell, and GetRowStyle later hands
                // the style of cell 0 to every data row.
                ICellStyle cellStyle = row.Sheet.Workbook.CreateCellStyle();
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;

                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                cellStyle.WrapText = true;//自动换行

                // The column order here must match the cell order in createMaterialRow.
                var cell = row.CreateCell(0); cell.CellStyle = cellStyle; cell.SetCellValue("批次号");
                var cell2 = row.CreateCell(1); cell2.CellStyle = cellStyle; cell2.SetCellValue("花色");
                var cell3 = row.CreateCell(2); cell3.CellStyle = cellStyle; cell3.SetCellValue("基材");
                var cell4 = row.CreateCell(3); cell4.CellStyle = cellStyle; cell4.SetCellValue("张数");
                var cell5 = row.CreateCell(4); cell5.CellStyle = cellStyle; cell5.SetCellValue("原材料编码");
                var cell6 = row.CreateCell(5); cell6.CellStyle = cellStyle; cell6.SetCellValue("厚度");

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 创建每行的数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="model"></param>
        private static void createMaterialRow(IRow row, Model.DataModel model)
        {
            // A failure while filling one row is logged and swallowed, so the export goes on and
            // that row may be left partly filled.
            try
            {
                row.HeightInPoints = 20;

                // This style is shared with the header, with the same borders and centring as
                // the header.
                ICellStyle cellStyle = GetRowStyle(row);
                // Setting these writes to the header's style object, so changing a value here
                // restyles row 0 as well; when the header cell is missing, these lines give the
                // fresh fallback style its borders.
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;

                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                cellStyle.WrapText = true;//自动换行

                // Each SetCellValue overload is chosen by the compile-time type of the model
                // property, so string properties become text cells and numeric ones become number
                // cells.
                var cell = row.CreateCell(0); cell.CellStyle = cellStyle; cell.SetCellValue(model.PiciCode);
                var cell2 = row.CreateCell(1); cell2.CellStyle = cellStyle; cell2.SetCellValue(model.SapName);
                var cell3 = row.CreateCell(2); cell3.CellStyle = cellStyle; cell3.SetCellValue(model.BaseName);
                var cell4 = row.CreateCell(3); cell4.CellStyle = cellStyle; cell4.SetCellValue(model.Count);
                var cell5 = row.CreateCell(4); cell5.CellStyle = cellStyle; cell5.SetCellValue(model.SapCode);
                var cell6 = row.CreateCell(5); cell6.CellStyle = cellStyle; cell6.SetCellValue(model.Thick);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 导出大计排版数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="datas"></param>
        public static void CreateUsageReport(string path, List<Model.DataModel> datas)
        {
            // Same build, write and clean-up sequence as CreateMaterialList; only the column
            // layout filled by the two helpers differs.
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("优化清单");
            sheet.DisplayGridlines = false;
            sheet.DefaultColumnWidth = 10;

            FileStream file = null;
            try
            {
                // As in CreateMaterialList, the header lands in row 0 and the data rows start at row 1.
                var rowIndex = sheet.LastRowNum;
                var headRow = sheet.CreateRow(rowIndex);
                createUsageHeadRow(headRow);

                foreach (var model in datas)
                {
                    var lastRowIndex = sheet.LastRowNum + 1;
                    var row = sheet.CreateRow(lastRowIndex);
                    createUsageRow(row, model);
                }
                //将内容写入到文件中
                file = new FileStream(path, FileMode.Create);
                book.Write(file);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
                throw;
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
                if (book != null)
                {
                    ((IDisposable)book).Dispose();
                }
            }
        }
        /// <summary>
        /// 创建表头
        /// </summary>
        /// <param name="row"></param>
        private static void createUsageHeadRow(IRow row)
        {
            // As with the material header, exceptions are logged and not rethrown, so the export
            // continues.
            try
            {
                row.HeightInPoints = 25;
                // Widths in 1/256 of a character: 2048 gives 8 characters for columns 0 and 2,
                // 8960 gives 35 for column 1, and 2560 gives 10 for columns 3 to 7.
                row.Sheet.SetColumnWidth(0, 2048);
                row.Sheet.SetColumnWidth(1, 8960);
                row.Sheet.SetColumnWidth(2, 2048);
                row.Sheet.SetColumnWidth(3, 2560);
                row.Sheet.SetColumnWidth(4, 2560);
                row.Sheet.SetColumnWidth(5, 2560);
                row.Sheet.SetColumnWidth(6, 2560);
                row.Sheet.SetColumnWidth(7, 2560);

                // One style for all eight header cells; its cell 0 style becomes the data rows'
                // style through GetRowStyle.
                ICellStyle cellStyle = row.Sheet.Workbook.CreateCellStyle();
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;

                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                cellStyle.WrapText = true;//自动换行

                // The column order here must match the cell order in createUsageRow.
                var cell = row.CreateCell(0); cell.CellStyle = cellStyle; cell.SetCellValue("序号");
                var cell2 = row.CreateCell(1); cell2.CellStyle = cellStyle; cell2.SetCellValue("板材名称");
                var cell3 = row.CreateCell(2); cell3.CellStyle = cellStyle; cell3.SetCellValue("数量");
                var cell4 = row.CreateCell(3); cell4.CellStyle = cellStyle; cell4.SetCellValue("长度");
                var cell5 = row.CreateCell(4); cell5.CellStyle = cellStyle; cell5.SetCellValue("宽度");
                var cell6 = row.CreateCell(5); cell6.CellStyle = cellStyle; cell6.SetCellValue("厚度");
                var cell7 = row.CreateCell(6); cell7.CellStyle = cellStyle; cell7.SetCellValue("利用率");
                var cell8 = row.CreateCell(7); cell8.CellStyle = cellStyle; cell8.SetCellValue("开料面积");

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 创建每行的数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="model"></param>
        private static void createUsageRow(IRow row, Model.DataModel model)
        {
            try
            {
                row.HeightInPoints = 20;

                ICellStyle cellStyle = GetRowStyle(row);
                // As in createMaterialRow, these assignments modify the header's style object,
                // with matching values, so the header looks the same.
                cellStyle.BorderBottom = BorderStyle.Thin;
                cellStyle.BorderLeft = BorderStyle.Thin;
                cellStyle.BorderRight = BorderStyle.Thin;
                cellStyle.BorderTop = BorderStyle.Thin;

                cellStyle.Alignment = HorizontalAlignment.Center;
                cellStyle.VerticalAlignment = VerticalAlignment.Center;
                cellStyle.WrapText = true;//自动换行

                // The cell order follows the header in createUsageHeadRow. Rate and CutArea
                // are written as the model holds them, without formatting.
                var cell = row.CreateCell(0); cell.CellStyle = cellStyle; cell.SetCellValue(model.SN);
                var cell2 = row.CreateCell(1); cell2.CellStyle = cellStyle; cell2.SetCellValue(model.SapName);
                var cell3 = row.CreateCell(2); cell3.CellStyle = cellStyle; cell3.SetCellValue(model.Count);
                var cell4 = row.CreateCell(3); cell4.CellStyle = cellStyle; cell4.SetCellValue(model.length);
                var cell5 = row.CreateCell(4); cell5.CellStyle = cellStyle; cell5.SetCellValue(model.width);
                var cell6 = row.CreateCell(5); cell6.CellStyle = cellStyle; cell6.SetCellValue(model.Thick);
                var cell7 = row.CreateCell(6); cell7.CellStyle = cellStyle; cell7.SetCellValue(model.Rate);
                var cell8 = row.CreateCell(7); cell8.CellStyle = cellStyle; cell8.SetCellValue(model.CutArea);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
            }
        }


        /// <summary>
        /// 导出领料单
        /// </summary>
        /// <param name="path"></param>
        /// <param name="datas"></param>
        public static void CreatePickList(string path, List<Model.DataModel> datas, string picicode)
        {
            // Unlike the other exports, the sheet keeps its gridlines and has three heading rows,
            // so data begins at sheet row 3.
            IWorkbook book = new HSSFWorkbook();
            FileStream file = null;
            try
            {
                ISheet sheet = book.CreateSheet("优化清单");
                sheet.DefaultRowHeight = 30;
                //创建Excel标题和表头

                createPickListHead(sheet, picicode);

                //获取该批次下的所有客户名称以及客户板材汇总
                List<string> names = new List<string>();
                // total sums Count over all items, while names gathers every UserNames entry; a
                // null UserNames list makes AddRange throw, which is logged and rethrown.
                int total = 0;
                foreach (var model in datas)
                {
                    total += model.Count;
                    names.AddRange(model.UserNames);
                }
                // Distinct keeps the first occurrence of each name in encounter order, so at most
                // one null is left and the single Remove call clears it.
                names = names.Distinct().ToList();
                names.Remove(null);
                int sizen = names.Count;
                int sizem = datas.Count;
                // Names and items are listed side by side and paired only by position, so the
                // sheet needs as many rows as the longer list: 2 items and 3 names give 3 rows,
                // the last with a name and empty item columns.
                int bigsize = sizen > sizem ? sizen : sizem;
                int rowIndex = 0;
                for (rowIndex = 0; rowIndex < bigsize; rowIndex++)
                {
                    // Offset by the three heading rows, so loop index 0 lands on sheet row 3;
                    // index + 1 is passed as a 1-based row number.
                    var row = sheet.CreateRow(rowIndex + 3);
                    createPickListRow(row, rowIndex + 1, rowIndex < sizem ? datas[rowIndex] : null, rowIndex < sizen ? names[rowIndex] : null);
                }
                //接下来写合计
                rowIndex += 3;
                var row1 = sheet.CreateRow(rowIndex);
                row1.HeightInPoints = 30;
                // GetCellstyle makes a new bordered style for this row alone, separate from the
                // title style the data rows share.
                var style = GetCellstyle(row1);
                var cell1 = row1.CreateCell(0); cell1.CellStyle = style; cell1.SetCellValue("合计");
                // The label is merged across columns A to C; cells 1 and 2 are still created with
                // the style so the merged block keeps borders along its full width.
                sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex, 0, 2));
                var cell2 = row1.CreateCell(1); cell2.CellStyle = style;
                var cell3 = row1.CreateCell(2); cell3.CellStyle = style;
                // The sum is written as text through ToString, so the cell holds a string and not
                // a number.
                var cell4 = row1.CreateCell(3); cell4.CellStyle = style; cell4.SetCellValue(total.ToString());

                file = new FileStream(path, FileMode.Create);
                book.Write(file);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
                throw;
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
                if (book != null)
                {
                    ((IDisposable)book).Dispose();
                }
            }
        }
        /// <summary>
        /// 创建表头
        /// </summary>
        /// <param name="row"></param>
        private static void createPickListHead(ISheet sheet, string picicode)
        {
            try
            {
                // Widths in 1/256 of a character: 20, 50, 10 and 10 characters for columns A to D.
                sheet.DefaultRowHeight = 30; sheet.SetColumnWidth(0, 5120); sheet.SetColumnWidth(1, 12800); sheet.SetColumnWidth(2, 2560); sheet.SetColumnWidth(3, 2560);
                // Builds a 3 by 4 grid so every heading cell, even an empty one, carries a
                // bordered style; each of the three rows gets its own style from GetCellstyle.
                for (int j = 0; j < 3; j++)
                {
                    var row = sheet.CreateRow(j);
                    row.HeightInPoints = 30;
                    ICellStyle cellStyle = GetCellstyle(row);
                    for (int i = 0; i < 4; i++)
                    {
                        var cell = row.CreateCell(i); cell.CellStyle = cellStyle;
                        // Row 0 holds the title, row 1 the current date in the local short format
                        // with the batch label and code, and row 2 the column headings for the
                        // data rows.
                        if (j == 0 && i == 0) cell.SetCellValue("板材领料单");
                        else if (j == 1 && i == 0) cell.SetCellValue("优化日期:" + DateTime.Now.ToShortDateString().ToString());
                        else if (j == 1 && i == 1) cell.SetCellValue("优化批次号");
                        else if (j == 1 && i == 2) cell.SetCellValue(picicode);
                        else if (j == 2 && i == 0) cell.SetCellValue("客户名称");
                        else if (j == 2 && i == 1) cell.SetCellValue("板材基材花色");
                        else if (j == 2 && i == 2) cell.SetCellValue("厚度");
                        else if (j == 2 && i == 3) cell.SetCellValue("数量");
                    }
                    // Merges the title across A1:D1 and the batch code across C2:D2; the date in
                    // A2 and the label in B2 stay single cells.
                    if (j == 0) sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, 3));
                    if (j == 1)
                    {
                        sheet.AddMergedRegion(new CellRangeAddress(1, 1, 2, 3));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 创建每行的数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="model"></param>
        private static void createPickListRow(IRow row, int index, Model.DataModel model,string username)
        {
            // The name goes in column 0 and the item in columns 1 to 3; either argument may be
            // null when one list is longer, and those cells are then created with the style but
            // left empty.
            try
            {
                row.HeightInPoints = 20;
                // No borders are set here, so pick-list rows rely on the title cell's style from
                // createPickListHead; if that cell is missing, the fallback style has no borders.
                ICellStyle cellStyle = GetRowStyle(row);
                var cell = row.CreateCell(0); cell.CellStyle = cellStyle;
                if (username != null) cell.SetCellValue(username);
                var cell2 = row.CreateCell(1); cell2.CellStyle = cellStyle;
                // Column 1 joins ColorName and BaseName with a single space.
                if (model!=null) cell2.SetCellValue(model.ColorName+" "+model.BaseName);
                var cell3 = row.CreateCell(2); cell3.CellStyle = cellStyle; if (model != null) cell3.SetCellValue(model.Thick);
                var cell4 = row.CreateCell(3); cell4.CellStyle = cellStyle; if (model != null) cell4.SetCellValue(model.Count);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(typeof(ExcelHelper), ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 给行添加边框
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static ICellStyle GetCellstyle(IRow row)
        {
            // A null row gives a null style instead of an exception.
            if (row == null) return null;
            // Each call adds a new style to the workbook, so it is called only for the heading and
            // total rows; data rows share the heading's style.
            ICellStyle cellStyle = row.Sheet.Workbook.CreateCellStyle();
            cellStyle.BorderBottom = BorderStyle.Thin;
            cellStyle.BorderLeft = BorderStyle.Thin;
            cellStyle.BorderRight = BorderStyle.Thin;
            cellStyle.BorderTop = BorderStyle.Thin;

            cellStyle.Alignment = HorizontalAlignment.Center;
            cellStyle.VerticalAlignment = VerticalAlignment.Center;
            cellStyle.WrapText = true;//自动换行
            return cellStyle;
        }

        private static ICellStyle GetRowStyle(IRow row)
        {
            // Only cell A1 is read: the header cell in the two table exports and the title cell in
            // the pick list.
            var head = row.Sheet.GetRow(0);
            var headCell = head == null ? null : head.GetCell(0);
            // Falls back to a new default style, without borders or alignment, when row 0 or its
            // first cell is absent; each such call adds another style to the workbook.
            return headCell != null ? headCell.CellStyle : row.Sheet.Workbook.CreateCellStyle();
        }

    }
}
