/*
 * Helpers used for report generation. RunJsonReport and LoadJsonDefault cache JSON report data as
 * files under C:\json, one file per report name. Other methods format accounting periods from
 * varAcc and Accounting, and sum account balances from the neraca table through
 * FirebirdAccess.GetFieldResult. The remaining methods are pass-throughs to FirebirdAccess,
 * MyConvert, MyFunction and SetupProgram.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json.Linq;
using FirebirdSql.Data.FirebirdClient;
/// <summary>
/// This module provides methods for generating json for report
/// </summary>
namespace Bravivia
{
    public static class Reporting
    {
        /// <summary>
        /// Writes jsonStr to C:\json\&lt;jsonName&gt;.json only when MyFunction.ValidateJSON
        /// accepts it, and then returns it unchanged. Invalid JSON writes nothing and returns "".
        /// </summary>
        public static string LoadJsonDefault(string jsonName, string jsonStr)
        {
            var returnedStr = "";
            if (MyFunction.ValidateJSON(jsonStr))
            {
                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (!Directory.Exists("C:\\json"))
                {
                    Directory.CreateDirectory("C:\\json");
                }
                // The old file is deleted and recreated, so each call replaces the cached report
                // rather than appending to it. WriteLine adds a trailing newline to the file but
                // not to the returned string.
                if (File.Exists("C:\\json\\" + jsonName + ".json"))
                {
                    File.Delete("C:\\json\\" + jsonName + ".json");
                }

                using (StreamWriter sw = File.CreateText("C:\\json\\" + jsonName + ".json"))
                {
                    sw.WriteLine(jsonStr.ToString());
                    returnedStr = jsonStr.ToString();
                }
            }
            return returnedStr;

        }

        /// <summary>
        /// Posts body unchanged as the JSON request to /api/getquery and takes the reply's data
        /// member as text. That text is written to C:\json\&lt;jsonName&gt;.json and returned.
        /// Unlike FirebirdAccess, neither the request nor the data is URL-encoded or decoded here.
        /// </summary>
        public static string RunJsonReport(string jsonName, string body)
        {
            var jsonStr = "";
            try
            {
                RestClient client = new RestClient("https://" + MyDB.ServiceUrl + "/api/getquery");
                RestRequest request = new RestRequest();

                client.AddDefaultHeader("company-code", MyDB.tenant);
                client.AddDefaultHeader("Authorization", $"Bearer {MyDB.token}");

                request.Method = Method.POST;
                request.AddHeader("Accept", "application/json");

                request.Parameters.Clear();
                request.AddParameter("application/json", body, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);

                var content = response.Content;
                JObject json = JObject.Parse(content);

                // A reply without data gives null here; the following ToString throws, and the
                // catch returns "[]".
                var t = json["data"];
                var jsonDataStr = t.ToString();
                var returnedStr = "";

                string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (!Directory.Exists("C:\\json"))
                {
                    Directory.CreateDirectory("C:\\json");
                }
                if (File.Exists("C:\\json\\" + jsonName + ".json"))
                {
                    File.Delete("C:\\json\\" + jsonName + ".json");
                }

                using (StreamWriter sw = File.CreateText("C:\\json\\" + jsonName + ".json"))
                {
                    sw.WriteLine(jsonDataStr.ToString());
                    returnedStr = jsonDataStr.ToString();
                }

                jsonStr = returnedStr;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // "[]" makes a failed request look like an empty result set to the caller.
                jsonStr = "[]";
            }
            return jsonStr;
        }
        public static string CompanyName()
        {
            return FirebirdAccess.GetFieldResult("select COMPANYNAME from COMPANY", "COMPANYNAME");
        }
        /// <summary>
        /// Returns the month name followed by the year. When isTampilkanTanggalAkhir is set, the
        /// number from Accounting.GetTanggalAkhirBulan is placed in front.
        /// </summary>
        public static string PeriodeAkuntansi(int tahun, int bulan, bool isTampilkanTanggalAkhir)
        {
            string periode = "";
            periode = Accounting.GetNamaBulanPanjang(bulan) + " " + tahun.ToString();
            if (isTampilkanTanggalAkhir)
                periode = Accounting.GetTanggalAkhirBulan(bulan, tahun).ToString() + " " + periode;
            return periode;
        }

        public static int GetTahunBulan(int tahun, int bulan)
        {
            return Accounting.GetTahunBulan(tahun, bulan);
        }

        public static int GetPeriodeTahunAcc()
        {
            return varAcc.PeriodeTahunAcc;
        }
        public static int GetPeriodeBulanAcc()
        {
            return varAcc.PeriodeBulanAcc;
        }
        /// <summary>
        /// Reads the account code configured under AkunPenting.KetLRTahunBerjalan in ACC_CONFIG. If
        /// none is set it shows a warning and returns "".
        /// </summary>
        public static string GetAkunLRTahunBerjalan()
        {
            string KodeAkunLRTahunBerjalan = FirebirdAccess.GetFieldResult("select Acc_Code From ACC_CONFIG where Keterangan = '" + AkunPenting.KetLRTahunBerjalan + "'", "Acc_Code");
            if (KodeAkunLRTahunBerjalan == "")
            {
                MessageBox.Show("Akun Ikhisar Laba Rugi Belum Di Tentukan.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
            return KodeAkunLRTahunBerjalan;
        }

        /// <summary>
        /// The DateTime constructor throws if varAcc holds a month outside 1 to 12 or an invalid
        /// year.
        /// </summary>
        public static DateTime GetPeriodeAcc_Tanggal1()
        {
            DateTime day = new DateTime(varAcc.PeriodeTahunAcc, varAcc.PeriodeBulanAcc, 1);
            return day;
        }
        public static DateTime GetPeriodeAcc_Tanggal2()
        {
            DateTime day = new DateTime(varAcc.PeriodeTahunAcc, varAcc.PeriodeBulanAcc, Accounting.GetTanggalAkhirBulan(varAcc.PeriodeBulanAcc, varAcc.PeriodeTahunAcc));
            return day;
        }
        public static double GetSaldoAwalAkun(string kodeakun, int tahun, int bulan)
        {
            double val = 0;
            // The previous month and its year come from the Accounting helpers and are combined by
            // GetTahunBulan into the tahunbulan key stored in neraca.
            int tahunBulanSebelumnya = Accounting.GetTahunBulan(Accounting.GetPeriodeTahunSebelumnya(bulan, tahun), Accounting.GetPeriodeBulanSebelumnya(bulan));
            string sql = "select sum((debit + debita) - (kredit + kredita)) as SaldoAwal from neraca where acc_code = '" + FirebirdAccess.EscapeSql(kodeakun) + "' and tahunbulan = " + tahunBulanSebelumnya.ToString();
            val = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sql, "SaldoAwal"));
            return val;
        }
        public static double GetSaldoAkun(string KodeAkun, int tahunbulan)
        {
            double val = 0;
            string sql = "select sum((debit + debita) - (kredit + kredita)) as SALDO from neraca where acc_code = '" + FirebirdAccess.EscapeSql(KodeAkun) + "' and tahunbulan = " + tahunbulan.ToString();
            val = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sql, "SALDO"));
            return val;
        }

        /// <summary>
        /// Sums only accounts whose PARENTACCOUNT equals KodeSubAkun, which means the direct
        /// children only. The parent account's own neraca rows and deeper levels are not included.
        /// </summary>
        public static double GetSaldoSubAkun(string KodeSubAkun, int tahunbulan)
        {
            double val = 0;
            string sql = "select sum((debit + debita) - (kredit + kredita)) as SALDO from neraca where acc_code in (select acc_code from acc where PARENTACCOUNT = '" + FirebirdAccess.EscapeSql(KodeSubAkun) + "') and tahunbulan = " + tahunbulan.ToString();
            val = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sql, "SALDO"));
            return val;
        }
        public static string FooterStrukPenjualan()
        {
            return SetupProgram.GetStrValueSetupProgram("POS_FooterStruk");
        }

        public static string MyLookup(string FieldName, string TableName, string FieldSearch, string FieldSearchValue)
        {
            return FirebirdAccess.MyLookup(FieldName, TableName, FieldSearch, FieldSearchValue);
        }
        public static string GetFieldResult(string sql, string FieldResult)
        {
            return FirebirdAccess.GetFieldResult(sql, FieldResult);
        }
        public static double ToDouble(string doubleValue)
        {
            return MyConvert.ToDouble(doubleValue);
        }
        /// <summary>
        /// The string is passed to MyConvert.ToInt32 as an object, so null and unparsable text give
        /// 0.
        /// </summary>
        public static int ToInt32(string intValue)
        {
            return MyConvert.ToInt32(intValue);
        }

        public static string GetNoJurnal(int intValue, string mask)
        {
            return MyFunction.GetNoJurnal(intValue, mask);
        }


    }
}
