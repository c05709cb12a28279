/*
 * Reads and writes typed settings in the Firebird table SETUPPROGRAM, where each row is found by
 * comparing KETERANGAN with the given key through Upper on both sides, so letter case does not
 * matter. Each getter selects one value column for that key and converts it. Each saver first
 * counts matching rows, then inserts a new row or updates the existing ones. SaveTablePrefik runs
 * the same upsert against PREFIK, keyed by NAMA. The remaining classes hold process-wide static
 * state: open forms, values read from Config.ini beside the executable when each type initializes,
 * connection settings, accounting periods, transaction group codes and account settings.
 */
using System;
using System.Globalization;

namespace Bravivia
{
	public class SetupProgram
	{
		/// <summary>
		/// Doubles every apostrophe so the value stays inside the surrounding SQL string literal,
		/// for example a'b becomes a''b; null comes back as null, which concatenation then renders
		/// as nothing between the quotes.
		/// </summary>
		private static string EscapeSql(string text)
		{
			return text == null ? null : text.Replace("'", "''");
		}
		public static string GetStrValueSetupProgram(string ket)
		{
			return FirebirdAccess.GetFieldResult("Select STRVALUE from SETUPPROGRAM where upper(keterangan)=Upper('" + EscapeSql(ket) + "')", "STRVALUE");
		}
		public static int GetIntValueSetupProgram(string ket)
		{
			var value = FirebirdAccess.GetFieldResult("Select INTVALUE from SETUPPROGRAM where upper(keterangan)=Upper('" + EscapeSql(ket) + "')", "INTVALUE");
			// The raw field result goes through MyConvert, so what a missing row yields depends on
			// that helper rather than on this method.
			return MyConvert.ToInt32(value);
		}
		public static bool GetBoolValueSetupProgram(string ket)
		{
			var value = FirebirdAccess.GetFieldResult("Select BOOLVALUE from SETUPPROGRAM where upper(keterangan)=upper('" + EscapeSql(ket) + "')", "BOOLVALUE");
			// True only when the stored value converts to exactly 1, so any other number, such as
			// 2, reads as false; this matches the 1/0 written by SaveBoolTableSetupProgram.
			if (MyConvert.ToInt32(value) == 1){
				return  true;
			}else{
				return false;
			}
		}
		/// <summary>
		/// Reads CURRVALUE as a double.
		/// </summary>
		public static double GetCurrValueSetupProgram(string ket)
		{
			var value = FirebirdAccess.GetFieldResult("Select CURRVALUE from SETUPPROGRAM where Upper(keterangan)=Upper('" + EscapeSql(ket) + "')", "CURRVALUE");
			return MyConvert.ToDouble(value);
		}
		public static void SaveStrTableSetupProgram(string value, string ket)
		{
			// Counting rows first decides between insert and update; the count and the write are
			// separate queries, so a row added in between is not seen.
			var checkValue = FirebirdAccess.GetFieldResult("select count (*) as jumlah from SETUPPROGRAM where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')", "jumlah");

			if (MyConvert.ToInt32(checkValue) == 0) {
				// A new key gets its numeric id from GetTableID for this table, and that id is
				// written to indextable as well as being embedded in NOINDEX.
				var tableId = FirebirdAccess.GetTableID("SETUPPROGRAM");
				// With DefaultDept 1 and tableId 57 this gives "1-57"; DefaultDept is 0 until
				// something assigns it, which gives "0-57".
				var noIndex = Variables.DefaultDept + "-" + tableId;
				FirebirdAccess.RunQuery("Insert Into SETUPPROGRAM(NOINDEX,indextable,KETERANGAN,STRVALUE) VALUES('" + noIndex + "', " + tableId + ", '" + EscapeSql(ket) + "', '" + EscapeSql(value) + "')");
			} else {
				// The update matches case-insensitively, so if several rows share the key in
				// different letter cases, all of them receive the new value.
				FirebirdAccess.RunQuery("Update SETUPPROGRAM Set STRVALUE = '" + EscapeSql(value) + "' where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')");
			}
		}
		public static void SaveBoolTableSetupProgram(bool value, string ket)
		{
            // BOOLVALUE is written as the integer 1 or 0, not as a SQL boolean literal.
            int value2;
			if (value){
				value2 = 1;
			}
			else{
				value2 = 0;
			}
			var checkValue = FirebirdAccess.GetFieldResult("select count (*) as jumlah from SETUPPROGRAM where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')", "jumlah");
			
			if (MyConvert.ToInt32(checkValue) == 0) {
				var tableId = FirebirdAccess.GetTableID("SETUPPROGRAM");
				var noIndex = Variables.DefaultDept + "-" + tableId;
				// value2 is concatenated without quotes because BOOLVALUE receives a bare number.
				FirebirdAccess.RunQuery("Insert Into SETUPPROGRAM(NOINDEX,indextable,KETERANGAN,BOOLVALUE) VALUES('" + noIndex + "', " + tableId + ", '" + EscapeSql(ket) + "', " + value2 + ")");
			} else {
				FirebirdAccess.RunQuery("Update SETUPPROGRAM Set BOOLVALUE = " + value2 + " where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')");
			}
		}
		public static void SaveIntTableSetupProgram(int value, string ket)
		{
			var checkValue = FirebirdAccess.GetFieldResult("select count (*) as jumlah from SETUPPROGRAM where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')", "jumlah");
			if (MyConvert.ToInt32(checkValue) == 0) {
				var tableId = FirebirdAccess.GetTableID("SETUPPROGRAM");
				var noIndex = Variables.DefaultDept + "-" + tableId;
				// The int is concatenated unquoted, and its default ToString never adds group
				// separators, so the literal stays valid.
				FirebirdAccess.RunQuery("Insert Into SETUPPROGRAM(NOINDEX,indextable,KETERANGAN,INTVALUE) VALUES('" + noIndex + "', " + tableId + ", '" + EscapeSql(ket) + "', " + value + ")");
			} else {
				FirebirdAccess.RunQuery("Update SETUPPROGRAM Set INTVALUE = " + value + " where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')");
			}
		}
		public static void SaveCurrTableSetupProgram(double value, string ket)
		{
			var checkValue = FirebirdAccess.GetFieldResult("select count (*) as jumlah from SETUPPROGRAM where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')", "jumlah");
			if (MyConvert.ToInt32(checkValue) == 0) {
				var tableId = FirebirdAccess.GetTableID("SETUPPROGRAM");
				var noIndex = Variables.DefaultDept + "-" + tableId;
				// InvariantCulture keeps '.' as the decimal point, so 1234.5 is written as 1234.5
				// even when the current culture would print 1234,5 and split the VALUES list.
				FirebirdAccess.RunQuery("Insert Into SETUPPROGRAM(NOINDEX,indextable,KETERANGAN,CURRVALUE) VALUES('" + noIndex + "', " + tableId + ", '" + EscapeSql(ket) + "', " + value.ToString(CultureInfo.InvariantCulture) + ")");
			} else {
				FirebirdAccess.RunQuery("Update SETUPPROGRAM Set CURRVALUE = " + value.ToString(CultureInfo.InvariantCulture) + " where Upper(KETERANGAN) = Upper('" + EscapeSql(ket) + "')");
			}
		}
		/// <summary>
		/// Same insert-or-update sequence as the SETUPPROGRAM savers, but the key is matched
		/// against NAMA and the value goes to the PREFIK column.
		/// </summary>
		public static void SaveTablePrefik(string prefik, string ket)
		{
			var checkValue = FirebirdAccess.GetFieldResult("select count (*) as jumlah from PREFIK where Upper(NAMA) = Upper('" + EscapeSql(ket) + "')", "jumlah");			
			if (MyConvert.ToInt32(checkValue) == 0) {
				var tableId = FirebirdAccess.GetTableID("PREFIK");
				var noIndex = Variables.DefaultDept + "-" + tableId;
				FirebirdAccess.RunQuery("Insert Into PREFIK(NOINDEX,indextable,NAMA,PREFIK) VALUES('" + noIndex + "', " + tableId + ", '" + EscapeSql(ket) + "', '" + EscapeSql(prefik) + "')");
			} else {
				FirebirdAccess.RunQuery("Update PREFIK Set PREFIK = '" + EscapeSql(prefik) + "' where Upper(NAMA) = Upper('" + EscapeSql(ket) + "')");
			}
		}
	}
    /// <summary>
    /// Static references to shared forms; each field is null until some code assigns it.
    /// </summary>
    internal class FormRegistry
	{
		public static RallaRen.frmMain Main;
		public static BriviVan.Data_Master.frmPopUpPersediaan PopUpPersediaan;
		public static RallaRen.frmDataPopUp DataPopUp;
		public static BriviVan.Data_Master.frmInputPassword InputPassword;
        public static BriviVan.frmReports Reports;
	}
	internal class Variables
	{     
        /// <summary>
        /// Backing field for isLogOff, which reads and writes it directly.
        /// </summary>
        private static bool _isLogOff;
        /// <summary>
        /// Getter returns _DebugTime.
        /// </summary>
        public static bool DebugTime
        {
            get { return _DebugTime; }
            set { _DebugTime = false; }
        }
		
