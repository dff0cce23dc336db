/*
 * Reads, writes and updates .xls workbooks through the Jet 4.0 OLE DB provider, which exposes each
 * worksheet as a table named "SheetName$". Each public method removes semicolons from the path,
 * builds a connection string, opens one connection, runs one or more SQL commands on it, and
 * closes and disposes it in a finally block. Inserts go one row at a time as statements built by
 * GetInsertSQL, whose values pass through EscapeSqlValue. Updates are built from argument tuples
 * or taken verbatim. Copy produces a writable workbook from a template, and the insert and update
 * methods do nothing when the target file does not exist.
 */
namespace Telveria.FW.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.IO;

    /// <summary>
    /// ADO方式创建Excel
    /// </summary>
    public class ADOExcelCreater
    {
        #region DataTable操作
        /// <summary>
        /// 把DataTable按行批量插入到Excel中，可自动创建多个Sheet页和扩展到Excel支持的最大行数
        /// </summary>
        /// <param name="fileName">要插入的Excel全名</param>
        /// <param name="datatable">数据表</param>
        public static void DataTableToExcel(string fileName, DataTable datatable)
        {
            ///确定表格中是否有数据并且是否存在此路径下的Excel文件.
            if (datatable != null && datatable.Rows.Count > 0 && File.Exists(fileName))
            {
                ///路径中有分等号,去掉此符号.
                if (fileName.Contains(";"))
                {
                    // Semicolons separate keys in the OLE DB connection string built next, so the
                    // path must not contain any.
                    fileName = fileName.Replace(";", string.Empty);
                }

                // "Excel 8.0" selects the .xls format. No HDR key is given, so the provider's
                // default treats each sheet's first row as column names.
                string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;'", fileName);
                OleDbConnection conn = new OleDbConnection(connString);
                int rowCount = datatable.Rows.Count;
                try
                {
                    conn.Open();

                    //计算工作表数,每个工作表存储65000行.
                    int pageSize = 65000;
                    // Ceiling division with rowCount of at least 1: 65000 rows give 1 sheet, 65001
                    // give 2, and 130001 give 3.
                    int sheetcount = (rowCount - 1) / pageSize + 1;
                    int rowIndex = 0;
                    for (int i = 0; i < sheetcount; i++)
                    {
                        // Sheets are always addressed as "Sheet1$", "Sheet2$" and so on. The "$"
                        // suffix names the whole worksheet in Jet's Excel SQL.
                        string sheetName = string.Format("Sheet{0}$", i + 1);

                        //在当前工作表页面创建记录界面.
                        for (int j = 0; j < pageSize; j++)
                        {
                            // Stops filling the last sheet early. With 70000 rows, the second pass
                            // breaks after rows 65000 to 69999.
                            if (rowIndex >= rowCount)
                            {
                                break;
                            }
                            // rowIndex is not reset per sheet, so the second sheet continues at
                            // DataTable row 65000.
                            string sql = GetInsertSQL(datatable, rowIndex, sheetName);
                            rowIndex++;
                            // One command per row on the shared connection. If any row fails, the
                            // loop ends and the rows before it stay written.
                            OleDbCommand cmd = new OleDbCommand(sql, conn);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch
                {
                    // A bare throw rethrows the exception unchanged, and the finally block still
                    // releases the workbook.
                    throw;
                }
                finally
                {
                    // Runs on both success and failure, so the file handle is not held after the
                    // call.
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 把DataTable按行插入到Excel中的某个Sheet中
        /// </summary>
        /// <param name="fileName">要插入的Excel全名</param>
        /// <param name="sheetname">要插入的Sheet表名</param>
        /// <param name="datatable">数据表</param>
        public static void DataTableToExcel(string fileName, string sheetName, DataTable datatable)
        {
            ///确定表格中是否有数据并且是否存在此路径下的Excel文件.
            if (datatable != null && datatable.Rows.Count > 0 && datatable.Rows.Count <= 65000 && File.Exists(fileName))
            {
                ///路径中有分等号,去掉此符号.
                if (fileName.Contains(";"))
                {
                    // Same semicolon removal as in the other overload, for the same
                    // connection-string reason.
                    fileName = fileName.Replace(";", string.Empty);
                }
                // Only reached for 1 to 65000 rows. Larger tables are skipped without an error
                // rather than split across sheets as the other overload does.
                string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;'", fileName);
                OleDbConnection conn = new OleDbConnection(connString);
                int rowCount = datatable.Rows.Count;

                try
                {
                    conn.Open();

                    for (int i = 0; i < rowCount; i++)
                    {
                        // The caller passes the bare sheet name, such as "Data", and it is
                        // addressed as [Data$]. The same name is rebuilt for every row.
                        string sheetName2 = string.Format("{0}$", sheetName);
                        string sql = GetInsertSQL(datatable, i, sheetName2);
                        OleDbCommand cmd = new OleDbCommand(sql, conn);
                        // Rows are inserted in DataTable order, one command each. A failure stops
                        // the loop with the earlier rows already written.
                        cmd.ExecuteNonQuery();
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        //生成插入Excel语句.
        private static string GetInsertSQL(DataTable table, int rowIndex, string sheetName)
        {
            // An out-of-range index yields an empty string instead of throwing. Both callers only
            // pass indices below Rows.Count.
            if (rowIndex > table.Rows.Count - 1)
            {
                return string.Empty;
            }
            string strArray = string.Empty;
            string[] strValueArray = new string[table.Columns.Count];

            for (int i = 0; i < table.Columns.Count; i++)
            {
                // Every value is sent as a quoted text literal, whatever its column type.
                // Convert.ToString turns DBNull into an empty string, so nulls are written as ''.
                strValueArray[i] = string.Format("'{0}'", EscapeSqlValue(Convert.ToString(table.Rows[rowIndex][i])));
            }

            // Values come in column order with no column list, so they must match the sheet's
            // columns by position. For example, 1 and A'B give Insert Into [Sheet1$] Values('1',
            // 'A''B').
            strArray = string.Join(", ", strValueArray);
            string strSQLString = string.Format("Insert Into [{0}] Values({1})", sheetName, strArray);
            return strSQLString;
        }

        //转义SQL字符串中的单引号.
        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so O'Brien
            // becomes O''Brien. A null input is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion

        #region 拷贝模板Excel
        /// <summary>
        /// 拷贝模板Excel文件到指定目录下
        /// </summary>
        /// <param name="templateName">完整的Excel 模板名</param>
        /// <param name="excelName">存储的Excel全名</param>
        public static void Copy(string templateName, string excelName)
        {
            try
            {
                //判断模板Excel是否存在.
                if (!File.Exists(templateName))
                {
                    // A missing template throws before the destination file is touched.
                    throw new Exception(Constant.MESSAGE_I_TEMPLATE_NOT_EXIST);
                }

                //存储文件目录下是否存在此Excel文件，存在就删除，再拷贝.
                if (File.Exists(excelName))
                {
                    FileInfo oldFileInfo = new FileInfo(excelName);
                    // FileInfo.Delete fails on a read-only file, so the flag is cleared first and
                    // the other attributes are kept.
                    if ((oldFileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        oldFileInfo.Attributes = oldFileInfo.Attributes & ~FileAttributes.ReadOnly;
                    }

                    // The old file is removed because File.Copy without the overwrite argument
                    // throws when the destination exists.
                    oldFileInfo.Delete();
                }

                //拷贝模板文件.
                File.Copy(templateName, excelName);

                //判断文件的属性是否是只读，如果是只读则取消之.
                FileInfo currFileInfo = new FileInfo(excelName);
                // Clears a read-only flag on the new copy so later OLE DB writes can open it.
                if ((currFileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    currFileInfo.Attributes = currFileInfo.Attributes & ~FileAttributes.ReadOnly;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 读取Excel文件中的数据到Datatble中
        /// <summary>
        /// 从Excel文件中读取数据
        /// </summary>
        /// <param name="fileName">完整的Excel文件名</param>
        /// <param name="sheetName">需要读取的Sheet表名</param>
        /// <returns></returns>
        public static DataTable GetTableFromExcel(string fileName, string sheetName)
        {
            // Returns an empty table with no columns, never null, when the file is missing or the
            // sheet name is empty.
            DataTable dt = new DataTable();

            ///fileName不存在,sheet表为空则直接返回.
            if (!File.Exists(fileName) || string.IsNullOrEmpty(sheetName))
            {
                return dt;
            }

            ///路径中有分等号,去掉此符号.
            if (fileName.Contains(";"))
            {
                fileName = fileName.Replace(";", string.Empty);
            }

            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;'", fileName);
            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();
                // The sheet name is given without "$". For example, "Data" reads [Data$], and its
                // first row supplies the column names.
                string sql = string.Format("SELECT * FROM [{0}$]", sheetName);
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                OleDbDataAdapter ada = new OleDbDataAdapter();
                ada.SelectCommand = cmd;
                // Fill creates columns from the result schema and adds every row. The connection
                // stays open until the finally block.
                ada.Fill(dt);
            }
            catch
            {
                throw;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            return dt;
        }
        #endregion

        #region 更新Excel数据
        /// <summary>
        /// 更新Excel中某个Sheet表中某个数据.
        /// </summary>
        /// <param name="fileName">Excel完整路径名.</param>
        /// <param name="sheetName">Sheet表.</param>
        /// <param name="column">需要更新的列明.</param>
        /// <param name="key">更新行的关键字.</param>
        /// <param name="value">更新为某个值.</param>
        public static void UpdateTableInExcel(string fileName, string sheetName, string column, string key, string value)
        {
            ///fileName不存在,sheet表为空则直接返回.
            if (!File.Exists(fileName) || string.IsNullOrEmpty(sheetName))
            {
                // A missing file or an empty sheet name ends the call silently, with nothing
                // updated.
                return;
            }

            ///路径中有分等号,去掉此符号.
            if (fileName.Contains(";"))
            {
                fileName = fileName.Replace(";", string.Empty);
            }

            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;'", fileName);
            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();
                // Only the value and key are escaped. The column name is inserted as given, so a
                // name with spaces must arrive bracketed. With column Port, key Hello420 and value
                // Port D, every row whose Port equals Hello420 changes.
                string sql = string.Format("UPDATE [{0}$] SET {1} = '{2}' WHERE {1} = '{3}'", sheetName, column, EscapeSqlValue(value), EscapeSqlValue(key));

                OleDbCommand cmd = new OleDbCommand(sql, conn);
                int rowsAffected = cmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 更新Excel数据
        /// </summary>
        /// <param name="fileName">Excel路径名</param>
        /// <param name="sqlList">逗号分隔的列表形式(更新语句,更新列,更新值,查询值),注意查询值必须能确定表格中的某一列.
        /// UPDATE [Page1$] SET [Port] = 'Port D' WHERE [Port] = 'Hello420'</param>
        public static void UpdateTableInExcel(string fileName, ArrayList sqlList)
        {
            // A null, empty or nonexistent path returns without doing anything.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }

            ///路径中有分等号,去掉此符号.
            if (fileName.Contains(";"))
            {
                fileName = fileName.Replace(";", string.Empty);
            }

            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;'", fileName);
            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();

                // Each element must be a string, because the foreach casts it. Items run in list
                // order on one connection.
                foreach (string item in sqlList)
                {
                    // Fields are split on commas, so "Page1,Port,Port D,Hello420" gives sheet,
                    // column, new value and key. For this reason no field may contain a comma.
                    string[] parts = item.Split(',');
                    // Only fields from index 2 on are escaped. The sheet and column stay as they
                    // are because they go inside brackets.
                    for (int k = 2; k < parts.Length; k++)
                    {
                        parts[k] = EscapeSqlValue(parts[k]);
                    }
                    // The string array fills placeholders 0 to 3. Fewer than four fields throws a
                    // FormatException, and any extra fields are ignored.
                    string sql = string.Format("UPDATE [{0}$] SET [{1}] = '{2}' WHERE [{1}] = '{3}'", parts);

                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    int rowsAffected = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 更新Excel数据
        /// </summary>
        /// <param name="fileName">Excel路径名</param>
        /// <param name="sqlList">Sql语句列表</param>
        public static void UpdateTableInExcel(string fileName, List<string> sqlList)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }

            if (fileName.Contains(";"))
            {
                fileName = fileName.Replace(";", string.Empty);
            }

            // Unlike the other overloads, this one quotes the path and sets hdr=no. The provider
            // then names the columns F1, F2 and so on and treats the first row as data, so the
            // statements must use those names.
            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties='Excel 8.0;hdr=no'", fileName);
            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();

                // Statements run verbatim and in list order. A failure stops the loop with the
                // earlier updates already applied.
                foreach (string sql in sqlList)
                {
                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    int rowsAffected = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 更新Excel数据
        /// </summary>
        /// <param name="fileName">Excel路径名</param>
        /// <param name="sqlList">逗号分隔的列表形式(更新语句,更新列,更新值,查询值),注意查询值必须能确定表格中的某一列.
        /// UPDATE [Page1$] SET [Port] = 'Port D' WHERE [Port] = 'Hello420'</param>
        public static void UpdateTableInExcel(string fileName, List<List<string>> sqlList)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }

            if (fileName.Contains(";"))
            {
                fileName = fileName.Replace(";", string.Empty);
            }

            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0;'", fileName);
            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();

                foreach (List<string> item in sqlList)
                {
                    string[] itemArray = item.ToArray();
                    // Items with fewer than four entries are skipped rather than causing a format
                    // error, and entries after index 3 are ignored.
                    if (itemArray.Length < 4)
                    {
                        continue;
                    }

                    // The new value and the key are escaped, while the sheet and column names at 0
                    // and 1 go into brackets unchanged.
                    itemArray[2] = EscapeSqlValue(itemArray[2]);
                    itemArray[3] = EscapeSqlValue(itemArray[3]);
                    // For example, ["Page1","Port","Port D","Hello420"] gives UPDATE [Page1$] SET
                    // [Port] = 'Port D' WHERE [Port] = 'Hello420'.
                    string sql = string.Format("UPDATE [{0}$] SET [{1}] = '{2}' WHERE [{1}] = '{3}'", itemArray);

                    OleDbCommand cmd = new OleDbCommand(sql, conn);
                    int rowsAffected = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }
        #endregion
    }
}
