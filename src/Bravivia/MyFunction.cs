/*
 * Shared helpers for a Firebird-backed accounting program. MyFunction checks the database
 * connection and loads company settings, the default currency, the default warehouse and
 * transaction prefixes into the static Variables, varAcc and Prefik fields. It also hands out
 * journal reference numbers through the NOJURNAL2, NOJURNAL and GENJUR tables, and formats
 * numbers, month names and colours. JualBeli reverses a posted purchase or sale: it blanks the
 * journal's stock movements, recounts stock and costs, restores the payable or receivable balance,
 * and blanks the journal lines. Nearly every step builds SQL text, so string values go through
 * SqlText before they are placed in quotes.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Bravivia
{
    /// <summary>
    /// Stateless static helpers; whatever they load is written into the global Variables, varAcc
    /// and Prefik fields, not kept here.
    /// </summary>
    class MyFunction
    {
        /// <summary>
        /// Returns true only when JToken.Parse accepts the text. Only JsonReaderException is caught
        /// and traced; any other exception type reaches the caller.
        /// </summary>
        public static bool ValidateJSON(string s)
        {
            try
            {
                JToken.Parse(s);
                return true;
            }
            catch (JsonReaderException jex)
            {
                Trace.WriteLine(jex);
                return false;
            }
        }
        /// <summary>
        /// Tests the database by building the connection string, then opening and closing one
        /// connection. On failure the error text goes to a message box and the result is false, so
        /// callers only need the bool.
        /// </summary>
        public static bool BukaData()
        {
            bool result = false;
            try
            {
                FirebirdAccess.SetConnectionString();
                (new FbConnection()).ConnectionString = MyDB.ConStr;
                FbConnection cn = new FbConnection(MyDB.ConStr);
                cn.Open();
                cn.Close();

                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Loads settings that many screens read. It returns false without a message when COMPANY
        /// has no rows. Any exception shows a message box and returns false, and globals already
        /// assigned before the failure keep their new values.
        /// </summary>
        public static bool BukaTabelConfig() //BUKA TABEL CONFFIG UNTUK GLOBAL ACCESS
        {
            try
            {
                string sql = "Select * from COMPANY";
                DataTable TbComp = FirebirdAccess.GetDataTable(sql);
                if (TbComp.Rows.Count == 0)
                    return false;

                DataTable dt = FirebirdAccess.GetDataTable("Select * from PREFIK"); //BUKA PREFIK

                // If COMPANY holds several rows, each one overwrites the globals, so the last row
                // read wins.
                foreach (DataRow cr in TbComp.Rows)
                {
                    varAcc.PeriodeAkhirBulan = MyConvert.ToInt32(cr["PERIODENDOFMONTH"].ToString());
                    varAcc.PeriodeBulanAcc = MyConvert.ToInt32(cr["PERIODMONTH"].ToString());
                    varAcc.PeriodeBulanAwal = MyConvert.ToInt32(cr["CREATEDATAMONTH"].ToString());
                    varAcc.PeriodeTahunAcc = MyConvert.ToInt32(cr["PERIODYEAR"].ToString());
                    varAcc.PeriodeTahunAwal = MyConvert.ToInt32(cr["CREATEDATAYEAR"].ToString());
                    Variables.DefaultDept = MyConvert.ToInt32(cr["DEFAULTDEPT"].ToString());
                    Variables.DefaultCurrencyID = cr["CURRENCYID"].ToString();
                }

                // CURRENCYID from COMPANY is matched against Currency.noindex. When no row
                // matches, the three currency globals keep whatever values they had before.
                DataTable dtc = FirebirdAccess.GetDataTable("select * from Currency where noindex ='" + SqlText(Variables.DefaultCurrencyID) + "'");
                foreach (DataRow r in dtc.Rows)
                {
                    Variables.DefaultCurrencyCode = r["CURRENCYCODE"].ToString();
                    Variables.DefaultCurrencyName = r["CURRENCYNAME"].ToString();
                    Variables.DefaultCurrencySymbol = r["CURRENCYSYMBOL"].ToString();
                }

                // Picks the first warehouse row as the default; SettingDefaultGudang can later
                // replace it with the configured one.
                Variables.DefaultGudang = FirebirdAccess.GetFieldResult("select first 1 skip 0 noindex from gudang", "noindex");
                // Each prefix is read from the PREFIK column of the PREFIK table, keyed by the
                // NAMA text given here.
                Prefik.DataPelanggan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Data Pelanggan");
                Prefik.DataKaryawan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Data Karyawan");
                Prefik.DataSupplier = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Data Supplier");
                Prefik.DataPersediaan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Data Persediaan");
                Prefik.DataGudang = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Data Gudang");
                Prefik.JurnalUmum = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Jurnal Umum");
                Prefik.OrderPembelian = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Order Pembelian");
                Prefik.FakturPembelian = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Faktur Pembelian");
                Prefik.ReturPembelian = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Retur Pembelian");
                Prefik.PembHutang = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Pembayaran Hutang");
                Prefik.OrderPenjualan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Order Penjualan");
                Prefik.FakturPenjualan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Faktur Penjualan");
                Prefik.ReturPenjualan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Retur Penjualan");
                Prefik.PembPiutang = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Pembayaran Piutang");
                Prefik.KasKeluar = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Kas Keluar");
                Prefik.KasMasuk = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Kas Masuk");
                Prefik.PenyPersediaan = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Penyesuaian Persediaan");
                Prefik.StockOpname = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Stock Opname");
                Prefik.PerakitanBarang = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Perakitan Barang");
                Prefik.TransferBarang = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "Transfer Barang");
                Prefik.TransferKas = FirebirdAccess.MyLookup("PREFIK", "PREFIK", "NAMA", "TransferKas");

                //CARI PREFIK YG KOSONG
                if (Prefik.JurnalUmum == "") Prefik.JurnalUmum = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Jurnal Umum");
                if (Prefik.OrderPembelian == "") Prefik.OrderPembelian = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Order Pembelian");
                if (Prefik.FakturPembelian == "") Prefik.FakturPembelian = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Pembelian");  //FAKTUR PEMBELIAN
                if (Prefik.ReturPembelian == "") Prefik.ReturPembelian = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Retur Pembelian");
                if (Prefik.PembHutang == "") Prefik.PembHutang = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Pembayaran Hutang");
                if (Prefik.OrderPenjualan == "") Prefik.OrderPenjualan = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Order Penjualan");
                if (Prefik.FakturPenjualan == "") Prefik.FakturPenjualan = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Penjualan"); //FAKTUR PENJUALAN
                if (Prefik.ReturPenjualan == "") Prefik.ReturPenjualan = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Retur Penjualan");
                if (Prefik.PembPiutang == "") Prefik.PembPiutang = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Pembayaran Piutang");
                if (Prefik.PenyPersediaan == "") Prefik.PenyPersediaan = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "PenyesuaianPersediaan");
                if (Prefik.StockOpname == "") Prefik.StockOpname = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "StockOpname");
                if (Prefik.PerakitanBarang == "") Prefik.PerakitanBarang = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "PerakitanPersediaan");
                if (Prefik.TransferBarang == "") Prefik.TransferBarang = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "TransferPersediaan");
                if (Prefik.KasKeluar == "") Prefik.KasKeluar = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Kas Keluar");
                if (Prefik.KasMasuk == "") Prefik.KasMasuk = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Kas Masuk");
                if (Prefik.TransferKas == "") Prefik.TransferKas = FirebirdAccess.MyLookup("Simbol_Trans", "KELTRANS", "kelompok_trans", "Transfer Kas");
                
                // Runs only after every prefix has been settled, as the last step inside the try.
                Accounting.SettingAkunPenting(); //NOINDEX ACC YG DIBUTUHKAN
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A non-empty Setting_GudangDefault in the INI file under appDataPath takes priority, and
        /// its name is looked up in gudang. Otherwise the first gudang row supplies both id and
        /// name. When the table is empty too, both globals stay as they were.
        /// </summary>
        public static void SettingDefaultGudang() //INI KL BLM AKU SETTING
        {
            IniFile inif = new IniFile(Variables.appDataPath + "\\Bravivia Accounting\\iniSetupApp.ini");
            String sg = inif.IniReadValue("SETUPUMUM", "Setting_GudangDefault");
            if (sg != "")
            {
                Variables.DefaultGudang = inif.IniReadValue("SETUPUMUM", "Setting_GudangDefault");
                Variables.DefaultGudangName = FirebirdAccess.GetFieldResult("select namagudang from gudang where noindex = '" + SqlText(Variables.DefaultGudang) + "'", "namagudang");
            }
            else
            {
                DataTable dtg = FirebirdAccess.GetDataTable("select first 1 skip 0 noindex, namagudang from gudang");
                foreach (DataRow r in dtg.Rows)
                {
                    Variables.DefaultGudang = r["noindex"].ToString();
                    Variables.DefaultGudangName = r["namagudang"].ToString();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, e.g. O'Neil
        /// becomes O''Neil. Null becomes an empty string, so callers can concatenate without
        /// checking.
        /// </summary>
        internal static string SqlText(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps characters matched by the hex-digit class and drops everything else, e.g.
        /// "#1A2b3C" gives "1A2b3C" and "#FF-80-00" gives "FF8000".
        /// </summary>
        public static string ExtractHexDigits(string input)
        {
            // remove any characters that are not digits (like #)
            Regex isHexDigit = new Regex("[abcdefABCDEF\\d]+", RegexOptions.Compiled);
            string newnum = "";
            foreach (char c in input)
            {
                if (isHexDigit.IsMatch(c.ToString())) newnum += c.ToString();
            }
            return newnum;
        }

        /// <summary>
        /// Accepts any text that has exactly six hex digits once stripped. It reads them as RRGGBB,
        /// so "#FF8000" gives red 255, green 128, blue 0. Any other digit count, or a parse
        /// failure, gives Color.Empty, which callers can test instead of catching.
        /// </summary>
        public static Color HexStringToColor(string hexColor)
        {
            string hc = ExtractHexDigits(hexColor);
            if (hc.Length != 6)
            {
                return Color.Empty;
                
            }
            string r = hc.Substring(0, 2);
            string g = hc.Substring(2, 2);
            string b = hc.Substring(4, 2);
            Color color = Color.Empty;
            try
            {
                int ri = Int32.Parse(r, System.Globalization.NumberStyles.HexNumber);
                int gi = Int32.Parse(g, System.Globalization.NumberStyles.HexNumber);
                int bi = Int32.Parse(b, System.Globalization.NumberStyles.HexNumber);
                color = Color.FromArgb(ri, gi, bi);
            }
            catch
            {
                return Color.Empty;
            }
            return color;
        }

        /// <summary>
        /// Right-aligns the number inside the mask's leading characters: with mask "00000" and
        /// NomorRef 42, the first 3 mask characters plus "42" give "00042". When the number is
        /// longer than the mask, Substring gets a negative length and throws, and the catch returns
        /// the plain number.
        /// </summary>
        public static string GetNoJurnal(int NomorRef, string mask)
        {
            string result = "";
            try
            {
                result = mask.Substring(0, mask.Length - NomorRef.ToString().Length) + NomorRef.ToString();
            }
            catch {
                result = NomorRef.ToString();
            }

            return result;
        }

        /// <summary>
        /// Chooses the next reference number for a transaction group in three tiers. A pending
        /// NOJURNAL2 value is used once and then reset to 0. Otherwise the NOJURNAL counter is read
        /// and then incremented. If neither table has a usable value, the number is derived from
        /// GENJUR. Any exception anywhere gives 1.
        /// </summary>
        internal static int GetNomorRef(int KelTrans)
        {
            int NomorRef = 0;
            try
            {
                if (cekNoJurnal2(KelTrans) != 0)
                {
                    // cekNoJurnal2 already confirmed a non-zero value; resetNoJurnal2 right after
                    // means the override serves exactly one call.
                    NomorRef = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("Select NOJURNAL2 FROM NOJURNAL2 WHERE KELTRANS = " + KelTrans.ToString(), "NOJURNAL2").ToString());
                    resetNoJurnal2(KelTrans);
                }
                else if (CekNoJurnal(KelTrans) != 0)
                {
                    NomorRef = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("Select NOJURNAL FROM NOJURNAL WHERE KELTRANS = " + KelTrans.ToString(), "NOJURNAL").ToString());
                    // Read first, then increment, so this call gets the current value and the next
                    // call gets the value one higher.
                    UpdateNojurnal(KelTrans);
                }
                else
                {
                    int nRandom;
                    // GENJUR ids in this group have the form "dept-number"; the LIKE filter
                    // restricts the search to the default department's prefix.
                    string sDept = FirebirdAccess.GetFieldResult("select max(noindex) as noindex from GENJUR where NOINDEX LIKE '" + Variables.DefaultDept.ToString() + "-%' AND kelompok = " + KelTrans.ToString()
                        , "noindex");
                    if (sDept == null || sDept == "")
                        nRandom = 0;
                    else
                    {
                        // Split on '-': "3-17" gives arr[1] = "17", nRandom 17 and NomorRef 18. A
                        // text max, not a numeric one, decides which id counts as the highest.
                        string[] arr = sDept.Split('-');
                        nRandom = MyConvert.ToInt32(arr[1]);
                    }
                    NomorRef = nRandom + 1;
                    string sqlMaxId1 = "select max(noindex) as noindex from NOJURNAL";
                    // The new NOJURNAL row gets max(noindex)+1 as its key. It stores NomorRef+1
                    // (19 in the example), which the NOJURNAL branch returns on the next call.
                    int AddIdIndex1 = MyConvert.ToInt32(FirebirdAccess.GetFieldResult(sqlMaxId1, "noindex")) + 1;
                    FirebirdAccess.RunQuery("INSERT INTO NOJURNAL(NOINDEX, KELTRANS,NOJURNAL) VALUES (" + AddIdIndex1.ToString() + ", " + KelTrans.ToString() + ", " + (NomorRef + 1).ToString() + ")");
                }
            }
            catch
            {
                NomorRef = 1;
            }
            return NomorRef;
        }

        /// <summary>
        /// Returns the pending NOJURNAL2 override for the group. 0 or any failure means there is no
        /// override, and GetNomorRef moves on to NOJURNAL.
        /// </summary>
        private static int cekNoJurnal2(int KelTrans)
        {
            int result = 0;
            try
            {
                result = MyConvert.ToInt32(FirebirdAccess.MyLookup("NOJURNAL2", "NOJURNAL2", "KELTRANS", KelTrans.ToString()));
            }
            catch {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Current-culture formatting with up to four decimals: 1234.5 gives "1,234.5" under an
        /// English culture. The pattern renders zero as an empty string, hence the "0" fallback.
        /// </summary>
        public static string FormatCurr(double str)
        {
            string result = "";
            result = String.Format("{0:#,#.####}", str);
            if (result == "") result = "0";
            return result;
        }
        /// <summary>
        /// Returns a format pattern, not a number. With DecimalDigits 2, GroupSeparator "," and
        /// DecimalSeparator ".", it gives "#,0.00".
        /// </summary>
        public static string FormatCurr()
        {
            string result = "";
            string decimals = "";
            for (int i = 0; i < Variables.DecimalDigits; i++)
                decimals += "0";

            result = "#" + Variables.GroupSeparator + "0" + Variables.DecimalSeparator + decimals;
            return result;
        }

        /// <summary>
        /// Setting the value to 0, rather than deleting the row, makes cekNoJurnal2 report no
        /// override while keeping the row for InsertNoJurnal2 to update.
        /// </summary>
        private static void resetNoJurnal2(int KelTrans)
        {
            FirebirdAccess.RunQuery("UPDATE NOJURNAL2 SET NOJURNAL2=0 WHERE KELTRANS = " + KelTrans.ToString());
        }

        /// <summary>
        /// Works as an upsert: a KELTRANS that already has a NOJURNAL2 row is updated. Otherwise a
        /// row is inserted whose key is the current max(noindex)+1.
        /// </summary>
        public static void InsertNoJurnal2(int KelTrans, int NOJURNAL2)
        {
            if (FirebirdAccess.MyLookup("NOJURNAL2", "NOJURNAL2", "KELTRANS", KelTrans.ToString()) != "")
                FirebirdAccess.RunQuery("UPDATE NOJURNAL2 SET NOJURNAL2 = " + NOJURNAL2.ToString() + " WHERE KELTRANS = " + KelTrans.ToString());
            else
            {
                string sqlMaxId = "select max(noindex) as noindex from nojurnal2";
                int AddIdIndex = MyConvert.ToInt32(FirebirdAccess.GetFieldResult(sqlMaxId, "noindex")) + 1;
                FirebirdAccess.RunQuery("INSERT INTO NOJURNAL2(NOINDEX,NOJURNAL2,KELTRANS) VALUES(" + AddIdIndex.ToString() + "," + NOJURNAL2.ToString() + "," + KelTrans.ToString() + ")");
            }
        }

        /// <summary>
        /// Increments the group's counter by reading it and writing it back, e.g. 19 becomes 20.
        /// </summary>
        public static void UpdateNojurnal(int KelTrans)
        {
            int ret = MyConvert.ToInt32(FirebirdAccess.MyLookup("NOJURNAL", "NOJURNAL", "KELTRANS", KelTrans.ToString()).ToString());
            FirebirdAccess.RunQuery("UPDATE NOJURNAL SET NOJURNAL=" + (ret + 1).ToString() + " WHERE KELTRANS = " + KelTrans.ToString());
        }

        /// <summary>
        /// Returns the group's NOJURNAL counter. 0, or any exception, makes GetNomorRef treat the
        /// group as having no counter yet.
        /// </summary>
        private static int CekNoJurnal(int kelTrans)
        {
            int result = 0;
            try
            {
                result = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select nojurnal from nojurnal where KELTRANS =  " + kelTrans.ToString(), "nojurnal").ToString());
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Indonesian long month names for 1 to 12; any other number gives an empty string.
        /// </summary>
        public static string GetNamaBulanPanjang(int Bulan)
        {
            string s = "";
            switch (Bulan)
            {
                case 1:
                    s = "Januari";
                    break;
                case 2:
                    s = "Februari";
                    break;
                case 3:
                    s = "Maret";
                    break;
                case 4:
                    s = "April";
                    break;
                case 5:
                    s = "Mei";
                    break;
                case 6:
                    s = "Juni";
                    break;
                case 7:
                    s = "Juli";
                    break;
                case 8:
                    s = "Agustus";
                    break;
                case 9:
                    s = "September";
                    break;
                case 10:
                    s = "Oktober";
                    break;
                case 11:
                    s = "November";
                    break;
                case 12:
                    s = "Desember";
                    break;
            }
            return s;
        }

        /// <summary>
        /// In the custom pattern, ',' and '.' are replaced by the separators in the
        /// NumberFormatInfo. With JumlahKoma 2, 1234.5 is formatted through "#,0.00" and gives
        /// "1,234.50" when group is "," and decimal is ".", or "1.234,50" when they are swapped.
        /// </summary>
        public static string FormatCurr(double str, int JumlahKoma)
        {
            string result = "";
            string decimals = "";
            for (int i = 0; i < JumlahKoma; i++)
                decimals += "0";
            NumberFormatInfo format = new NumberFormatInfo { NumberGroupSeparator = Variables.GroupSeparator, NumberDecimalSeparator = Variables.DecimalSeparator };
            result = String.Format(format, "{0:#,0." + decimals + "}", str);
            if (result == "") result = "0";
            return result;
        }

    }
    /// <summary>
    /// Reverses transaction effects on stock, on-order quantities, payables or receivables, and
    /// journal lines. Records are blanked by setting key columns to null rather than being deleted.
    /// </summary>
    class JualBeli
    {
        /// <summary>
        /// isPembelian picks which detail table drives the stock recount: pembelian_detail when
        /// true, penjualan_detail when false. The movement, payable/receivable and journal steps
        /// run in both cases.
        /// </summary>
        public static void UnpostingPembelian(string Nojurnal, bool isPembelian)
        {
            string sNojurnal = MyFunction.SqlText(Nojurnal);
            int b = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + sNojurnal + "'", "bulan"));
            int y = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + sNojurnal + "'", "tahun"));
            int tb = Accounting.GetTahunBulan(y, b);

            //BUAT NGILANGIN MUTASI
            FirebirdAccess.RunQuery("Update mutasipersediaan set kodebarang = null, gudang = null, nojurnal=null, masuk=null, keluar=null, terjual=null, hargapokok = null where nojurnal = '" + sNojurnal + "'");
            string sql1 = "select * from penjualan_detail_rincian where kodebarang is not null and nojurnal = '" + sNojurnal + "'";
            DataTable dt1 = FirebirdAccess.GetDataTable(sql1);
            // Each row in dt1 was read before its update, so it still holds indexmutasi and
            // jumlah. The quantity is then taken off the linked movement's terjual, e.g. terjual
            // 10 minus jumlah 3 leaves 7.
            foreach (DataRow dr in dt1.Rows)
            {
                FirebirdAccess.RunQuery("update penjualan_detail_rincian set NOJURNAL = null, kodebarang=null, gudang=null, indexmutasi=null, jumlah=null, hargapokok=null where noindex='" + MyFunction.SqlText(dr["noindex"].ToString()) + "'");
                double terjual = MyConvert.ToDouble(FirebirdAccess.MyLookup("terjual", "mutasipersediaan", "noindex", dr["indexmutasi"].ToString()));
                // InvariantCulture keeps "." as the decimal mark in the SQL text whatever the
                // user's culture is.
                FirebirdAccess.RunQuery("update mutasipersediaan set terjual=" + (terjual - MyConvert.ToDouble(dr["jumlah"].ToString())).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + MyFunction.SqlText(dr["indexmutasi"].ToString()) + "'");
            }
            //RE-COUNT STOK
            if (isPembelian)
            {
                DataTable dt = FirebirdAccess.GetDataTable("Select * from pembelian_detail where kodebarang is not null and indexpembelian = (select noindex from pembelian where nojurnal = '" + sNojurnal + "')");
                foreach (DataRow dr in dt.Rows)
                {
                    // Stock per item and warehouse is recounted as total in minus total out over
                    // the movements that still carry the item code.
                    string sql2 = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + MyFunction.SqlText(dr["kodebarang"].ToString()) + "' and gudang = '" + MyFunction.SqlText(dr["GUDANG"].ToString()) + "'";
                    double Stock = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sql2, "stock"));
                    Persediaan.UpdateStokPerGudang(dr["kodebarang"].ToString(), dr["GUDANG"].ToString(), Stock);

                    //UPDATE HARGA BELI DAN STOK UTAMA
                    double HargaBeliSaatTransaksi = MyConvert.ToDouble(FirebirdAccess.GetFieldResult("Select HargaBeli From Inventory Where Noindex='" + MyFunction.SqlText(dr["KODEBARANG"].ToString()) + "'", "HargaBeli"));
                    // The inventory master gets the total stock (warehouse argument "-1"), the
                    // current HargaBeli and the cost price for the item's own inventory warehouse.
                    Persediaan.UpdateInventory(dr["kodebarang"].ToString(), Persediaan.GetStockPersediaan(dr["kodebarang"].ToString(), "-1"),
                                                        HargaBeliSaatTransaksi,
                                                        Persediaan.GetHargaPokok(dr["kodebarang"].ToString(), FirebirdAccess.MyLookup("gudang", "inventory", "noindex", dr["kodebarang"].ToString()), 1));
                }
            }
            else
            {
                //HARUSNYA DI LOOPING PENJUALAN_DETAIL, karena bisa jadi analisa ini stock = 0, pdhl ada penjualan bbrp kali
                DataTable dt = FirebirdAccess.GetDataTable("Select * from penjualan_detail where kodebarang is not null and indexpenjualan = (select noindex from penjualan where nojurnal = '" + sNojurnal + "')");
                foreach (DataRow dr in dt.Rows)
                {
                    //cek apakah ada barang racik
                    if (MyConvert.ToInt32(FirebirdAccess.MyLookup("APOTEK_ISRACIK", "PENJUALAN_DETAIL", "noindex", dr["noindex"].ToString())) == 1)
                    {
                        DataTable dtr = FirebirdAccess.GetDataTable("select * from apotek_racikandetail where idracikan=(select noindex from apotek_racikan where nojurnal='" + sNojurnal + "' and idbarang='" + MyFunction.SqlText(dr["KODEBARANG"].ToString()) + "')");
                        foreach (DataRow rd in dtr.Rows)
                        {
                            string sql2r = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + MyFunction.SqlText(rd["idbarang"].ToString()) + "' and gudang = '" + MyFunction.SqlText(dr["GUDANG"].ToString()) + "'";
                            double Stockr = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sql2r, "stock"));
                            Persediaan.UpdateStokPerGudang(rd["idbarang"].ToString(), dr["GUDANG"].ToString(), Stockr);

                            //update harga beli dan stok utama
                            double HargaBeliSaatTransaksiR = MyConvert.ToDouble(FirebirdAccess.GetFieldResult("Select HargaBeli From Inventory Where Noindex='" + MyFunction.SqlText(rd["idbarang"].ToString()) + "'", "HargaBeli"));
                            Persediaan.UpdateInventory(rd["idbarang"].ToString(), Persediaan.GetStockPersediaan(rd["idbarang"].ToString(), "-1"),
                                                HargaBeliSaatTransaksiR,
                                                Persediaan.GetHargaPokok(rd["idbarang"].ToString(), FirebirdAccess.MyLookup("gudang", "inventory", "noindex", rd["idbarang"].ToString()), 1));
                        }

                    }

                    // The sales line's own item is always recounted as well, whether or not it is
                    // a compound.
                    string sql2 = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + MyFunction.SqlText(dr["kodebarang"].ToString()) + "' and gudang = '" + MyFunction.SqlText(dr["GUDANG"].ToString()) + "'";
                    double Stock = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sql2, "stock"));
                    Persediaan.UpdateStokPerGudang(dr["kodebarang"].ToString(), dr["GUDANG"].ToString(), Stock);

                    //UPDATE HARGA BELI DAN STOK UTAMA
                    double HargaBeliSaatTransaksi = MyConvert.ToDouble(FirebirdAccess.GetFieldResult("Select HargaBeli From Inventory Where Noindex='" + MyFunction.SqlText(dr["KODEBARANG"].ToString()) + "'", "HargaBeli"));
                    Persediaan.UpdateInventory(dr["kodebarang"].ToString(), Persediaan.GetStockPersediaan(dr["kodebarang"].ToString(), "-1"),
                                                        HargaBeliSaatTransaksi,
                                                        Persediaan.GetHargaPokok(dr["kodebarang"].ToString(), FirebirdAccess.MyLookup("gudang", "inventory", "noindex", dr["kodebarang"].ToString()), 1));
                }
            }

            //UNPOSTING HUTANG PIUTANG
            //1. HAPUS INFORMASI HUTANG
            string idhp = FirebirdAccess.MyLookup("masterjurnal", "hutangpiutang", "indexjurnal", Nojurnal);
            double SisaHutang = MyConvert.ToDouble(FirebirdAccess.MyLookup("SISA", "HUTANGPIUTANG", "INDEXJURNAL", idhp));
            double dcicilanini = MyConvert.ToDouble(FirebirdAccess.MyLookup("CICILAN", "HUTANGPIUTANG", "INDEXJURNAL", Nojurnal));
            FirebirdAccess.RunQuery("update hutangpiutang set idcards = null, ishutang=null, indexjurnal=null, masterjurnal=null, total=null, cicilan = null, sisa = null where indexjurnal = '" + sNojurnal + "'");
            //2. UPDATE MASTER
            FirebirdAccess.RunQuery("update hutangpiutang set SISA = " + (SisaHutang + dcicilanini).ToString(CultureInfo.InvariantCulture) + " where indexjurnal = '" + MyFunction.SqlText(idhp) + "'");

            //HAPUS JURNAL
            FirebirdAccess.RunQuery("update jurnal set genjurid=null, acc_code = null, debit=null, kredit=null where genjurid= '" + sNojurnal + "'");
            FirebirdAccess.RunQuery("update jurnal2 set genjurid=null, acc_code = null, debit=null, kredit=null where genjurid= '" + sNojurnal + "'");
        }

        public static void HapusMutasiPersediaan(String Nojurnal)
        {

        }

        /// <summary>
        /// For each purchase detail line with an item, the ordered quantity goes back onto
        /// inventory ONORDER_SUPPLIER, and the line's TBLORDER rows are then deleted.
        /// </summary>
        public static void Reset_PO(string NomorJurnal)
        {
            DataTable dt1 = FirebirdAccess.GetDataTable("Select * from pembelian_detail where kodebarang is not null and indexpembelian = (select noindex from pembelian where nojurnal = '" + MyFunction.SqlText(NomorJurnal) + "')");
            foreach (DataRow r in dt1.Rows)
            {
                string KodeBarang = r["KODEBARANG"].ToString();
                double OnorderSup = MyConvert.ToDouble(FirebirdAccess.MyLookup("ONORDER_SUPPLIER", "INVENTORY", "noindex", KodeBarang));
                double QtyTemp = MyConvert.ToDouble(FirebirdAccess.MyLookup("ONORDER", "TBLORDER", "NOINDEX_TRANSDETAIL", r["noindex"].ToString()));
                // When TBLORDER's ONORDER equals QTYORDER, the full QTYORDER is added. Otherwise
                // QTYORDER minus ONORDER is added: QTYORDER 10 with ONORDER 4 adds 6, while
                // ONORDER 10 adds 10.
                if (QtyTemp == MyConvert.ToDouble(r["QTYORDER"].ToString()))
                    FirebirdAccess.RunQuery("Update Inventory Set ONORDER_SUPPLIER= " + (OnorderSup + MyConvert.ToDouble(r["QTYORDER"].ToString())).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + MyFunction.SqlText(KodeBarang) + "'");
                else
                    FirebirdAccess.RunQuery("Update Inventory Set ONORDER_SUPPLIER= " + (OnorderSup + (MyConvert.ToDouble(r["QTYORDER"].ToString()) - QtyTemp)).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + MyFunction.SqlText(KodeBarang) + "'");

                // The TBLORDER row is deleted after it has been read, so its ONORDER value is only
                // available during this iteration.
                string sql = "Delete From TBLORDER Where NOINDEX_TRANSDETAIL = '" + MyFunction.SqlText(r["NOINDEX"].ToString()) + "'";
                FirebirdAccess.RunQuery(sql);
            }
        }

        public static void Reset_SO(string indextrans)
        {
        }
    }
}