        /// <summary>
        /// Static initializers run in textual order, so appPath must stay above iniFile and the
        /// fields that read it; moved below, they would see a null appPath.
        /// </summary>
        public static string appPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
	    /// <summary>
	    /// Config.ini is opened from the executable's folder, not from the working directory.
	    /// </summary>
	    private static IniFile iniFile = new IniFile(appPath + "\\Config.ini");
		
		/// <summary>
		/// Read once when the type initializes; later edits to Config.ini are not picked up until
		/// restart.
		/// </summary>
		public static string AppUserID = iniFile.IniReadValue("APPLICATION", "APPUSERID");
		public static string AppUserName = iniFile.IniReadValue("APPLICATION", "APPUSERNAME");
		
        public static string AppName = "Bravivia Accounting";

        public static string AppThemes = System.IO.Path.Combine(appPath, "Themes", "Default");
        public static string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        private static bool _DebugTime = false;
        public static bool isLogOff { get { return _isLogOff; } set { _isLogOff = value; } }

        public static string DefaultCurrencyID = "";
        public static string DefaultCurrencyCode = "";
        public static string DefaultCurrencyName = "";
        public static string DefaultCurrencySymbol = "";

        public static string DefaultGudang = "";
        public static string DefaultGudangName = "";
        /// <summary>
        /// Path is fixed at initialization from appPath.
        /// </summary>
        public static string GlobalFont = appPath+"\\Font\\CustomFont.ttf";

