/*
 * Exercises the Firebird data-access helpers against the test database opened by TestDb: plain
 * queries and lookups, failure handling, setup-value storage, journal numbering with number
 * formatting, and INI reading and writing. Every database test calls TestDb.Open first; the INI
 * test uses a file in the temp folder. Failures are checked through TestDb.CloseMessageBox, which
 * returns the text of the message box the call raises.
 */
using System.Collections.Generic;
using System.IO;
using Bravivia;
using Xunit;

namespace RallaRen.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public void QueriesReadAndWriteTheDatabase()
        {
            TestDb.Open();
            // The doubled quote is SQL escaping inside a string literal; the next check shows it
            // is stored as one apostrophe.
            Assert.True(FirebirdAccess.RunQuery("insert into CARDS (NOINDEX, KODE, NAMA) values ('1-1', 'S01', 'O''Neil')"));
            Assert.Equal("O'Neil", FirebirdAccess.GetDataTable("select NAMA from CARDS").Rows[0]["NAMA"]);
            Assert.Equal("S01", FirebirdAccess.GetDataTable1("select KODE from CARDS").Rows[0]["KODE"]);
            Assert.Equal("S01", FirebirdAccess.GetData("select KODE from CARDS").Tables[0].Rows[0]["KODE"]);
            // GetData is also handed an update; the lookup below sees its effect, the name gaining
            // a trailing '!'.
            FirebirdAccess.GetData("update CARDS set NAMA = NAMA || '!'");
            Assert.Equal("O'Neil!", FirebirdAccess.MyLookup("NAMA", "CARDS", "KODE", "S01"));
            Assert.Equal("S01", FirebirdAccess.GetFieldResult("select KODE from CARDS where NOINDEX = '1-1'", "KODE"));
            // With a null name the table lands in the data set as Table1.
            var ds = FirebirdAccess.DataTableToDataSet(FirebirdAccess.GetDataTable("select * from CARDS"), null);
            Assert.Single(ds.Tables["Table1"].Rows);

            // GetTableID gives 1 and then 2 for the same table named in different case, and leaves
            // 3 in TEMP_INDEXTABLE under the upper-case name, so the counter row holds the next
            // value to hand out.
            Assert.Equal(1, FirebirdAccess.GetTableID("PREFIK"));
            Assert.Equal(2, FirebirdAccess.GetTableID("prefik"));
            Assert.Equal("3", FirebirdAccess.GetFieldResult("select INDEXTABLE from TEMP_INDEXTABLE where TABLENAME = 'PREFIK'", "INDEXTABLE"));
        }

        [Fact]
        public void FailedQueriesSayWhyAndGiveNothing()
        {
            TestDb.Open();
            bool ok = true;
            // The lambda assigns the result so the false return can be checked alongside the
            // message text.
            var text = TestDb.CloseMessageBox(() => ok = FirebirdAccess.RunQuery("insert into NOSUCHTABLE values (1)"));
            Assert.False(ok);
            Assert.Contains("NOSUCHTABLE", text);
            // GetFieldResult gives an empty string both for an unknown column and for a query that
            // finds no rows.
            Assert.Equal("", FirebirdAccess.GetFieldResult("select NOSUCHCOLUMN from COMPANY", "NOSUCHCOLUMN"));
            Assert.Equal("", FirebirdAccess.GetFieldResult("select KODEGUDANG from GUDANG where NOINDEX = 'none'", "KODEGUDANG"));
        }

        [Fact]
        public void SetupValuesAreInsertedOnceThenUpdated()
        {
            TestDb.Open();
            // Each setter runs twice with different values; the checks below show the second call
            // updates the row the first one inserted.
            SetupProgram.SaveStrTableSetupProgram("A4", "Cetak_Kertas");
            SetupProgram.SaveStrTableSetupProgram("A5", "Cetak_Kertas");
            SetupProgram.SaveIntTableSetupProgram(2, "Pembelian_DiskonPer");
            SetupProgram.SaveIntTableSetupProgram(1, "Pembelian_DiskonPer");
            SetupProgram.SaveBoolTableSetupProgram(true, "Persediaan_PopupKode");
            SetupProgram.SaveBoolTableSetupProgram(false, "Persediaan_PopupKode");
            SetupProgram.SaveCurrTableSetupProgram(2.5, "Batas_Kredit");
            SetupProgram.SaveCurrTableSetupProgram(7.25, "Batas_Kredit");
            SetupProgram.SaveTablePrefik("FB", "Faktur Pembelian");
            SetupProgram.SaveTablePrefik("FB2", "faktur pembelian");

            // Lookup by key ignores case: the value was saved under Cetak_Kertas.
            Assert.Equal("A5", SetupProgram.GetStrValueSetupProgram("cetak_kertas"));
            Assert.Equal(1, SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonPer"));
            Assert.False(SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupKode"));
            Assert.Equal(7.25, SetupProgram.GetCurrValueSetupProgram("Batas_Kredit"));
            // Four keys give four rows, so the repeated saves added none.
            Assert.Equal("4", FirebirdAccess.GetFieldResult("select count(*) as n from SETUPPROGRAM", "n"));
            // PREFIK keeps one row, found again by its description despite the changed case, now
            // holding FB2.
            Assert.Equal("1-1|FB2", TestDb.Rows("select NOINDEX, PREFIK from PREFIK"));
            Assert.Equal("1-1", FirebirdAccess.MyLookup("NOINDEX", "SETUPPROGRAM", "KETERANGAN", "Cetak_Kertas"));
        }

        [Fact]
        public void JournalNumbersComeFromTheOneShotThenTheCounterThenGenjur()
        {
            TestDb.Open();
            // Two KELTRANS 3 entries numbered 40 and 41, and one KELTRANS 2 entry numbered 99 that
            // the kind-3 numbering must ignore.
            TestDb.Run("insert into GENJUR (NOINDEX, KELOMPOK, KELTRANS) values ('1-0000041', 3, 3)",
                "insert into GENJUR (NOINDEX, KELOMPOK, KELTRANS) values ('1-0000040', 3, 3)",
                "insert into GENJUR (NOINDEX, KELOMPOK, KELTRANS) values ('1-0000099', 2, 2)");
            // The first number for KELTRANS 3 is its highest GENJUR number plus one, 41 + 1 = 42;
            // the next call gives 43 and leaves 44 in NOJURNAL.
            Assert.Equal(42, MyFunction.GetNomorRef(3));
            Assert.Equal(43, MyFunction.GetNomorRef(3));
            Assert.Equal("44", FirebirdAccess.GetFieldResult("select NOJURNAL from NOJURNAL where KELTRANS = 3", "NOJURNAL"));

            // Two one-shot numbers are stored; the next call returns 8 and the one after is back
            // at the counter's 44, so 7 was not kept.
            MyFunction.InsertNoJurnal2(3, 7);
            MyFunction.InsertNoJurnal2(3, 8);
            Assert.Equal(8, MyFunction.GetNomorRef(3));
            Assert.Equal(44, MyFunction.GetNomorRef(3));
            // UpdateNojurnal moves the counter on by one, so after 44 was handed out the next
            // number is 46, not 45.
            MyFunction.UpdateNojurnal(3);
            Assert.Equal(46, MyFunction.GetNomorRef(3));

            // A KELTRANS with no entries and no counter starts at 1.
            Assert.Equal(1, MyFunction.GetNomorRef(4));
            // GetNoJurnal left-pads with the mask's zeros; a number longer than the mask comes
            // back whole.
            Assert.Equal("0000042", MyFunction.GetNoJurnal(42, "0000000"));
            Assert.Equal("12345", MyFunction.GetNoJurnal(12345, "00"));
            // Without a decimals argument FormatCurr shows only the decimals the value has, and
            // zero as 0.
            Assert.Equal("1,234.5", MyFunction.FormatCurr(1234.5));
            Assert.Equal("0", MyFunction.FormatCurr(0));
            Assert.Equal("1,234.50", MyFunction.FormatCurr(1234.5, 2));
            // Separators come from the static Variables, so they are set back afterwards for the
            // other tests.
            Variables.GroupSeparator = ".";
            Variables.DecimalSeparator = ",";
            Assert.Equal("1.234,50", MyFunction.FormatCurr(1234.5, 2));
            Variables.GroupSeparator = ",";
            Variables.DecimalSeparator = ".";
            Assert.Equal("Desember", MyFunction.GetNamaBulanPanjang(12));
            Assert.Equal("", MyFunction.GetNamaBulanPanjang(13));
        }

        [Fact]
        public void IniFilesAreReadAndWritten()
        {
            var path = Path.Combine(Path.GetTempPath(), "rallaren_test.ini");
            File.WriteAllText(path, "; settings\n[SETUPUMUM]\nSetting_GudangDefault = 1-2\nNama=\"Toko Satu\"\n\n[Cetak]\nPrinter=LX\n");
            // IniFile gets the path with backslashes and IniFile2 the plain path, and both reach
            // the same file.
            var ini = new IniFile(path.Replace('/', '\\'));
            // Section and key names match regardless of case, and spaces around the equals sign
            // are dropped.
            Assert.Equal("1-2", ini.IniReadValue("setupumum", "SETTING_GUDANGDEFAULT"));
            // Surrounding double quotes are stripped from the value.
            Assert.Equal("Toko Satu", ini.IniReadValue("SETUPUMUM", "Nama"));
            Assert.Equal("", ini.IniReadValue("SETUPUMUM", "Tidak"));
            // Rewriting an existing key keeps its place, a new key is appended to its section and
            // a new section to the end of the file, as the orders checked below show.
            ini.IniWriteValue("SETUPUMUM", "Setting_GudangDefault", "1-3");
            ini.IniWriteValue("Cetak", "Kertas", "A4");
            ini.IniWriteValue("Baru", "Kunci", "Nilai");

            var ini2 = new IniFile2(path);
            Assert.Equal("1-3", ini2.GetIniFileString("SETUPUMUM", "Setting_GudangDefault"));
            Assert.Equal(new List<string> { "Setting_GudangDefault", "Nama" }, ini2.GetKeys("SETUPUMUM"));
            Assert.Equal(new List<string> { "Printer", "Kertas" }, ini2.GetKeys("Cetak"));
            Assert.Equal(new List<string> { "SETUPUMUM", "Cetak", "Baru" }, ini2.GetCategories());
            Assert.Equal("Nilai", ini.IniReadValue("Baru", "Kunci"));
        }
    }
}
