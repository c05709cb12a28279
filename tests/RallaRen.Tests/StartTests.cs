/*
 * Checks that startup reads its settings from Config.ini and the seeded tables, by calling
 * BukaData, BukaTabelConfig and SettingDefaultGudang in that order. It also checks that loading
 * configuration fails when COMPANY is empty. The assembly attribute turns off parallel runs for
 * every test class, because each class rebuilds the same test database and reads static settings.
 */
using System.Linq;
using Bravivia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RallaRen.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsConfigurationFromTheDatabase()
        {
            TestDb.Create();
            TestDb.Run("insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-1', 'Akun Kas', '1-1101', '1-1')",
                "insert into GUDANG (NOINDEX, INDEXTABLE, KODEGUDANG, NAMAGUDANG) values ('1-2', 2, 'TOKO', 'Toko')",
                "insert into PREFIK (NOINDEX, INDEXTABLE, NAMA, PREFIK) values ('1-1', 1, 'Faktur Pembelian', 'FB')");

            Assert.Equal("ADMIN", new IniFile(TestDb.AppDir + "\\Config.ini").IniReadValue("APPLICATION", "APPUSERNAME"));
            Assert.True(MyFunction.BukaData());
            Assert.True(MyFunction.BukaTabelConfig());
            MyFunction.SettingDefaultGudang();

            // The purchase prefix and the cash account come from the PREFIK and ACC_CONFIG rows
            // inserted above. The default warehouse is 1-1, Gudang Utama, not the TOKO row.
            Assert.Equal(2026, varAcc.PeriodeTahunAcc);
            Assert.Equal(1, Variables.DefaultDept);
            Assert.Equal("IDR", Variables.DefaultCurrencyCode);
            Assert.Equal("FB", Prefik.FakturPembelian);
            Assert.Equal("1-1101", AkunPenting.AkunKas);
            Assert.Equal("1-1", Variables.DefaultGudang);
            Assert.Equal("Gudang Utama", Variables.DefaultGudangName);
            Assert.Equal(MyDB.ConStr, RallaRen.Properties.Settings.Default.ConnectionString);
        }

        [Fact]
        public void BukaTabelConfigFailsWithoutCompany()
        {
            TestDb.Create();
            TestDb.Run("delete from COMPANY");
            Assert.False(MyFunction.BukaTabelConfig());
        }
    }
}