        public static string DateSeparator = "";
        public static string LongDateFormat = "";
        public static string ShortDateFormat = "";
        public static string LongTimeFormat = "";
        public static string ShortTimeFormat = "";
        /// <summary>
        /// Separator and digit defaults hold until overwritten; the date and time formats start
        /// empty.
        /// </summary>
        public static string DecimalSeparator = ".";
        public static string GroupSeparator = ",";
        public static int DecimalDigits = 0;
        public static int isCariLokasi = 0;
        public static int isCariKelompok = 0;
	
        /// <summary>
        /// Prefix for every NOINDEX built in SetupProgram.
        /// </summary>
        public static int DefaultDept;
	}
	/// <summary>
	/// Codes are mutable static ints rather than constants; each two-digit code begins with the
	/// digit of a one-digit code, for example 21 through 24 under 2 and 41 through 44 under 4.
	/// </summary>
	public class KelTrans
    {
        public static int JurnalUmum = 1;
        public static int Penjualan = 2;
        public static int ReturPenjualan = 21;
        public static int OrderPenjualan = 22;
        public static int Garansi = 23;
        public static int Service = 24;
        public static int Pembelian = 3;
        public static int ReturPembelian = 31;
        public static int OrderPembelian = 32;
        public static int KasMasuk = 4;
        public static int KasKeluar = 41;
        public static int PembayaranHutang = 42;
        public static int PembayaranPiutang = 43;
        public static int TransferKas = 44;
        public static int PenyesuaianPersediaan = 5;
        public static int StockOpname = 51;
        public static int TransferBarang = 53;
        public static int PerakitanBarang = 52;
        public static int SaldoAwalAkun = 9;
        public static int SaldoAwalPersediaan = 91;
        public static int SaldoAwalHutang = 92;
        public static int SaldoAwalPiutang = 93;
        public static int TutupBukuBulan = 8;
        public static int TutupBukuTahun = 81;
    }
	internal class MyDB
	{
		/// <summary>
		/// Touching MyDB first initializes Variables, because this initializer reads
		/// Variables.appPath.
		/// </summary>
		private static IniFile iniFile = new IniFile(Variables.appPath + "\\Config.ini");
		
