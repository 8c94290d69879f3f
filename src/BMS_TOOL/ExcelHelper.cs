/*
 * Builds and edits legacy .xls workbooks with NPOI and loads sheets back into DataTables. One
 * in-memory workbook is either loaded by OpenFile or left empty after CreatFile, then filled with
 * new sheets by the CreatISheet overloads or extended by AddRows. Save writes it to the path that
 * CreatFile or OpenFile recorded, so one of those must run first. The fs field is shared by
 * OpenFile, Save and Close, and Save leaves its write stream open in it until Close runs.
 * GetSheetData and CopySheet read their own workbooks from the paths they are given and leave the
 * shared one untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace BMS_TOOL
{

    public class ExcelHelper
    {
        //声明一个excel表格  NPOI.XSSF.UserModel.XSSFWorkbook是Excel2007里面的 xlsx   NPOI.HSSF.UserModel.HSSFWorkbook是Excel97-2003的 .xls
        HSSFWorkbook workbook = new HSSFWorkbook();
        //FileStream对象   表示在磁盘中文件中的一个Stream
        private FileStream fs = null;
        /// <summary>
        /// Target path for Save. It stays empty until CreatFile or OpenFile sets it, and with an
        /// empty path the FileStream in Save throws, so Save returns false.
        /// </summary>
        private string filePath = "";
        /// <summary>
        ///获取表单数量
        /// </summary>
        public int SheetNumber { get; private set; }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool CreatFile(string path)
        {
            // Only records the path: nothing is written to disk until Save. The in-memory workbook
            // is not reset, so sheets made before this call are kept. The assignment cannot throw,
            // so the result is true.
            bool flag = false;
            try
            {
                filePath = path;
                flag=true;
            }
            catch 
            {

            }
            return flag;
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool OpenFile(string path)
        {
            bool flag=false;
            try
            {
                // The path is stored before the file is opened, so a later Save targets it even
                // when loading fails and false is returned.
                filePath = path;
                fs = File.OpenRead(path);
                // Replaces the in-memory workbook; the read stream is closed once it is loaded.
                workbook = new HSSFWorkbook(fs);
                // The workbook has been read fully into memory, so the source file is released
                // here and Save can later overwrite the same path.
                fs.Close();
                SheetNumber = workbook.NumberOfSheets;
                flag = true;
            }
            catch 
            {

            }
            return flag;
        }
        /// <summary>
        /// 关闭文件
        /// </summary>
        public void Close()
        {
            // After OpenFile the stream in fs is already closed, so this matters mainly after
            // Save, whose write stream stays open until this call.
            if (fs != null)
            {
                fs.Close();
            }

        }
        /// <summary>
        /// 保存文件
        /// </summary>
        public bool Save()
        {
            bool flag = false;
            try
            {
                // The workbook is serialised into memory first, so an exception from Write happens
                // before the target file is truncated.
                MemoryStream ms = new System.IO.MemoryStream();
                workbook.Write(ms);
                byte[] buffer = ms.ToArray();
                // The file is opened with Create, which truncates it, and the stream is kept in fs,
                // so only Close() releases it.
                fs = new FileStream(filePath, FileMode.Create);
                fs.Write(buffer, 0, buffer.Length);
                ms.Close();
                // Flush pushes the bytes to disk, but the handle stays open in fs.
                fs.Flush();
                flag = true;
            }
            catch
            {

            }

            return flag;
        }
        /// <summary>
        /// 读数据返回datatable
        /// </summary>
        /// <param name="path"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public DataTable GetSheetData(string path, string sheetName)
        {
            // Each sheet row i from 0 to LastRowNum becomes table row i, header row included.
            // Missing rows still add an empty DataRow, so the indices stay aligned. There is no
            // try/catch here, so a missing file or sheet reaches the caller as an exception.
            DataTable dataTable = new DataTable();
            HSSFWorkbook hssfworkbook;
            using (FileStream stream = new FileStream(path, FileMode.Open))
            {
                hssfworkbook = new HSSFWorkbook(stream);
            }
            ISheet sheet = hssfworkbook.GetSheet(sheetName);
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                dataTable.Rows.Add();
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                // LastCellNum is one past the last cell index. Columns are added as wider rows
                // appear: if row 0 has 3 cells and row 1 has 5, columns grow from 3 to 5 at row 1,
                // and row 0 leaves the extra two empty.
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    if (dataTable.Columns.Count <= j)
                    {
                        dataTable.Columns.Add();
                    }
                    ICell cell = row.GetCell(j);
                    // Stores the ICell that GetCell returns, which is null where the row has no
                    // cell at index j.
                    dataTable.Rows[i][j] = cell;

                }
             }
            return dataTable;
        }



        /// <summary>
        /// 将DataGridView的数据输入到Excel表格中
        /// </summary>
        public bool CreatISheet(string sheet_name, DataGridView dataGridView,bool Lock)
        {
            // CreateSheet appends the sheet, so workbook.Count-1 below is the index of this new
            // sheet. A duplicate sheet name throws, and this method does not catch it.
            ISheet sheet = workbook.CreateSheet(sheet_name);
            //设置锁
            if (Lock)
            {
                // A locked sheet is both protected and hidden. Its cell styles get IsLocked = true
                // below, so its cells cannot be edited once protection is on.
                sheet.ProtectSheet("password");
                workbook.SetSheetHidden(workbook.Count-1, true);
            }
            //设置标题
            IRow rowHeader = sheet.CreateRow(0);
            // Freezing at column 0, row 1 keeps the header row visible while scrolling.
            sheet.CreateFreezePane(0, 1);
            // Row height is in twentieths of a point: 350 gives 17.5 pt. Each data row below gets
            // the same height.
            rowHeader.Height = 350;
            //设置样式
            HSSFCellStyle[] style = new HSSFCellStyle[5];
            for (int i = 0; i < style.Length; i++)
            {
                style[i] = (HSSFCellStyle)workbook.CreateCellStyle();
                style[i].Alignment = HorizontalAlignment.Center;
                style[i].FillPattern = FillPattern.SolidForeground;
                style[i].BorderTop = BorderStyle.Thin;
                style[i].BorderBottom = BorderStyle.Thin;
                style[i].BorderLeft = BorderStyle.Thin;
                style[i].BorderRight = BorderStyle.Thin;
                style[i].IsLocked = Lock;
            }
            style[0].DataFormat = HSSFDataFormat.GetBuiltinFormat("D");
            style[0].FillForegroundColor = (short)IndexedColors.Yellow.Index;

            style[1].DataFormat = HSSFDataFormat.GetBuiltinFormat("D");
            style[1].FillForegroundColor = (short)IndexedColors.Green.Index;

            style[2].DataFormat = HSSFDataFormat.GetBuiltinFormat("D");
            style[2].FillForegroundColor = (short)IndexedColors.White.Index;

            style[3].DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");
            style[3].FillForegroundColor = (short)IndexedColors.White.Index;

            style[4].DataFormat = HSSFDataFormat.GetBuiltinFormat("TEXT");
            style[4].FillForegroundColor = (short)IndexedColors.White.Index;


            for (int j = 0; j < dataGridView.ColumnCount; j++)
            {
                ICell headerCell = rowHeader.CreateCell(j);
                headerCell.CellStyle = style[4];
                headerCell.SetCellValue(dataGridView.Columns[j].HeaderText);
            }

            // Grid row i goes to sheet row i + 1, under the header.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                rowHeader = sheet.CreateRow(i + 1);
                rowHeader.Height = 350;
                for (int j = 0; j < dataGridView.ColumnCount; j++)
                {
                    // The cell is created as a string cell, but a numeric SetCellValue below turns
                    // it into a numeric cell.
                    ICell Cell = rowHeader.CreateCell(j, CellType.String);
                    object value = dataGridView.Rows[i].Cells[j].Value;
                    // Only a boxed Int32 takes this branch. Long, decimal, DateTime, null and any
                    // other type reach the final else and are written as empty text.
                    if (value is Int32)

                    {
                        // Color equality in .NET also compares whether a colour is named, so only
                        // cells set to the named Yellow or Green match. A colour built from the
                        // same ARGB value gets the white style.
                        if (dataGridView.Rows[i].Cells[j].Style.BackColor == Color.Yellow)
                        {
                            Cell.CellStyle = style[0];
                        }
                        else if (dataGridView.Rows[i].Cells[j].Style.BackColor == Color.Green)
                        {
                            Cell.CellStyle = style[1];
                        }
                        else
                        {
                            Cell.CellStyle = style[2];
                        }
                        Cell.SetCellValue((int)dataGridView.Rows[i].Cells[j].Value);
                    }
                    else if (value is float)
                    {
                        // The float is widened to double because SetCellValue stores numbers as
                        // double.
                        double temp = (float)dataGridView.Rows[i].Cells[j].Value;
                        Cell.SetCellValue(temp);
                        Cell.CellStyle = style[3];
                    }
                    else if (value is double)
                    {
                        double temp = (double)dataGridView.Rows[i].Cells[j].Value;
                        Cell.SetCellValue(temp);
                        Cell.CellStyle = style[3];
                    }
                    else if (value is string)
                    {
                        Cell.SetCellValue((string)dataGridView.Rows[i].Cells[j].Value);
                        Cell.CellStyle = style[4];
                    }
                    else
                    {
                        Cell.SetCellValue("");
                        Cell.CellStyle = style[4];
                    }
                }
                // Lets the UI process pending messages between rows, which keeps the window
                // responsive during long exports. Other UI handlers can run in the middle of this
                // loop.
                System.Windows.Forms.Application.DoEvents();
            }

            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                // The grid width in pixels becomes NPOI's 1/256-character units at about 6 px per
                // character. For example, 120 px gives 120*256/6 = 5120, which is 20 characters.
                // The value is capped at 25600 (100 characters).
                int temp = dataGridView.Columns[i].Width * 256 / 6;
                if (temp > 25600)
                {
                    temp = 25600;
                }
                sheet.SetColumnWidth(i, temp);
            }
            sheet.CreateFreezePane(0, 1);
            return true;
        }


        /// <summary>
        /// 将DataGridView的数据输入到Excel表格中
        /// </summary>
        /// <param name="header_text">各列的名称</param>
        public bool CreatISheet(string sheet_name, List<string> header_text, List<DataGridViewRow> list,bool Lock)
        {
            // The font is used only by TextRenderer to measure text in pixels for column widths.
            Font font = new Font("微软雅黑", 9);
            ISheet sheet = workbook.CreateSheet(sheet_name);
            //设置锁
            if (Lock)
            {
                sheet.ProtectSheet("password");
                workbook.SetSheetHidden(workbook.Count-1, true);
            }
            //设置标题
            IRow rowHeader = sheet.CreateRow(0);
            sheet.CreateFreezePane(0, 1);
            rowHeader.Height = 350;
            //设置样式
            HSSFCellStyle[] style = new HSSFCellStyle[5];
            for (int i = 0; i < style.Length; i++)
            {
                style[i] = (HSSFCellStyle)workbook.CreateCellStyle();
                style[i].Alignment = HorizontalAlignment.Center;
                style[i].FillPattern = FillPattern.SolidForeground;
                style[i].BorderTop = BorderStyle.Thin;
                style[i].BorderBottom = BorderStyle.Thin;
                style[i].BorderLeft = BorderStyle.Thin;
                style[i].BorderRight = BorderStyle.Thin;
                style[i].IsLocked = Lock;
            }
            style[0].DataFormat = HSSFDataFormat.GetBuiltinFormat("D");
            style[0].FillForegroundColor = (short)IndexedColors.Yellow.Index;

            style[1].DataFormat = HSSFDataFormat.GetBuiltinFormat("D");
            style[1].FillForegroundColor = (short)IndexedColors.Green.Index;

            style[2].DataFormat = HSSFDataFormat.GetBuiltinFormat("D");
            style[2].FillForegroundColor = (short)IndexedColors.White.Index;

            style[3].DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00");
            style[3].FillForegroundColor = (short)IndexedColors.White.Index;

            style[4].DataFormat = HSSFDataFormat.GetBuiltinFormat("TEXT");
            style[4].FillForegroundColor = (short)IndexedColors.White.Index;


            // Holds the widest pixel width seen per column, starting from the header text. Every
            // row must have no more cells than header_text.Count, because col_length is indexed by
            // cell position.
            int[] col_length = new int[header_text.Count];
            for (int j = 0; j < header_text.Count; j++)
            {
                ICell headerCell = rowHeader.CreateCell(j);
                headerCell.CellStyle = style[4];
                headerCell.SetCellValue(header_text[j]);
                Size size = TextRenderer.MeasureText(header_text[j], font);
                col_length[j] = size.Width;
            }

            for (int i = 0; i < list.Count; i++)
            {
                rowHeader = sheet.CreateRow(i + 1);
                rowHeader.Height = 350;
                // Each row is walked by its own cell count, so a shorter row leaves its remaining
                // cells uncreated.
                for (int j = 0; j < list[i].Cells.Count; j++)
                {
                    ICell Cell = rowHeader.CreateCell(j, CellType.String);
                    object value = list[i].Cells[j].Value;
                    // Every cell value is measured as text; a null value is measured as empty
                    // text.
                    Size size = TextRenderer.MeasureText(Convert.ToString(value),font);
                    if (col_length[j] < size.Width)
                    {
                        col_length[j] = size.Width;
                    }
                    if (value is Int32)

                    {
                        if (list[i].Cells[j].Style.BackColor == Color.Yellow)
                        {
                            Cell.CellStyle = style[0];
                        }
                        else if (list[i].Cells[j].Style.BackColor == Color.Green)
                        {
                            Cell.CellStyle = style[1];
                        }
                        else
                        {
                            Cell.CellStyle = style[2];
                        }
                        Cell.SetCellValue((int)list[i].Cells[j].Value);
                    }
                    else if (value is float)
                    {
                        double temp = (float)list[i].Cells[j].Value;
                        Cell.SetCellValue(temp);
                        Cell.CellStyle = style[3];
                    }
                    else if (value is double)
                    {
                        double temp = (double)list[i].Cells[j].Value;
                        Cell.SetCellValue(temp);
                        Cell.CellStyle = style[3];
                    }
                    else if (value is string)
                    {
                        Cell.SetCellValue((string)list[i].Cells[j].Value);
                        Cell.CellStyle = style[4];
                    }
                    else
                    {
                        Cell.SetCellValue("");
                        Cell.CellStyle = style[4];
                    }
                }
                System.Windows.Forms.Application.DoEvents();
            }             
            for (int i = 0; i < header_text.Count; i++)
            {
                // Pixels become 1/256-character units at 45 per pixel. For example, 80 px gives
                // 3600 (about 14 characters). The value is capped at 25600.
                int temp = col_length[i]*45;
                if (temp > 25600)
                {
                    temp = 25600;
                }
                sheet.SetColumnWidth(i, temp);
            }
            sheet.CreateFreezePane(0, 1);
            return true;
        }

        /// <summary>
        /// 复制表单到新表格
        /// </summary>
        /// <param name="sourcePath">源Excel</param>
        /// <param name="destinationPath">新Excel</param>
        /// <returns></returns>
        public bool CopySheet(string sourcePath,string destinationPath)
        {
            try
            {
                // This local fs hides the field of the same name, so Close() never sees these
                // streams.
                FileStream fs = new FileStream(sourcePath, FileMode.Open, FileAccess.Read);

                // The copy goes through NPOI: the whole source is parsed and written out again,
                // not copied byte for byte. The shared workbook is not involved.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(fs);
                // FileMode.Create truncates an existing destination. Any failure returns false.
                fs = new FileStream(destinationPath, FileMode.Create);
                hssfworkbook.Write(fs);
                fs.Close();
                
                return true;
            }
            catch
            {

            }
            return false;

        }

        /// <summary>
        /// 在已有sheet中添加列表
        /// </summary>
        /// <param name="sheetIndex">指定sheet序号</param>
        /// <param name="list">数据列表</param>
        /// <returns></returns>
        public bool AddRows(int sheetIndex, List<DataGridViewRow> list)
        {
            Font font = new Font("微软雅黑", 9);
            try
            {
                // Works on the shared workbook, so Save must be called afterwards to persist the
                // rows.
                ISheet sheet = workbook.GetSheetAt(sheetIndex);
                // New rows start after the last used row. A sheet with a header and 10 data rows
                // has LastRowNum 10, so appending starts at row 11.
                int lastrow = sheet.LastRowNum + 1;
                // Row 0 must exist, because a null header row throws here and the method returns
                // false.
                IRow rowHeader = sheet.GetRow(0);
                // The capacity of the header row's cell list sets how many column widths are read
                // and rewritten.
                int column_count = rowHeader.Cells.Capacity;
                List<int> col_length = new List<int>();
                for(int i=0; i < column_count; i++)
                {
                    // The current widths, in 1/256-character units, are the starting values, so a
                    // column only ever widens.
                    col_length.Add((int)sheet.GetColumnWidth(i));
                }
                for (int i = 0;  i< list.Count; i++)
                {
                    rowHeader = sheet.CreateRow(lastrow + i);
                    // A cell index at or beyond column_count makes col_length throw. The catch
                    // returns false, but rows added before that point stay in the workbook.
                    for (int j = 0; j < list[i].Cells.Count; j++)
                    {
                        ICell Cell = rowHeader.CreateCell(j);
                        string value = Convert.ToString(list[i].Cells[j].Value);
                        Size size = TextRenderer.MeasureText(value, font);
                        // The measured pixel width is scaled by 40. For example, text 50 px wide
                        // asks for 2000 units, which is used only if the current width is smaller.
                        if (col_length[j] < size.Width*40)
                        {
                            col_length[j] = size.Width * 40;
                        }
                        int intvalue = 0;
                        double doublevalue = 0;
                        // Values are typed by parsing their text. "42" becomes an integer, "3.5" a
                        // double (parsed with the current culture), and anything else, including
                        // empty text, is stored as a string.
                        if (int.TryParse(value ,out intvalue))
                        {
                            Cell.SetCellValue(intvalue);
                        }
                        else if(double.TryParse(value,out doublevalue))
                        {
                            Cell.SetCellValue(doublevalue);
                        }
                        else
                        {
                            Cell.SetCellValue(value);
                        }                             
                    }

                }
                for (int i = 0; i < column_count; i++)
                {
                    int temp = col_length[i];
                    if (temp > 25600)
                    {
                        temp = 25600;
                    }
                    sheet.SetColumnWidth(i, temp);
                }
                return true;
            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// 在已有sheet中添加列表
        /// </summary>
        /// <param name="sheetIndex">指定sheet序号</param>
        /// <param name="dataTable">数据列表</param>
        /// <returns></returns>
        public bool AddRows(int sheetIndex, DataTable dataTable)
        {
            Font font = new Font("微软雅黑", 9);
            try
            {
                // Same steps as the list overload: rows are appended after LastRowNum, and widths
                // only grow and are capped at 25600.
                ISheet sheet = workbook.GetSheetAt(sheetIndex);
                int lastrow = sheet.LastRowNum + 1;
                IRow rowHeader = sheet.GetRow(0);
                int column_count = rowHeader.Cells.Capacity;
                List<int> col_length = new List<int>();
                for (int i = 0; i < column_count; i++)
                {
                    col_length.Add((int)sheet.GetColumnWidth(i));
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    
                    rowHeader = sheet.CreateRow(lastrow + i);
                    // Every DataTable column is written, so the table must have no more columns
                    // than column_count. Otherwise col_length throws and false is returned after
                    // partial writes.
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        ICell Cell = rowHeader.CreateCell(j);
                        // A DBNull field gives empty text and is stored as an empty string cell.
                        string value = dataTable.Rows[i][j].ToString();
                        Size size = TextRenderer.MeasureText(value, font);
                        if (col_length[j] < size.Width * 40)
                        {
                            col_length[j] = size.Width * 40;
                        }
                        int intvalue = 0;
                        double doublevalue = 0;
                        if (int.TryParse(value, out intvalue))
                        {
                            Cell.SetCellValue(intvalue);
                        }
                        else if (double.TryParse(value, out doublevalue))
                        {
                            Cell.SetCellValue(doublevalue);
                        }
                        else
                        {
                            Cell.SetCellValue(value);
                        }
                    }

                }
                for (int i = 0; i < column_count; i++)
                {
                    int temp = col_length[i]; 
                    if (temp > 25600)
                    {
                        temp = 25600;
                    }
                    sheet.SetColumnWidth(i, temp);
                }
                return true;
            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// 获取使用的行数
        /// </summary>
        /// <param name="sheetIndex"></param>
        /// <returns></returns>
        public int GetRowsCount(int sheetIndex)
        {
            // Reads the shared workbook. An index out of range throws, which is not caught here.
            ISheet sheet = workbook.GetSheetAt(sheetIndex);
            // LastRowNum is zero-based, so adding 1 gives a count. A sheet with a header and 10
            // data rows returns 11.
            return sheet.LastRowNum + 1;
        }
    }
}
