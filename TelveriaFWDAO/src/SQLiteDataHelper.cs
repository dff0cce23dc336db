/*
 * Gives every DAO one shared SQLite connection and three ways to run SQL on it: a row count, the
 * first cell, or a filled DataTable. The singleton opens the connection lazily and reopens it when
 * GlobalParameters.DatabaseFilePath changes. Each static call locks that same instance, creates
 * its command on the current connection through CreateCommand, and disposes the command
 * afterwards. The GetCurrect helpers turn null and DBNull results into 0 or an empty string.
 * ScriptUpdate stands apart, bringing a given connection's schema up to date from numbered SQL
 * scripts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Telveria.FW.Common;

namespace Telveria.FW.BaseDAO
{
    /// <summary>
    /// The one connection to the database at GlobalParameters.DatabaseFilePath. Every call locks
    /// the instance, because reference scans reach the DAOs from another thread.
    /// </summary>
    public class SQLiteDataHelper
    {
        /// <summary>
        /// Created once with the type; this instance is also the lock object for every call.
        /// </summary>
        private static readonly SQLiteDataHelper _instance = new SQLiteDataHelper();
        private SQLiteConnection _connection;
        /// <summary>
        /// The path the open connection was made for, compared on each access to detect a change.
        /// </summary>
        private string _filePath;

        public static SQLiteDataHelper Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 数据库连接 (opened again when DatabaseFilePath changes)
        /// </summary>
        public SQLiteConnection Connection
        {
            get
            {
                // This is the same monitor the static methods lock, and because Monitor locks are
                // re-entrant, CreateCommand can reach this getter while the caller already holds
                // the lock.
                lock (this)
                {
                    if (_connection == null || _filePath != GlobalParameters.DatabaseFilePath)
                    {
                        if (_connection != null)
                        {
                            // The old connection is disposed before the new one replaces it.
                            _connection.Dispose();
                        }
                        _filePath = GlobalParameters.DatabaseFilePath;
                        // The native library does not map '\' the way MONO_IOMAP does for managed IO.
                        _connection = new SQLiteConnection("Data Source=" + _filePath.Replace('\\', Path.DirectorySeparatorChar));
                        _connection.Open();
                    }
                    return _connection;
                }
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params SQLiteParameter[] parameters)
        {
            lock (Instance)
            {
                // The using disposes the command only; the shared connection stays open.
                using (SQLiteCommand command = CreateCommand(sql, parameters))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object GetSingle(string sql, params SQLiteParameter[] parameters)
        {
            lock (Instance)
            {
                using (SQLiteCommand command = CreateCommand(sql, parameters))
                {
                    // ExecuteScalar gives null when the query returns no rows and DBNull when the
                    // cell is NULL, which is why callers pass the result through
                    // GetCurrectIntValue.
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// 执行查询，返回结果表
        /// </summary>
        public static DataTable Query(string sql, params SQLiteParameter[] parameters)
        {
            lock (Instance)
            {
                using (SQLiteCommand command = CreateCommand(sql, parameters))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                {
                    DataTable table = new DataTable();
                    // Fill reads all rows while the lock is held, so the returned table no longer
                    // depends on the connection.
                    adapter.Fill(table);
                    return table;
                }
            }
        }

        public static int GetCurrectIntValue(object value)
        {
            // SQLite integers arrive as long, and Convert.ToInt32 throws OverflowException above
            // int.MaxValue; no rows or a NULL cell give 0.
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToInt32(value);
        }

        public static string GetCurrectStringValue(object value)
        {
            // Text follows the same rule: null or DBNull becomes an empty string.
            return (value == null || value == DBNull.Value) ? string.Empty : value.ToString();
        }

        /// <summary>
        /// 升级数据库: runs, in number order, each script NNN.sql of scriptFolder above the
        /// version recorded for dbName in tb_DBVersion, each in its own transaction together with
        /// its version. False when a script fails; that script and the later ones are not applied.
        /// </summary>
        public static bool ScriptUpdate(SQLiteConnection connection, string dbName, string scriptFolder)
        {
            lock (Instance)
            {
                try
                {
                    // This runs on the connection passed in, which need not be the shared one; the
                    // table is created on first use and holds one version row per dbName.
                    using (SQLiteCommand command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS tb_DBVersion (Name TEXT PRIMARY KEY, Version INTEGER)", connection))
                    {
                        command.ExecuteNonQuery();
                        command.CommandText = "SELECT Version FROM tb_DBVersion WHERE Name = @Name";
                        command.Parameters.Add(new SQLiteParameter("@Name", dbName));
                        // No row for dbName means version 0, so every script runs.
                        int version = GetCurrectIntValue(command.ExecuteScalar());

                        SortedList<int, string> scripts = new SortedList<int, string>();
                        foreach (string file in Directory.GetFiles(scriptFolder, "*.sql"))
                        {
                            // File names must parse as integers, so "001.sql" becomes key 1. A
                            // non-numeric name, or two files with the same number such as "1.sql"
                            // and "001.sql", throws and makes the method return false before any
                            // script runs.
                            scripts.Add(int.Parse(Path.GetFileNameWithoutExtension(file)), file);
                        }

                        foreach (KeyValuePair<int, string> script in scripts)
                        {
                            // With version 3 and scripts 2, 4 and 5, script 2 is skipped and 4
                            // then 5 run, leaving 5 recorded.
                            if (script.Key <= version)
                            {
                                continue;
                            }
                            // If the script or the version insert throws, the transaction is
                            // disposed without Commit and rolled back, while scripts committed
                            // earlier stay applied and recorded.
                            using (SQLiteTransaction transaction = connection.BeginTransaction())
                            using (SQLiteCommand scriptCommand = new SQLiteCommand(File.ReadAllText(script.Value), connection, transaction))
                            {
                                scriptCommand.ExecuteNonQuery();
                                scriptCommand.CommandText = "INSERT OR REPLACE INTO tb_DBVersion (Name, Version) VALUES (@Name, @Version)";
                                scriptCommand.Parameters.Add(new SQLiteParameter("@Name", dbName));
                                scriptCommand.Parameters.Add(new SQLiteParameter("@Version", script.Key));
                                scriptCommand.ExecuteNonQuery();
                                transaction.Commit();
                            }
                        }
                    }
                    return true;
                }
                catch (Exception)
                {
                    // Any exception, including a missing scriptFolder, ends here as false, and its
                    // cause is not passed on.
                    return false;
                }
            }
        }

        private static SQLiteCommand CreateCommand(string sql, SQLiteParameter[] parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, Instance.Connection);
            // A null array, as when a caller passes null explicitly, adds no parameters.
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            return command;
        }
    }
}