        public static string SYSUSER = "SYSDBA";
        public static string SYSPassword = "<SYSDBA_PASSWORD>";
        public static string lokasiDB = "C:\\MYDB";
        /// <summary>
        /// DBPath and DBServer come from the DATABASE section of Config.ini.
        /// </summary>
        public static string DBPath = iniFile.IniReadValue("DATABASE", "PATH");
        public static string DBServer = iniFile.IniReadValue("DATABASE", "SERVER");
        public static string DBUSER = "MYDB";
        public static string DBPASSWORD = "<DB_PASSWORD>";
        /// <summary>
        /// Concatenated once during type initialization, so assigning DBPath, DBServer or the
        /// credentials afterwards does not change ConStr; the port is fixed at 3050.
        /// </summary>
        public static string ConStr = "provider=FirebirdClient;Database=" + DBPath + ";Data Source=" + DBServer + ";User ID=" + DBUSER + ";Password=" + DBPASSWORD + ";Persist Security Info=True;Port=3050;";
		
        public static string ServiceUrl = "";
        public static string tenant = "";
        public static string token = "";
		
        /// <summary>
        /// Integer flag with 0 as its starting value.
        /// </summary>
        public static int isOnline = 0;
	}
	/// <summary>
	/// Period numbers are 0 until assigned.
	/// </summary>
	internal class varAcc
	{
		public static int PeriodeAkhirBulan;
		public static int PeriodeBulanAcc;
		public static int PeriodeTahunAcc;
		public static int PeriodeBulanAwal;
		public static int PeriodeTahunAwal;
	}
	/// <summary>
	/// Every prefix string is null until loaded.
	/// </summary>
	internal class Prefik
	{
		public static string DataPelanggan;
		public static string DataKaryawan;
		public static string DataSupplier;
		public static string DataPersediaan;
		public static string DataGudang;
		public static string JurnalUmum;
		public static string OrderPenjualan;
		public static string FakturPenjualan;
		public static string ReturPenjualan;
		public static string PembPiutang;
		public static string OrderPembelian;
		public static string FakturPembelian;
		public static string ReturPembelian;
		public static string PembHutang;
		public static string PenyPersediaan;
		public static string StockOpname;
		public static string PerakitanBarang;
		public static string TransferBarang;
		public static string KasKeluar;
		public static string KasMasuk;
		public static string TransferKas;
	}
	/// <summary>
	/// The 18 Ket strings pair with the 18 Akun fields in the same order; the Akun fields stay null
	/// until assigned.
	/// </summary>
	public class AkunPenting
	{
		public static string KetLRTahunBerjalan = "Laba Rugi Tahun Berjalan";
		public static string KetLRDiTahan = "Laba Rugi Ditahan";
		public static string KetPenyeimbangNeraca = "Penyeimbang Neraca";
		public static string KetHutangUsaha = "Hutang Usaha";
		public static string KetHutangGiro = "Hutang Giro";
		public static string KetPiutangUsaha = "Piutang Usaha";
		public static string KetPiutangGiro = "Piutang Giro";
		public static string KetPembelianTunai = "Pembelian Tunai";
		public static string KetPenjualanTunai = "Penjualan Tunai";
		public static string KetAkunKas = "Akun Kas";
		public static string KetDiskonPembelian = "Diskon Pembelian";
		public static string KetDiskonPenjualan = "Diskon Penjualan";
		public static string KetUangMukaPembelian = "Uang Muka Pembelian";
		public static string KetUangMukaPenjualan = "Uang Muka Penjualan";
		public static string KetOngkosKirimPembelian = "Ongkos Kirim Pembelian";
		public static string KetOngkosKirimPenjualan = "Ongkos Kirim Penjualan";
		public static string KetApotekTuslah = "Apotek Tuslah";
		public static string KetApotekEmbalase = "Apotek Embalase";
		
		/// <summary>
		/// Account fields in the same order as the Ket strings above.
		/// </summary>
		public static string AkunLRTahunBerjalan;
		public static string AkunLRDiTahan;
		public static string AkunPenyeimbangNeraca;
		public static string AkunHutangUsaha;
		public static string AkunHutangGiro;
		public static string AkunPiutangUsaha;
		public static string AkunPiutangGiro;
		public static string AkunPembelianTunai;
		public static string AkunPenjualanTunai;
		public static string AkunKas;
		public static string AkunDiskonPembelian;
		public static string AkunDiskonPenjualan;
		public static string AkunUangMukaPembelian;
		public static string AkunUangMukaPenjualan;
		public static string AkunOngkosKirimPembelian;
		public static string AkunOngkosKirimPenjualan;
		public static string AkunApotekTuslah;
		public static string AkunApotekEmbalase;
	}
}
