/*
 * Runs the data-access and report helpers in online mode, where SQL goes over HTTPS to
 * DataService.Service on a local port instead of straight to the database, and checks results,
 * error messages and the return to offline mode. The same class also covers database backup and
 * restore and the report helpers that read the company, accounting period and balances. Online
 * wraps each online action so that mode, service and certificate callback are undone even when an
 * assertion inside fails.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Bravivia;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace RallaRen.Tests
{
    public class OnlineTests
    {
        /// <summary>Runs the action in online mode against the stand-in data service on a free local port.</summary>
        static void Online(string token, Action action)
        {
            // Binding to port 0 lets the system choose a free port, which is released straight
            // away for the service to take.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The service always expects the token secret; the token argument is only what the
            // client sends, so any other value makes every call unauthorized.
            var service = new DataService.Service(port, MyDB.ConStr, "secret");
            service.Start();
            // Accepts the service's self-signed certificate, and only it, by comparing certificate
            // hashes.
            ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, errors) => cert.GetCertHashString() == service.Certificate.GetCertHashString();
            // ServiceUrl is host and port without a scheme.
            MyDB.ServiceUrl = "127.0.0.1:" + port;
            MyDB.tenant = "PT01";
            MyDB.token = token;
            MyDB.isOnline = 1;
            try { action(); }
            finally { MyDB.isOnline = 0; service.Stop(); ServicePointManager.ServerCertificateValidationCallback = null; }
        }

        [Fact]
        public void OnlineModeRunsTheSqlThroughTheDataService()
        {
            TestDb.Open();
            Online("secret", () =>
            {
                // The percent sign and ampersand check that URL encoding of the SQL and of the
                // returned rows survives the round trip.
                Assert.True(FirebirdAccess.RunQuery("insert into CARDS (NOINDEX, KODE, NAMA) values ('1-1', 'S01', 'Toko 50% & Co')"));
                var table = FirebirdAccess.GetDataTable("select NOINDEX, NAMA from CARDS");
                Assert.Equal("Toko 50% & Co", table.Rows[0]["NAMA"]);
                // The lower-case field name still finds the column.
                Assert.Equal("S01", FirebirdAccess.GetFieldResult("select kode from CARDS", "kode"));
                Assert.Equal("", FirebirdAccess.GetFieldResult("select kode from CARDS where NOINDEX = 'none'", "kode"));
                // The report call takes a JSON body holding the query and returns its rows as a
                // JSON array.
                var report = Newtonsoft.Json.Linq.JArray.Parse(Reporting.RunJsonReport("kartu", "{\"query\": \"select NAMA from CARDS\"}"));
                Assert.Equal("Toko 50% & Co", (string)report[0]["NAMA"]);
            });
            // Back offline, the row written through the service is read directly, since the
            // service was started on MyDB.ConStr.
            Assert.Equal("Toko 50% & Co", FirebirdAccess.MyLookup("NAMA", "CARDS", "KODE", "S01"));
        }

        [Fact]
        public void ServiceErrorsAreShownToTheUser()
        {
            TestDb.Open();
            Online("secret", () =>
            {
                bool ok = true;
                Assert.Contains("NOSUCHTABLE", TestDb.CloseMessageBox(() => ok = FirebirdAccess.RunQuery("delete from NOSUCHTABLE")));
                Assert.False(ok);
                var text = TestDb.CloseMessageBox(() => Assert.Equal(0, FirebirdAccess.GetDataTable("select * from NOSUCHTABLE").Rows.Count));
                // The message opens with the method name and the SQL, 38 characters; skipping 40
                // means the table name must appear again in the database error after them.
                Assert.StartsWith("GetDataTable select * from NOSUCHTABLE", text);
                Assert.Contains("NOSUCHTABLE", text.Substring(40));
                // Nothing answers on port 1, so the request itself fails; a message is still shown
                // and RunQuery returns false.
                MyDB.ServiceUrl = "127.0.0.1:1";
                Assert.NotNull(TestDb.CloseMessageBox(() => ok = FirebirdAccess.RunQuery("delete from CARDS")));
                Assert.False(ok);
            });
            // With the wrong token the service answers with status 1, and the message box shows
            // exactly its Unauthorized text.
            Online("wrong", () =>
                Assert.Equal("Unauthorized", TestDb.CloseMessageBox(() => FirebirdAccess.RunQuery("delete from CARDS"))));
        }

        [Fact]
        public void BackupRestoresIntoANewDatabase()
        {
            TestDb.Open();
            TestDb.Run("insert into CARDS (NOINDEX, KODE, NAMA) values ('1-1', 'S01', 'Pemasok')");
            var backup = Path.Combine(Path.GetTempPath(), "rallaren_test.fbk");
            File.Delete(backup);
            // BackupDB reports success through a message box rather than a return value.
            Assert.Equal("Database telah di backup", TestDb.CloseMessageBox(() => FirebirdAccess.BackupDB(backup)));
            Assert.True(File.Exists(backup));

            var restored = "/var/lib/firebird/3.0/data/rallaren_test_restored.fdb";
            // RestoreDB creates the new database and switches MyDB.ConStr to it, so the lookup
            // below reads the restored copy.
            Assert.True(FirebirdAccess.RestoreDB(backup, "localhost", restored));
            Assert.Contains(restored, MyDB.ConStr);
            Assert.Equal("Pemasok", FirebirdAccess.MyLookup("NAMA", "CARDS", "KODE", "S01"));
        }

        [Fact]
        public void RestoreFromAFileThatIsNotABackupFails()
        {
            TestDb.Open();
            var notBackup = Path.Combine(Path.GetTempPath(), "rallaren_test_not.fbk");
            File.WriteAllText(notBackup, "not a backup");
            bool ok = true;
            // A file that is not a backup makes RestoreDB return false and show a non-empty
            // message.
            var text = TestDb.CloseMessageBox(() => ok = FirebirdAccess.RestoreDB(notBackup, "localhost", "/var/lib/firebird/3.0/data/rallaren_test_bad.fdb"));
            Assert.False(ok);
            Assert.NotEmpty(text);
        }

        [Fact]
        public void ReportHelpersReadTheCompanyPeriodsAndBalances()
        {
            TestDb.Open();
            // NERACA for January 2026 holds movement 300 debit and 50 credit with opening 1000
            // debit; December 2025 holds 10 debit.
            TestDb.Run("insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-1', 'Laba Rugi Tahun Berjalan', '3-200', '1-1')",
                "insert into ACC (ACC_CODE, PARENTACCOUNT) values ('1-110', '1-100')",
                "insert into NERACA (ACC_CODE, DEBIT, KREDIT, DEBITA, KREDITA, TAHUNBULAN) values ('1-110', 300, 50, 1000, 0, 202601)",
                "insert into NERACA (ACC_CODE, DEBIT, KREDIT, DEBITA, KREDITA, TAHUNBULAN) values ('1-110', 10, 0, 0, 0, 202512)");
            SetupProgram.SaveStrTableSetupProgram("Terima kasih", "POS_FooterStruk");

            Assert.Equal("Perusahaan", Reporting.CompanyName());
            // With the flag the period reads as the month's last day, 28 for February 2026;
            // without it, just month and year.
            Assert.Equal("28 Februari 2026", Reporting.PeriodeAkuntansi(2026, 2, true));
            Assert.Equal("Februari 2026", Reporting.PeriodeAkuntansi(2026, 2, false));
            // Year times 100 plus month: 2026 × 100 + 2 = 202602.
            Assert.Equal(202602, Reporting.GetTahunBulan(2026, 2));
            // The company's accounting period is January 2026, so its first and last days are the
            // 1st and the 31st.
            Assert.Equal(2026, Reporting.GetPeriodeTahunAcc());
            Assert.Equal(1, Reporting.GetPeriodeBulanAcc());
            Assert.Equal("3-200", Reporting.GetAkunLRTahunBerjalan());
            Assert.Equal(new DateTime(2026, 1, 1), Reporting.GetPeriodeAcc_Tanggal1());
            Assert.Equal(new DateTime(2026, 1, 31), Reporting.GetPeriodeAcc_Tanggal2());
            // January's opening balance comes from the December 2025 row: 10 − 0 = 10.
            Assert.Equal(10, Reporting.GetSaldoAwalAkun("1-110", 2026, 1));
            // Opening 1000 − 0 plus movement 300 − 50 gives 1250; the parent 1-100 sums its only
            // child to the same figure.
            Assert.Equal(1250, Reporting.GetSaldoAkun("1-110", 202601));
            Assert.Equal(1250, Reporting.GetSaldoSubAkun("1-100", 202601));
            Assert.Equal("Terima kasih", Reporting.FooterStrukPenjualan());
            Assert.Equal("3-200", Reporting.MyLookup("ACC_CODE", "ACC_CONFIG", "NOINDEX", "1-1"));
            Assert.Equal("Perusahaan", Reporting.GetFieldResult("select COMPANYNAME from COMPANY", "COMPANYNAME"));
            Assert.Equal(2.5, Reporting.ToDouble("2.5"));
            // A string that is not a number gives 0 instead of throwing.
            Assert.Equal(0, Reporting.ToInt32("x"));
            Assert.Equal("007", Reporting.GetNoJurnal(7, "000"));

            // With no file yet, LoadJsonDefault writes the default to a file named after the
            // report under C:\json and returns it; once that file is gone, a default that is not
            // valid JSON gives an empty string.
            Assert.Equal("{\"kolom\": 1}", Reporting.LoadJsonDefault("rallaren_test", "{\"kolom\": 1}"));
            Assert.Equal("{\"kolom\": 1}", File.ReadAllText("C:\\json\\rallaren_test.json").Trim());
            File.Delete("C:\\json\\rallaren_test.json");
            Assert.Equal("", Reporting.LoadJsonDefault("rallaren_test", "bukan json"));

            TestDb.Run("delete from ACC_CONFIG");
            // Without ACC_CONFIG rows the profit account lookup warns and returns an empty string.
            Assert.Equal("Akun Ikhisar Laba Rugi Belum Di Tentukan.", TestDb.CloseMessageBox(() => Assert.Equal("", Reporting.GetAkunLRTahunBerjalan())));
        }
    }
}
