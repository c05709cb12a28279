using System.IO;
using Bravivia;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace RallaRen.Tests
{
    /// <summary>
    /// A fresh test database made from the shipped schema; MyDB.ConStr points at it.
    /// </summary>
    static class TestDb
    {
        const string Folder = "/var/lib/firebird/3.0/data";
        static int count;

        /// <summary>The program's folder: the test host runs from the SDK, so appPath is not it.</summary>
        public static readonly string AppDir = System.AppDomain.CurrentDomain.BaseDirectory;

        static TestDb()
        {
            Variables.AppThemes = System.IO.Path.Combine(AppDir, "Themes", "Default");
            foreach (var old in Directory.GetFiles(Folder, "rallaren_test_*.fdb"))
                File.Delete(old);
        }

        public static void Create()
        {
            // The program leaves connections open (BukaData), so each test gets a database of its own.
            var path = Folder + "/rallaren_test_" + (++count) + ".fdb";
            var csb = new FbConnectionStringBuilder(MyDB.ConStr) { Database = path, DataSource = "localhost" };
            FbConnection.CreateDatabase(csb.ToString());
            MyDB.ConStr = csb.ToString();
            var script = new FbScript(File.ReadAllText(System.IO.Path.Combine(AppDir, "Database", "schema.sql")));
            script.Parse();
            using (var connection = new FbConnection(MyDB.ConStr))
            {
                var batch = new FbBatchExecution(connection);
                batch.AppendSqlStatements(script);
                batch.Execute();
            }
        }

        public static void Run(params string[] sql)
        {
            foreach (var s in sql)
                Xunit.Assert.True(FirebirdAccess.RunQuery(s), s);
        }
    }
}
