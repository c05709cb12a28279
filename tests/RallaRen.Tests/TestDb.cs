using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
            // The program leaves connections open (GetData), so each test gets a database of its own.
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

        /// <summary>A fresh database with the start's configuration loaded, as the program does.</summary>
        public static void Open()
        {
            Create();
            Xunit.Assert.True(MyFunction.BukaTabelConfig());
            MyFunction.SettingDefaultGudang();
        }

        /// <summary>The rows of a query as "a|b;c|d".</summary>
        public static string Rows(string sql) =>
            string.Join(";", FirebirdAccess.GetDataTable(sql).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))));

        /// <summary>Runs an action that shows a message box, closes the box and returns its text.</summary>
        public static string CloseMessageBox(Action action)
        {
            string text = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                text = text ?? (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                box.Close();
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }

        public static void Run(params string[] sql)
        {
            foreach (var s in sql)
                Xunit.Assert.True(FirebirdAccess.RunQuery(s), s);
        }
    }
}
