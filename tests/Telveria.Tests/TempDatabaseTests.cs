using System;
using System.IO;
using Telveria.FW.BaseDAO;
using Telveria.FW.Common;
using Xunit;

namespace Telveria.Tests
{
    /// <summary>
    /// Gives each test a fresh database in a temporary folder, built by ScriptUpdate from the shipped
    /// scripts, with the Constant texts filled.
    /// </summary>
    public abstract class TempDatabaseTests : IDisposable
    {
        protected static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        protected static readonly string Scripts = Path.Combine(Output, "SQLScripts");
        protected readonly string _folder = Path.Combine(Path.GetTempPath(), "TelveriaTests_" + Guid.NewGuid().ToString("N"));

        protected TempDatabaseTests()
        {
            Directory.CreateDirectory(_folder);
            GlobalParameters.DatabaseFilePath = Path.Combine(_folder, "TelveriaCal.db3");
            Assert.True(SQLiteDataHelper.ScriptUpdate(SQLiteDataHelper.Instance.Connection, "TelveriaCal", Scripts));
            Constant.Constants();
        }

        public virtual void Dispose()
        {
            SQLiteDataHelper.Instance.Connection.Close();
            Directory.Delete(_folder, true);
        }
    }
}
