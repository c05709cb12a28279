/*
 * Turns stored business documents into double-entry rows and monthly balances in a Firebird
 * database, building every statement as SQL text run through FirebirdAccess. The
 * PostingJurnalKhusus methods read one document set by journal id and insert debit/kredit rows
 * into Jurnal. PostingJurnal2 nets those rows per account into Jurnal2, and PostingNeraca folds
 * Jurnal2 into Neraca rows keyed by a year-month number and then recomputes profit or loss. Each
 * stage reads only what the previous one wrote, so for one journal they must run in that order.
 * Period helpers read static varAcc fields, and the giro postings read AkunPenting accounts filled
 * by SettingAkunPenting.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Bravivia
{
    /// <summary>
    /// Every member is static. Persistent state lives in the database tables or in the shared
    /// varAcc and AkunPenting fields, so methods can be combined freely as long as the rows they
    /// read already exist. Amounts are always formatted with the invariant culture, so the SQL
    /// literals use a period as the decimal separator whatever the machine locale is.
    /// </summary>
    class Accounting
    {
        /// <summary>
        /// Returns the month just before the configured start month varAcc.PeriodeBulanAwal,
        /// wrapping January back to December: start month 1 gives 12 and start month 7 gives 6.
        /// Pair it with GetPeriodeAwalTahun, which applies the same wrap to the year, to address
        /// the period that precedes the first one. There is no range check, so a start month of 0
        /// yields -1.
        /// </summary>
        public static int GetPeriodeAwalBulan()
        {
            int BulanPeriode;

            if (varAcc.PeriodeBulanAwal == 1)
                BulanPeriode = 12;
            else
                BulanPeriode = varAcc.PeriodeBulanAwal - 1;

            return BulanPeriode;
        }
        /// <summary>
        /// Year companion to GetPeriodeAwalBulan. The year steps back only when the start month is
        /// January, because only then does the previous month fall in the prior year. Example:
        /// start month 1 of year 2020 gives 2019 (with month 12), while start month 4 of 2020 keeps
        /// 2020 (with month 3).
        /// </summary>
        public static int GetPeriodeAwalTahun()
        {
            int TahunPeriode;

            if (varAcc.PeriodeBulanAwal == 1)
                TahunPeriode = varAcc.PeriodeTahunAwal - 1;
            else
                TahunPeriode = varAcc.PeriodeTahunAwal;

            return TahunPeriode;
        }
        /// <summary>
        /// Previous month for any month number: 1 wraps to 12 and any other value is reduced by
        /// one. Pair it with GetPeriodeTahunSebelumnya using the same month argument. The two calls
        /// are independent, so passing them different months yields a year and a month that do not
        /// belong together.
        /// </summary>
        public static int GetPeriodeBulanSebelumnya(int bulan)
        {
            int BulanPeriode;

            if (bulan == 1)
                BulanPeriode = 12;
            else
                BulanPeriode = bulan - 1;

            return BulanPeriode;
        }
        /// <summary>
        /// Previous-period year. The year drops by one only for month 1 and is otherwise returned
        /// unchanged. Example: (1, 2020) gives 2019 and (6, 2020) gives 2020, which match the
        /// months 12 and 5 that GetPeriodeBulanSebelumnya returns for the same inputs.
        /// </summary>
        public static int GetPeriodeTahunSebelumnya(int bulan, int tahun)
        {
            int TahunPeriode;

            if (bulan == 1)
                TahunPeriode = tahun - 1;
            else
                TahunPeriode = tahun;

            return TahunPeriode;

        }
        /// <summary>
        /// Next month, with 12 wrapping to 1. Any other value is simply incremented, including
        /// values outside 1 to 12, so 13 gives 14. PostingIktisarLR uses it together with
        /// GetPeriodeTahunSelanjutnya to find the period that receives the carried profit or loss.
        /// </summary>
        public static int GetPeriodeBulanSelanjutnya(int bulan)
        {
            int BulanPeriode;

            if (bulan == 12)
                BulanPeriode = 1;
            else
                BulanPeriode = bulan + 1;

            return BulanPeriode;
        }
        /// <summary>
        /// Next-period year. Only month 12 moves the year forward. Example: (12, 2020) gives 2021,
        /// matching month 1 from GetPeriodeBulanSelanjutnya, while (11, 2020) stays 2020 with month
        /// 12.
        /// </summary>
        public static int GetPeriodeTahunSelanjutnya(int bulan, int tahun)
        {
            int TahunPeriode;

            if (bulan == 12)
                TahunPeriode = tahun + 1;
            else
                TahunPeriode = tahun;

            return TahunPeriode;

        }
        /// <summary>
        /// Balance of one account for one period key. It sums the movement columns debit/kredit
        /// plus the opening columns debita/kredita, with credits subtracted. A positive result is a
        /// debit balance and a negative one a credit balance. Example: debit 500, debita 1000,
        /// kredit 200 and kredita 0 give 1300. The tahunbulan argument must be built by
        /// GetTahunBulan so that it matches the stored key.
        /// </summary>
        public static double GetSaldoAkun(string KodeAkun, int tahunbulan)
        {
            double result = 0;
            string sqltxt = "select sum((debit + debita) - (kredit + kredita)) as SALDO " +
                "from neraca where acc_code = '" + KodeAkun + "' and tahunbulan = " + tahunbulan.ToString();
            // Only the single summed column SALDO is read back from the query and converted to a
            // double.
            result = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sqltxt, "SALDO"));
            return result;
        }
        /// <summary>
        /// Uses the same balance formula as GetSaldoAkun, summed over every account whose
        /// PARENTACCOUNT in table acc equals the given code. Only direct children are included. A
        /// grandchild is counted only if its own parent is the given code, and the parent account's
        /// own Neraca rows are not counted unless that account lists itself as its parent.
        /// </summary>
        public static double GetSaldoSubAkun(string KodeSubAkun, int tahunbulan)
        {
            double result = 0;
            string sqltxt = "select sum((debit + debita) - (kredit + kredita)) as SALDO from neraca where acc_code in (select acc_code from acc where PARENTACCOUNT = '" + KodeSubAkun + "') and tahunbulan = " + tahunbulan.ToString();
            result = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sqltxt, "SALDO"));
            return result;
        }
        /// <summary>
        /// Opening balance for the current accounting period varAcc.PeriodeBulanAcc /
        /// PeriodeTahunAcc. It is taken as the balance of the month before that period, using the
        /// same debit-plus-opening formula as GetSaldoAkun.
        /// </summary>
        public static double GetSaldoAwalAkun(string KodeAkun)
        {
            double result = 0;
            // The previous-period helpers are called with the same month so that year and month
            // stay consistent. Example: with the current period at month 1 of 2020 they give 2019
            // and 12, so the key is built from 2019 and month 12.
            int Generator = Accounting.GetTahunBulan
                    (
                      Accounting.GetPeriodeTahunSebelumnya(varAcc.PeriodeBulanAcc,
                                                           varAcc.PeriodeTahunAcc),
                      Accounting.GetPeriodeBulanSebelumnya(varAcc.PeriodeBulanAcc)
                    );
            // The account code and period key are filled straight into the text. The result column
            // is aliased SaldoAwal, and that alias is the name GetFieldResult reads back.
            string sqltxt = "select sum((debit + debita) - (kredit + kredita)) as SaldoAwal from neraca where acc_code = '" + KodeAkun + "' and tahunbulan = " + Generator.ToString();
            result = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(sqltxt, "SaldoAwal"));
            return result;
        }
        /// <summary>
        /// Builds the integer period key stored in every tahunbulan column. It writes the year
        /// digits, appends the month as formatted by MyFunction.GetNoJurnal with the pattern "00",
        /// and converts the joined text to an int. If that formatting yields two digits, year 2020
        /// month 3 becomes "202003" and then 202003, so keys sort in calendar order.
        /// </summary>
        public static int GetTahunBulan(int Tahun, int Bulan)
        {
            int Generator = 0;
            // Every posting, balance and profit method builds its key through this method.
            // Changing the text layout here would stop new keys from matching the ones already
            // stored in Jurnal, Jurnal2 and Neraca.
            string NilaiBalik = Tahun.ToString() + MyFunction.GetNoJurnal(Bulan, "00");
            Generator = MyConvert.ToInt32(NilaiBalik);
            return Generator;
        }
        /// <summary>
        /// Posts a cash receipt. Each kasmasuk row whose nojurnal equals the journal id gives one
        /// debit on its receiving account AKUNPENERIMA for the header JUMLAH. Each kasmasuk_detail
        /// row linked to that header through INDEXKASMASUK gives one credit on its KODEAKUN. The
        /// entry balances only when the detail amounts add up to the header amount. Rows go to
        /// Jurnal only, so PostingJurnal2 and PostingNeraca must run afterwards for balances to
        /// change.
        /// </summary>
        public static void PostingJurnalKhususPenerimaanKas(string GenJurID)
        {
            DataTable tblKasMsk = FirebirdAccess.GetDataTable("select * from kasmasuk where nojurnal = '" + GenJurID + "'");
            // Month and year come from the genjur row whose noindex is the journal id, not from
            // the kasmasuk data. As a result, every row of this posting lands in the period of the
            // journal header. They are fetched by two separate queries and combined into the
            // period key below.
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            // The same key, together with the separate tahun and bulan values, is written on every
            // Jurnal row of this posting. Neraca later selects the rows by this key.
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika data tabel kasmasuk lebih dari 1
            foreach (DataRow dr in tblKasMsk.Rows)
            {
                //posting jurnal kasmasuk
                string InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + dr["AKUNPENERIMA"].ToString() + "', " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // Math.Abs makes the direction depend only on which column receives the amount, so
                // a negative JUMLAH still posts as a positive debit. The invariant culture keeps
                // the decimal point a period inside the VALUES list; a comma from a local culture
                // would split the literal into two values.
                FirebirdAccess.RunQuery(InsertData);

                //lihat pengisian jurnal di detail
                DataTable tblKasMsk_Detail = FirebirdAccess.GetDataTable("select * from kasmasuk_detail where INDEXKASMASUK = '" + dr["noindex"].ToString() + "'");

                //lakukan proses berulang jika count pada tabel kasmasuk_detail lebih dari 1
                foreach (DataRow dd in tblKasMsk_Detail.Rows)
                {
                    // Each detail line credits its own account with the absolute detail amount,
                    // under the same journal id and period as the header debit. Example: a header
                    // of 1000 split into details of 600 and 400 gives Jurnal one debit of 1000 and
                    // two credits of 600 and 400.
                    string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                         "values ('" + GenJurID + "','" + dd["KODEAKUN"].ToString() + "', 0, " + Math.Abs(MyConvert.ToDouble(dd["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData2);
                }
            }
        }
        /// <summary>
        /// Giro variant of the cash receipt. The header amount is debited to
        /// AkunPenting.AkunPiutangGiro instead of the header's AKUNPENERIMA, while the detail
        /// credits are the same as in PostingJurnalKhususPenerimaanKas. AkunPiutangGiro is a static
        /// value assigned by SettingAkunPenting, so the account code written is whatever that field
        /// holds when this method runs.
        /// </summary>
        public static void PostingJurnalKhususPenerimaanKasGiro(string GenJurID)
        {
            // Headers are selected by nojurnal exactly as for a plain receipt. Only the account
            // used for the header debit differs.
            DataTable tblKasMsk = FirebirdAccess.GetDataTable("select * from kasmasuk where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel kasmasuk lebih dari 1
            foreach (DataRow dr in tblKasMsk.Rows)
            {
                //posting jurnal kasmasuk
                string InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + AkunPenting.AkunPiutangGiro + "', " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // The header's own AKUNPENERIMA is not used here. The giro account carries the
                // debit until PostingJurnalKhususPenerimaanKasPencairanGiro moves it to the
                // receiving account.
                FirebirdAccess.RunQuery(InsertData);

                //lihat pengisian jurnal di detail
                DataTable tblKasMsk_Detail = FirebirdAccess.GetDataTable("select * from kasmasuk_detail where INDEXKASMASUK = '" + dr["noindex"].ToString() + "'");

                //lakukan proses berulang jika count pada tabel kasmasuk_detail lebih dari 1
                foreach (DataRow dd in tblKasMsk_Detail.Rows)
                {
                    // Detail credits are identical to the plain receipt, so the giro and non-giro
                    // postings differ only in the header debit line.
                    string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                         "values ('" + GenJurID + "','" + dd["KODEAKUN"].ToString() + "', 0, " + Math.Abs(MyConvert.ToDouble(dd["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData2);
                }
            }
        }
        /// <summary>
        /// Clears a received giro. For each kasmasuk header of the journal it credits
        /// AkunPenting.AkunPiutangGiro and debits the header's AKUNPENERIMA with the same absolute
        /// JUMLAH, so each pair balances by itself. Detail rows are not read; only the header
        /// amount moves between the two accounts. Example: a giro of 750 gives kredit 750 on the
        /// giro account and debit 750 on the receiving account.
        /// </summary>
        public static void PostingJurnalKhususPenerimaanKasPencairanGiro(string GenJurIDKasMasuk)
        {
            DataTable tblKasMsk = FirebirdAccess.GetDataTable("select * from kasmasuk where nojurnal = '" + GenJurIDKasMasuk + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurIDKasMasuk + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurIDKasMasuk + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel kasmasuk lebih dari 1
            foreach (DataRow dr in tblKasMsk.Rows)
            {
                //posting jurnal kasmasuk
                string InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurIDKasMasuk + "','" + AkunPenting.AkunPiutangGiro + "', 0, " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // The giro account is credited first and the receiving account debited second.
                // Both rows use the header amount, so the order of the two inserts has no effect
                // on the totals.
                FirebirdAccess.RunQuery(InsertData);

                //posting jurnal kasmasuk
                string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurIDKasMasuk + "','" + dr["AKUNPENERIMA"].ToString() + "', " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                FirebirdAccess.RunQuery(InsertData2);
            }
        }
        /// <summary>
        /// Posts a cash payment, mirroring the receipt. Each kaskeluar header of the journal
        /// credits its source account AKUNKELUARDARI with the absolute JUMLAH, and each
        /// KASKELUAR_DETAIL row linked through INDEXKASKELUAR debits its KODEAKUN. As with
        /// receipts, the entry balances only when the detail amounts add up to the header.
        /// </summary>
        public static void PostingJurnalKhususPengeluaranKas(string GenJurID)
        {
            // Despite the variable name, this table holds kaskeluar rows selected by the journal
            // id.
            DataTable tblKasMsk = FirebirdAccess.GetDataTable("select * from kaskeluar where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika data tabel kaskeluar lebih dari 1
            foreach (DataRow dr in tblKasMsk.Rows)
            {
                //posting jurnal kaskeluar
                string InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + dr["AKUNKELUARDARI"].ToString() + "', 0, " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // The header is the credit side here, the reverse of the receipt, because money
                // leaves AKUNKELUARDARI.
                FirebirdAccess.RunQuery(InsertData);

                //lihat pengisian jurnal di detail
                DataTable tblKasMsk_Detail = FirebirdAccess.GetDataTable("select * from KASKELUAR_DETAIL where INDEXKASKELUAR = '" + dr["noindex"].ToString() + "'");

                //lakukan proses berulang jika count pada tabel kaskeluar_detail lebih dari 1
                foreach (DataRow dd in tblKasMsk_Detail.Rows)
                {
                    // Each detail line is debited with its absolute amount. Example: a payment of
                    // 900 split into 500 and 400 gives kredit 900 on the source account and debits
                    // of 500 and 400.
                    string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                         "values ('" + GenJurID + "','" + dd["KODEAKUN"].ToString() + "', " + Math.Abs(MyConvert.ToDouble(dd["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData2);
                }
            }
        }
        /// <summary>
        /// Giro payment. The header amount is credited to AkunPenting.AkunHutangGiro rather than to
        /// AKUNKELUARDARI, and the details are debited as in PostingJurnalKhususPengeluaranKas. The
        /// giro account code comes from the static field set by SettingAkunPenting.
        /// </summary>
        public static void PostingJurnalKhususPengeluaranKasGiro(string GenJurID)
        {
            DataTable tblKasMsk = FirebirdAccess.GetDataTable("select * from kaskeluar where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel kaskeluar lebih dari 1
            foreach (DataRow dr in tblKasMsk.Rows)
            {
                //posting jurnal kaskeluar
                string InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + AkunPenting.AkunHutangGiro + "', 0, " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // The giro account takes the credit now, and
                // PostingJurnalKhususPengeluaranKasPencairanGiro later moves it to the real source
                // account.
                FirebirdAccess.RunQuery(InsertData);

                //lihat pengisian jurnal di detail
                DataTable tblKasMsk_Detail = FirebirdAccess.GetDataTable("select * from KASKELUAR_DETAIL where INDEXKASKELUAR = '" + dr["noindex"].ToString() + "'");

                //lakukan proses berulang jika count pada tabel kaskeluar_detail lebih dari 1
                foreach (DataRow dd in tblKasMsk_Detail.Rows)
                {
                    // Detail debits match the plain payment posting line for line.
                    string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                         "values ('" + GenJurID + "','" + dd["KODEAKUN"].ToString() + "', " + Math.Abs(MyConvert.ToDouble(dd["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData2);
                }
            }
        }
        /// <summary>
        /// Clears an issued giro. Each kaskeluar header debits AkunPenting.AkunHutangGiro and
        /// credits AKUNKELUARDARI with the same absolute JUMLAH, which moves the amount out of the
        /// giro account into the actual source of funds. No detail rows are read.
        /// </summary>
        public static void PostingJurnalKhususPengeluaranKasPencairanGiro(string GenJurIDKasKeluar)
        {

            DataTable tblKasMsk = FirebirdAccess.GetDataTable("select * from kaskeluar where nojurnal = '" + GenJurIDKasKeluar + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurIDKasKeluar + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurIDKasKeluar + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel kaskeluar lebih dari 1
            foreach (DataRow dr in tblKasMsk.Rows)
            {
                //posting jurnal kaskeluar
                string InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurIDKasKeluar + "','" + AkunPenting.AkunHutangGiro + "', " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // The giro debit and the source credit use the same header amount, so the Jurnal
                // rows of this journal net to zero.
                FirebirdAccess.RunQuery(InsertData);

                //posting jurnal kaskeluar
                string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                  "values ('" + GenJurIDKasKeluar + "','" + dr["AKUNKELUARDARI"].ToString() + "', 0, " + Math.Abs(MyConvert.ToDouble(dr["JUMLAH"].ToString())).ToString(CultureInfo.InvariantCulture) + ", " +
                                                  thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                // The source account is taken from the header row itself, not from AkunPenting.
                FirebirdAccess.RunQuery(InsertData2);
            }
        }
        /// <summary>
        /// Posts purchases. For each pembelian header of the journal it walks the item lines. Each
        /// line debits the item's inventory account with its value after discount and posts any
        /// tax. The method then posts the header extra cost as a debit and the header discount as a
        /// credit, and finally credits AKUNPEMBELIAN with TOTAL_PEMBELIAN. Whether the journal
        /// balances depends on the header totals matching the line figures, which are taken as
        /// stored.
        /// </summary>
        public static void PostingJurnalKhususPembelian(string GenJurID)
        {
            DataTable tblPembelian = FirebirdAccess.GetDataTable("select * from pembelian where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            // The period key comes from the genjur date, as in the cash postings, and is shared by
            // every row this method writes.
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel pembelian lebih dari 1
            foreach (DataRow dr in tblPembelian.Rows)
            {
                // Only detail rows that have a kodebarang are posted; lines without one are
                // skipped entirely, including their tax. For each posted line, the inventory
                // account is the AKUNPERSEDIAAN of the INVENTORY row whose NOINDEX equals that
                // KODEBARANG, so each item can post to its own account.
                string SqlTxtPB = "Select * from pembelian_detail where kodebarang is not null and INDEXPEMBELIAN = '" + dr["NOINDEX"].ToString() + "'";
                DataTable tblPembelianDetail = FirebirdAccess.GetDataTable(SqlTxtPB);

                //lakukan proses berulang jika data tabel pembelian_detail lebih dari 1
                foreach (DataRow drdet in tblPembelianDetail.Rows)
                {
                    string InsertData;
                    // TotalPajak is declared inside the detail loop. It therefore starts at 0 for
                    // every line and holds only that line's tax, and nothing accumulates across
                    // lines.
                    double TotalPajak = 0;

                    //ambil akun persediaan dari table inventory sesuai kodebarang
                    string _AkunPersediaan = FirebirdAccess.MyLookup("AKUNPERSEDIAAN", "INVENTORY", "NOINDEX", drdet["KODEBARANG"].ToString());
                    // The line value is computed by the setup-driven rules below.
                    double _NilaiPersediaan;

                    // Line value follows the program setup. With discounts hidden it is QTY ×
                    // HARGA1. With DiskonDalam 0, DISKON is a percent under both DiskonPer
                    // settings: 10 × 5000 with DISKON 10 gives 50000 − 5000 = 45000. With any
                    // other DiskonDalam, DiskonPer 0 treats DISKON_CURRENCY as an amount per unit
                    // (200 × 10 = 2000 off, giving 48000), and any other DiskonPer treats it as
                    // one amount for the whole line (200 off, giving 49800).
                    if (SetupProgram.GetBoolValueSetupProgram("Pembelian_TampilkanDiskon"))
                    {
                        if (SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonDalam") == 0)
                        {
                            if (SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonPer") == 0)
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON"].ToString()) / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString())));
                            else
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON"].ToString()) / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString())));

                        }
                        else
                        {
                            // In amount mode, DiskonPer selects between a per-unit discount,
                            // multiplied by QTY, and a single discount for the whole line.
                            if (SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonPer") == 0)
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()) * MyConvert.ToDouble(drdet["QTY"].ToString()));
                            else
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()));
                        }
                    }
                    else
                    {
                        // With discounts hidden, the DISKON and DISKON_CURRENCY columns are
                        // ignored even when they hold values.
                        _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString());
                    }

                    //pembelian barang maka debit persediaannya
                    if (_AkunPersediaan != null && _AkunPersediaan != "")
                    {
                        // This row is written only when the lookup gave a non-empty account.
                        // Otherwise no debit is written for the line value, while the tax step
                        // below still runs for the line.
                        InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + _AkunPersediaan + "', " + _NilaiPersediaan.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }

                    // Both the tax account (AKUNBELI) and the rate (column pajak) are looked up in
                    // PAJAK by the line's IDPAJAK. The rate is a percent: a line value of 45000 at
                    // rate 10 gives 4500.
                    string _AkunPajak = FirebirdAccess.MyLookup("AKUNBELI", "PAJAK", "NOINDEX", drdet["IDPAJAK"].ToString());
                    double _PersenPajak = MyConvert.ToDouble(FirebirdAccess.MyLookup("pajak", "pajak", "NOINDEX", drdet["idpajak"].ToString()));

                    // The tax is computed from the discounted line value, not from QTY × HARGA1. A
                    // zero or missing rate leaves it at 0, and no tax rows are written.
                    TotalPajak += (_NilaiPersediaan * (_PersenPajak / 100));
                    if (TotalPajak > 0)
                    {
                        // The setup flag decides where purchase tax goes. When true, the tax is
                        // added to the item's inventory account. When false, it is debited to the
                        // PAJAK tax account. In both cases AKUNPEMBELIAN is credited with the same
                        // tax, so each pair balances by itself. Example: tax 4500 gives debit 4500
                        // on inventory (or on the tax account) and kredit 4500 on AKUNPEMBELIAN.
                        switch (SetupProgram.GetBoolValueSetupProgram("Pembelian_MasukkanPajakKeHargaPokok"))
                        {
                            case true:
                                // The debit goes to the same inventory account as the line value,
                                // so an item's cost includes its tax when this setting is on.
                                string InsertData3 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                    "values ('" + GenJurID + "','" + _AkunPersediaan + "', " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ",  0, " +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData3);
                                FirebirdAccess.RunQuery("Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                   "values ('" + GenJurID + "','" + dr["AKUNPEMBELIAN"].ToString() + "', 0, " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", " +
                                                               thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")");
                                break;
                            case false:
                                // The debit goes to the AKUNBELI account of the PAJAK row, keeping
                                // tax apart from inventory.
                                string InsertData4 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                   "values ('" + GenJurID + "','" + _AkunPajak + "', " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                               thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData4);

                                string InsertData5 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                     "values ('" + GenJurID + "','" + dr["AKUNPEMBELIAN"].ToString() + "', 0, " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", " +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData5);
                                break;
                        }

                    }
                }
                // The header extra cost TOTAL_BIAYA is debited to AKUNBIAYA only when it is
                // positive. Zero or negative amounts write nothing.
                if (MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()) > 0)
                {
                    string InsertData6 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNBIAYA"].ToString() + "', " + MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," + thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData6);
                }
                // The header discount DISKON_NOMINAL is credited to AKUNDISKON when it is
                // positive. It is separate from the per-line discounts, which were already taken
                // out of the line values.
                if (MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()) > 0)
                {
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNDISKON"].ToString() + "', " + 0 + ", " +
                                                                 MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()).ToString(CultureInfo.InvariantCulture) + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                // Closing credit on AKUNPEMBELIAN for the header TOTAL_PEMBELIAN. It is written
                // once per header and without a condition, even when the header has no qualifying
                // lines, and unlike the cash amounts it is not passed through Math.Abs.
                string InsertData8 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                "values ('" + GenJurID + "','" + dr["AKUNPEMBELIAN"].ToString() + "', " + 0 + ", " +
                                                                MyConvert.ToDouble(dr["TOTAL_PEMBELIAN"].ToString()).ToString(CultureInfo.InvariantCulture) + "," +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                FirebirdAccess.RunQuery(InsertData8);
            }
        }
        /// <summary>
        /// Purchase return. It uses the same tables, lookups and value rules as
        /// PostingJurnalKhususPembelian with every direction reversed. Line values are credited to
        /// the item's AKUNRETURPEMBELIAN account, and tax is credited to the PAJAK AKUNBELI account
        /// against a debit on AKUNPEMBELIAN. Extra cost is credited, the header discount debited
        /// and TOTAL_PEMBELIAN debited. No setup switch adds tax to inventory here.
        /// </summary>
        public static void PostingJurnalKhususReturPembelian(string GenJurID)
        {
            // Headers are read from pembelian, the same table as ordinary purchases; which posting
            // applies depends only on which method is called with the journal id.
            DataTable tblPembelian = FirebirdAccess.GetDataTable("select * from pembelian where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            // The period key comes from the genjur date.
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel pembelian lebih dari 1
            foreach (DataRow dr in tblPembelian.Rows)
            {
                // As for purchases, lines without a kodebarang are skipped.
                string SqlTxtPB = "Select * from pembelian_detail where kodebarang is not null and INDEXPEMBELIAN = '" + dr["NOINDEX"].ToString() + "'";
                DataTable tblPembelianDetail = FirebirdAccess.GetDataTable(SqlTxtPB);

                //lakukan proses berulang jika data tabel pembelian_detail lebih dari 1
                foreach (DataRow drdet in tblPembelianDetail.Rows)
                {
                    string InsertData;
                    // Tax is held per line again, because the variable is reset to 0 inside the
                    // loop.
                    double TotalPajak = 0;

                    //ambil akun retur pembelian dari table inventory sesuai kodebarang
                    string _AkunPersediaan = FirebirdAccess.MyLookup("AKUNRETURPEMBELIAN", "INVENTORY", "NOINDEX", drdet["KODEBARANG"].ToString());
                    double _NilaiPersediaan;

                    // Discounts use the Pembelian_ setup keys, so a return line is valued by
                    // exactly the same rule as a purchase line with the same QTY, HARGA1 and
                    // discount columns.
                    if (SetupProgram.GetBoolValueSetupProgram("Pembelian_TampilkanDiskon"))
                    {
                        if (SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonDalam") == 0)
                        {
                            if (SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonPer") == 0)
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON"].ToString()) / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString())));
                            else
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON"].ToString()) / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString())));

                        }
                        else
                        {
                            if (SetupProgram.GetIntValueSetupProgram("Pembelian_DiskonPer") == 0)
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()) * MyConvert.ToDouble(drdet["QTY"].ToString()));
                            else
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()));
                        }
                    }
                    else
                    {
                        _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString());
                    }

                    // The credit goes to the item's return account, and it is skipped when the
                    // item has none.
                    if (_AkunPersediaan != null && _AkunPersediaan != "")
                    {
                        InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + _AkunPersediaan + "', " + 0 + ", " + _NilaiPersediaan.ToString(CultureInfo.InvariantCulture) + ", " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }

                    // The tax account is the purchase-side AKUNBELI, the same account a purchase
                    // would debit.
                    string _AkunPajak = FirebirdAccess.MyLookup("AKUNBELI", "PAJAK", "NOINDEX", drdet["IDPAJAK"].ToString());
                    double _PersenPajak = MyConvert.ToDouble(FirebirdAccess.MyLookup("pajak", "pajak", "NOINDEX", drdet["idpajak"].ToString()));

                    // Example: a return line of 45000 at 10 percent credits 4500 to the tax
                    // account and debits 4500 to AKUNPEMBELIAN.
                    TotalPajak += (_NilaiPersediaan * (_PersenPajak / 100));
                    if (TotalPajak > 0)
                    {
                        string InsertData4 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                           "values ('" + GenJurID + "','" + _AkunPajak + "', 0, " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", " +
                                                       thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData4);

                        string InsertData5 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                             "values ('" + GenJurID + "','" + dr["AKUNPEMBELIAN"].ToString() + "', " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData5);
                    }
                }
                // Extra cost is credited on a return, the opposite of the purchase posting.
                if (MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()) > 0)
                {
                    string InsertData6 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNBIAYA"].ToString() + "', " + 0 + ", " +
                                                                MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()).ToString(CultureInfo.InvariantCulture) + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData6);
                }
                // The header discount is debited on a return, reversing the credit a purchase
                // writes.
                if (MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()) > 0)
                {
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNDISKON"].ToString() + "', " + MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                // TOTAL_PEMBELIAN is debited to AKUNPEMBELIAN once per header, mirroring the
                // purchase's closing credit.
                string InsertData8 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                "values ('" + GenJurID + "','" + dr["AKUNPEMBELIAN"].ToString() + "', " + MyConvert.ToDouble(dr["TOTAL_PEMBELIAN"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                FirebirdAccess.RunQuery(InsertData8);
            }
        }
        /// <summary>
        /// Sales return. For each penjualan header of the journal, every line with a kodebarang
        /// debits the item's AKUNRETURPENJUALAN account with its discounted value. It also debits
        /// the PAJAK AKUNJUAL account with the line tax, against a credit on AKUNPENJUALAN. The
        /// header cost is debited, the header discount credited, the APOTEK_TOTALTUSLAH and
        /// APOTEK_TOTALEMBALASE amounts debited, and TOTAL_PENJUALAN credited to AKUNPENJUALAN.
        /// Lines flagged APOTEK_ISRACIK get no separate handling here, unlike in
        /// PostingJurnalKhususPenjualan.
        /// </summary>
        public static void PostingJurnalKhususReturPenjualan(string GenJurID)
        {
            // Headers are selected from penjualan by nojurnal, the same way sales headers are.
            DataTable tblPenjualan = FirebirdAccess.GetDataTable("select * from penjualan where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel penjualan lebih dari 1
            foreach (DataRow dr in tblPenjualan.Rows)
            {
                // Lines without a kodebarang are skipped.
                string SqlTxtPB = "Select * from penjualan_detail where kodebarang is not null and indexpenjualan = '" + dr["NOINDEX"].ToString() + "'";
                DataTable tblPenjualanDetail = FirebirdAccess.GetDataTable(SqlTxtPB);

                //lakukan proses berulang jika data tabel penjualan_detail lebih dari 1
                foreach (DataRow drdet in tblPenjualanDetail.Rows)
                {
                    string InsertData;
                    double TotalPajak = 0;

                    //ambil akun retur penjualan dari table inventory sesuai kodebarang
                    string _AkunPersediaan = FirebirdAccess.MyLookup("AKUNRETURPENJUALAN", "INVENTORY", "NOINDEX", drdet["KODEBARANG"].ToString());
                    // The value is computed as for sales, using the Penjualan_ setup keys.
                    double _NilaiPersediaan;

                    // Same three-way discount rule as purchases: percent DISKON, per-unit
                    // DISKON_CURRENCY, or one DISKON_CURRENCY amount per line. Example: 2 × 15000
                    // with DISKON 10 gives 30000 − 3000 = 27000.
                    if (SetupProgram.GetBoolValueSetupProgram("Penjualan_TampilkanDiskon"))
                    {
                        if (SetupProgram.GetIntValueSetupProgram("Penjualan_DiskonDalam") == 0)
                        {
                            if (SetupProgram.GetIntValueSetupProgram("Penjualan_DiskonPer") == 0)
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON"].ToString()) / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString())));
                            else
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON"].ToString()) / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString())));

                        }
                        else
                        {
                            if (SetupProgram.GetIntValueSetupProgram("Penjualan_DiskonPer") == 0)
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()) * MyConvert.ToDouble(drdet["QTY"].ToString()));
                            else
                                _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()) - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()));
                        }
                    }
                    else
                    {
                        _NilaiPersediaan = MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString());
                    }

                    // The debit goes to the item's sales-return account and is skipped when the
                    // item has none.
                    if (_AkunPersediaan != null && _AkunPersediaan != "")
                    {
                        InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + _AkunPersediaan + "', " + _NilaiPersediaan.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }

                    // The tax account is the sales-side AKUNJUAL of the PAJAK row for the line's
                    // IDPAJAK.
                    string _AkunPajak = FirebirdAccess.MyLookup("AKUNJUAL", "PAJAK", "NOINDEX", drdet["IDPAJAK"].ToString());
                    double _PersenPajak = MyConvert.ToDouble(FirebirdAccess.MyLookup("pajak", "pajak", "NOINDEX", drdet["idpajak"].ToString()));

                    // Example: 27000 at 10 percent gives 2700, debited to AKUNJUAL and credited to
                    // AKUNPENJUALAN.
                    TotalPajak += (_NilaiPersediaan * (_PersenPajak / 100));
                    if (TotalPajak > 0)
                    {
                        // Tax is debited on a return, reversing the credit that a sale posts to
                        // the same tax account.
                        string InsertData4 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                           "values ('" + GenJurID + "','" + _AkunPajak + "', " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                       thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData4);

                        // The matching credit on AKUNPENJUALAN keeps the tax pair balanced.
                        string InsertData5 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                             "values ('" + GenJurID + "','" + dr["AKUNPENJUALAN"].ToString() + "', 0, " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData5);
                    }
                }
                // The header cost is debited on a sales return.
                if (MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()) > 0)
                {
                    string InsertData6 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNBIAYA"].ToString() + "', " + MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," + thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData6);
                }
                // The header discount is credited on a sales return.
                if (MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()) > 0)
                {
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNDISKON"].ToString() + "', 0, " +
                                                                MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                #region Posting Jurnal untuk Apotek Tuslah dan Embalase
                // A positive APOTEK_TOTALTUSLAH is debited to the header's APOTEK_AKUNTUSLAH,
                // reversing the sale's credit on it.
                if (MyConvert.ToDouble(dr["APOTEK_TOTALTUSLAH"].ToString()) > 0)
                {
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["APOTEK_AKUNTUSLAH"].ToString() + "', " + MyConvert.ToDouble(dr["APOTEK_TOTALTUSLAH"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                // A positive APOTEK_TOTALEMBALASE is debited to APOTEK_AKUNEMBALASE in the same
                // way.
                if (MyConvert.ToDouble(dr["APOTEK_TOTALEMBALASE"].ToString()) > 0)
                {
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["APOTEK_AKUNEMBALASE"].ToString() + "', " + MyConvert.ToDouble(dr["APOTEK_TOTALEMBALASE"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                #endregion

                // TOTAL_PENJUALAN is credited to AKUNPENJUALAN once per header. The PERSEN_CHARGE
                // amount that a sale posts is not reversed here.
                string InsertData8 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                "values ('" + GenJurID + "','" + dr["AKUNPENJUALAN"].ToString() + "', 0, " + MyConvert.ToDouble(dr["TOTAL_PENJUALAN"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                FirebirdAccess.RunQuery(InsertData8);
            }
        }
        /// <summary>
        /// Posts a sale. Each line with a kodebarang is credited to revenue. A line whose
        /// APOTEK_ISRACIK is 1 is expanded into its apotek_racikandetail components, each credited
        /// to its own item's AKUNPENDAPATAN. Any other line is credited to its item's
        /// AKUNPENDAPATAN, with tax moved from AKUNPENJUALAN to the PAJAK AKUNJUAL account. The
        /// header cost, APOTEK amounts and PERSEN_CHARGE amount are credited, the discount debited,
        /// and AKUNPENJUALAN debited with TOTAL_PENJUALAN.
        /// </summary>
        public static void PostingJurnalKhususPenjualan(string GenJurID)
        {
            DataTable tblPenjualan = FirebirdAccess.GetDataTable("select * from PENJUALAN where nojurnal = '" + GenJurID + "'");
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            //lakukan proses berulang jika count pada tabel penjualan lebih dari 1
            foreach (DataRow dr in tblPenjualan.Rows)
            {
                // Only lines with a kodebarang are posted.
                string SqlTxtPB = "Select * from Penjualan_detail where kodebarang is not null and INDEXPENJUALAN = '" + dr["NOINDEX"].ToString() + "'";
                DataTable tblPenjualanDetail = FirebirdAccess.GetDataTable(SqlTxtPB);

                //lakukan proses berulang jika data tabel penjualan_detail lebih dari 1
                foreach (DataRow drdet in tblPenjualanDetail.Rows)
                {
                    string InsertData;
                    // Tax is reset to 0 for each line. Only the ordinary item path uses it.
                    double TotalPajak = 0;

                    #region jika racikan
                    // The flag is read again from PENJUALAN_DETAIL by the line's own noindex
                    // rather than taken from drdet. A value of 1 selects the component path, and
                    // any other value selects the ordinary item path.
                    if (MyConvert.ToInt32(FirebirdAccess.MyLookup("APOTEK_ISRACIK", "PENJUALAN_DETAIL", "noindex", drdet["noindex"].ToString())) == 1)
                    {
                        // Components are found through the apotek_racikan row with this journal id
                        // and the line's item. The subquery uses =, so the SQL needs it to return
                        // at most one row, meaning one such row per item and journal.
                        DataTable tblRacikandtl = FirebirdAccess.GetDataTable("select * from apotek_racikandetail where idracikan=(select noindex from apotek_racikan where nojurnal='"
                                            + GenJurID + "' and idbarang='" + drdet["KODEBARANG"].ToString() + "')");

                        foreach (DataRow drracik in tblRacikandtl.Rows)
                        {
                            //ambil akun pendapatan dari table inventory sesuai kodebarang
                            string _AkunPendapatan = FirebirdAccess.MyLookup("AKUNPENDAPATAN", "INVENTORY",
                                                                                    "NOINDEX", drracik["IDBARANG"].ToString());
                            // A component's value is JUMLAH × HARGA less DISC percent, independent
                            // of the discount setup keys. Example: 4 × 2500 with DISC 5 gives
                            // 10000 − 500 = 9500. No tax is posted on this path.
                            double _NilaiPendapatan = (MyConvert.ToDouble(drracik["JUMLAH"].ToString())
                                                        * MyConvert.ToDouble(drracik["HARGA"].ToString()))
                                                        - (MyConvert.ToDouble(drracik["DISC"].ToString()) / 100
                                                        * (MyConvert.ToDouble(drracik["JUMLAH"].ToString())
                                                        * MyConvert.ToDouble(drracik["HARGA"].ToString())));
                            // Each component credits its own item's revenue account, so a single
                            // sold line can spread across several accounts.
                            if (_AkunPendapatan != null && _AkunPendapatan != "")
                            {
                                string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                        "values ('" + GenJurID + "','" + _AkunPendapatan + "', 0, " + _NilaiPendapatan.ToString(CultureInfo.InvariantCulture) + ", " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData2);
                            }
                            else
                            {
                                // When a component item has no revenue account, the user sees its
                                // inventory kode and the method returns at once.
                                MessageBox.Show("Akun Pendapatan Atas '" +
                                FirebirdAccess.MyLookup("kode", "inventory", "noindex", drracik["IDBARANG"].ToString()) +
                                "' Kosong.\n\rSetting dulu Akun Pendapatan atas persediaan tersebut kemudian simpan ulang.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This return leaves in Jurnal the rows already inserted for this
                                // journal. The remaining lines, the header amounts and any later
                                // headers are not posted, which is why the message asks for the
                                // account to be set and the document saved again.
                                return;
                            }
                        }
                    }
                    #endregion
                    #region jika item biasa
                    else
                    {
                        //ambil akun pendapatan dari table inventory sesuai kodebarang
                        string _AkunPendapatan = FirebirdAccess.MyLookup("AKUNPENDAPATAN", "INVENTORY",
                                                                                "NOINDEX", drdet["KODEBARANG"].ToString());
                        // The value is computed with the Penjualan_ discount rules.
                        double _NilaiPendapatan;
                        // Same three-way rule as in the other postings. Example with DiskonDalam
                        // other than 0 and DiskonPer 0: 3 × 10000 with DISKON_CURRENCY 500 gives
                        // 30000 − 1500 = 28500.
                        if (SetupProgram.GetBoolValueSetupProgram("Penjualan_TampilkanDiskon"))
                        {
                            if (SetupProgram.GetIntValueSetupProgram("Penjualan_DiskonDalam") == 0)
                            {
                                if (SetupProgram.GetIntValueSetupProgram("Penjualan_DiskonPer") == 0)
                                    _NilaiPendapatan = (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()))
                                                        - (MyConvert.ToDouble(drdet["DISKON"].ToString())
                                                        / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString())
                                                        * MyConvert.ToDouble(drdet["HARGA1"].ToString())));
                                else
                                    _NilaiPendapatan = (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()))
                                                        - (MyConvert.ToDouble(drdet["DISKON"].ToString())
                                                        / 100 * (MyConvert.ToDouble(drdet["QTY"].ToString())
                                                        * MyConvert.ToDouble(drdet["HARGA1"].ToString())));

                            }
                            else
                            {
                                if (SetupProgram.GetIntValueSetupProgram("Penjualan_DiskonPer") == 0)
                                    _NilaiPendapatan = (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()))
                                                        - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString())
                                                        * MyConvert.ToDouble(drdet["QTY"].ToString()));
                                else
                                    _NilaiPendapatan = (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()))
                                                        - (MyConvert.ToDouble(drdet["DISKON_CURRENCY"].ToString()));
                            }
                        }
                        else
                        {
                            _NilaiPendapatan = (MyConvert.ToDouble(drdet["QTY"].ToString()) * MyConvert.ToDouble(drdet["HARGA1"].ToString()));
                        }
                        // The line value is credited to the item's revenue account.
                        if (_AkunPendapatan != null && _AkunPendapatan != "")
                        {
                            InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                    "values ('" + GenJurID + "','" + _AkunPendapatan + "', 0, " + _NilaiPendapatan.ToString(CultureInfo.InvariantCulture) + ", " +
                                                    thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                            FirebirdAccess.RunQuery(InsertData);
                        }
                        else
                        {
                            // As on the component path, a missing revenue account ends the whole
                            // method after a message, and rows already written stay in Jurnal.
                            MessageBox.Show("Akun Pendapatan Atas '" +
                            FirebirdAccess.MyLookup("kode", "inventory", "noindex", drdet["KODEBARANG"].ToString()) +
                            "' Kosong.\n\rSetting dulu Akun Pendapatan atas persediaan tersebut kemudian simpan ulang.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Tax account (AKUNJUAL) and rate come from the PAJAK row of the line.
                        string _AkunPajak = FirebirdAccess.MyLookup("AKUNJUAL", "PAJAK", "NOINDEX", drdet["IDPAJAK"].ToString());
                        double _PersenPajak = MyConvert.ToDouble(FirebirdAccess.MyLookup("pajak", "pajak", "NOINDEX", drdet["idpajak"].ToString()));

                        // Example: a line worth 28500 at 10 percent gives 2850, debited to
                        // AKUNPENJUALAN and credited to the tax account.
                        TotalPajak += (_NilaiPendapatan * (_PersenPajak / 100));
                        if (TotalPajak > 0)
                        {
                            // The tax debit goes to the header's AKUNPENJUALAN, the same account
                            // that later takes the TOTAL_PENJUALAN debit.
                            string InsertData4 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                               "values ('" + GenJurID + "','" + dr["AKUNPENJUALAN"].ToString() + "', " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                           thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                            FirebirdAccess.RunQuery(InsertData4);

                            string InsertData5 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + _AkunPajak + "', 0, " + TotalPajak.ToString(CultureInfo.InvariantCulture) + ", " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                            FirebirdAccess.RunQuery(InsertData5);
                        }
                    }
                    #endregion
                }
                // In sales, TOTAL_BIAYA is credited to AKUNBIAYA, the opposite direction from
                // PostingJurnalKhususPembelian.
                if (MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()) > 0)
                {
                    string InsertData6 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNBIAYA"].ToString() + "', 0, " + MyConvert.ToDouble(dr["TOTAL_BIAYA"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData6);
                }
                // The header discount is debited to AKUNDISKON when it is positive.
                if (MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()) > 0)
                {
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUNDISKON"].ToString() + "', " + MyConvert.ToDouble(dr["DISKON_NOMINAL"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                0 + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                //posting jurnal tuslah dan embalase
                if (MyConvert.ToDouble(dr["APOTEK_TOTALTUSLAH"].ToString()) > 0)
                {
                    // A positive APOTEK_TOTALTUSLAH is credited to APOTEK_AKUNTUSLAH on the
                    // header.
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["APOTEK_AKUNTUSLAH"].ToString() + "', 0, " + MyConvert.ToDouble(dr["APOTEK_TOTALTUSLAH"].ToString()).ToString(CultureInfo.InvariantCulture) + ", " +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                if (MyConvert.ToDouble(dr["APOTEK_TOTALEMBALASE"].ToString()) > 0)
                {
                    // A positive APOTEK_TOTALEMBALASE is credited to APOTEK_AKUNEMBALASE on the
                    // header.
                    string InsertData7 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["APOTEK_AKUNEMBALASE"].ToString() + "', 0, " + MyConvert.ToDouble(dr["APOTEK_TOTALEMBALASE"].ToString()).ToString(CultureInfo.InvariantCulture) + "," +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData7);
                }
                //posting jurnal pb1
                if (MyConvert.ToDouble(dr["PERSEN_CHARGE"].ToString()) > 0)
                {
                    // The charge is computed from TOTAL_PENJUALAN, not from the line values.
                    // Example: a total of 200000 at PERSEN_CHARGE 10 gives 20000, credited to
                    // AKUN_CHARGE and debited to AKUNPENJUALAN.
                    double pb1 = (MyConvert.ToDouble(dr["TOTAL_PENJUALAN"].ToString()) *
                                        MyConvert.ToDouble(dr["PERSEN_CHARGE"].ToString())) / 100;

                    // The charge is credited to AKUN_CHARGE, the account named on the header.
                    string InsertData5 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                 "values ('" + GenJurID + "','" + dr["AKUN_CHARGE"].ToString() + "', 0, " + pb1.ToString(CultureInfo.InvariantCulture) + ", " +
                                                                thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData5);

                    // The debit on AKUNPENJUALAN balances the charge credit.
                    string InsertData4 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                   "values ('" + GenJurID + "','" + dr["AKUNPENJUALAN"].ToString() + "', " + pb1.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                               thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData4);
                }

                // The closing debit on AKUNPENJUALAN for TOTAL_PENJUALAN is written once per
                // header and without a condition, even when the header has no posted lines.
                string InsertData8 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                "values ('" + GenJurID + "','" + dr["AKUNPENJUALAN"].ToString() + "', " +
                                                                MyConvert.ToDouble(dr["TOTAL_PENJUALAN"].ToString()).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                FirebirdAccess.RunQuery(InsertData8);
            }
        }
        /// <summary>
        /// Posts inventory journals from the JURNAL_PERSEDIAAN rows of the journal, with the rule
        /// chosen by the genjur KELTRANS code. Codes 5 and 51 post an adjustment pair between the
        /// row's AKUN and the item's inventory account. Code 52 posts one side per row to the
        /// inventory account only. Any other code writes nothing. Values are |JUMLAH × HARGA|, so
        /// the sign of JUMLAH only picks the direction.
        /// </summary>
        public static void PostingJurnalKhususPersediaan(string GenJurID)
        {
            // KELTRANS is read once per call, so every row of the journal follows the same rule.
            int _KodeTrans = MyConvert.ToInt32(FirebirdAccess.MyLookup("KELTRANS", "GENJUR", "NOINDEX", GenJurID));
            int bln = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan from genjur where noindex='" + GenJurID + "'", "bulan"));
            int thn = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun from genjur where noindex='" + GenJurID + "'", "tahun"));
            int GenNeraca = GetTahunBulan(thn, bln);

            // Rows are selected by GENJURID only; KODEBARANG is used to find each row's inventory
            // account.
            string sTT = "Select * from JURNAL_PERSEDIAAN where GENJURID = '" + GenJurID + "'";
            DataTable tblJurnalPersediaan = FirebirdAccess.GetDataTable(sTT);

            foreach (DataRow r in tblJurnalPersediaan.Rows)
            {
                string InsertData;

                // Codes 5 and 51 share one case body.
                switch (_KodeTrans)
                {
                    #region Adjustment
                    case 5:
                    case 51:
                        // A positive quantity credits the row's AKUN and debits the item's
                        // inventory account. A zero or negative quantity takes the else branch
                        // with the sides swapped. Example: JUMLAH −3 at HARGA 1000 gives 3000
                        // debited to AKUN and credited to inventory, and JUMLAH 0 writes two rows
                        // of 0.
                        if (MyConvert.ToDouble(r["jumlah"].ToString()) > 0)
                        {
                            string _Akun = r["AKUN"].ToString();
                            // Math.Abs drops the sign, because the branch has already decided the
                            // direction.
                            double _Nilai = Math.Abs(MyConvert.ToDouble(r["JUMLAH"].ToString()) * MyConvert.ToDouble(r["HARGA"].ToString()));

                            // Nothing is written when the row has no AKUN. The inventory account
                            // for the second insert is looked up inline within the statement text.
                            if (_Akun != null && _Akun != "")
                            {
                                InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + GenJurID + "','" + _Akun + "', " + 0 + ", " + _Nilai.ToString(CultureInfo.InvariantCulture) + ", " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData);

                                string Insertdata2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + GenJurID + "','" + FirebirdAccess.MyLookup("AKUNPERSEDIAAN", "INVENTORY",
                                            "NOINDEX", r["KODEBARANG"].ToString()) + "', " + _Nilai.ToString(CultureInfo.InvariantCulture) + ", " + "0" + ", " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(Insertdata2);
                            }
                        }
                        else
                        {
                            // Same value formula as the positive branch, with debit and kredit
                            // exchanged in the two inserts.
                            string _Akun = r["AKUN"].ToString();
                            double _Nilai = Math.Abs(MyConvert.ToDouble(r["JUMLAH"].ToString()) * MyConvert.ToDouble(r["HARGA"].ToString()));

                            if (_Akun != null && _Akun != "")
                            {
                                InsertData = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + GenJurID + "','" + _Akun + "', " + _Nilai.ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData);

                                string Insertdata2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + GenJurID + "','" + FirebirdAccess.MyLookup("AKUNPERSEDIAAN", "INVENTORY",
                                            "NOINDEX", r["KODEBARANG"].ToString()) + "', " + "0" + ", " + _Nilai.ToString(CultureInfo.InvariantCulture) + ", " +
                                                            thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(Insertdata2);
                            }
                        }
                        break;
                    #endregion
                    #region Assembly
                    case 52:
                        // Assembly rows are single-sided: a positive quantity debits the item's
                        // inventory account and any other quantity credits it. The journal
                        // balances only through its other rows. Example: a finished item of +1 at
                        // 9000 debits 9000, and components of −2 at 3000 and −1 at 3000 credit
                        // 6000 and 3000.
                        if (MyConvert.ToDouble(r["jumlah"].ToString()) > 0)
                        {
                            // Only the item's inventory account is used; the row's AKUN column is
                            // ignored for assembly.
                            string _AkunPersediaan = FirebirdAccess.MyLookup("AKUNPERSEDIAAN", "INVENTORY", "NOINDEX", r["KODEBARANG"].ToString());
                            double _NilaiPersediaan = Math.Abs(MyConvert.ToDouble(r["JUMLAH"].ToString()) * MyConvert.ToDouble(r["HARGA"].ToString()));

                            if (_AkunPersediaan != null && _AkunPersediaan != "")
                            {
                                string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                        "values ('" + GenJurID + "','" + _AkunPersediaan + "', " + _NilaiPersediaan.ToString(CultureInfo.InvariantCulture) + ", " + "0" + ", " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData2);
                            }
                        }
                        else
                        {
                            // The credit side for components, written only when the item has an
                            // inventory account.
                            string _AkunPersediaan = FirebirdAccess.MyLookup("AKUNPERSEDIAAN", "INVENTORY", "NOINDEX", r["KODEBARANG"].ToString());
                            double _NilaiPersediaan = Math.Abs(MyConvert.ToDouble(r["JUMLAH"].ToString()) * MyConvert.ToDouble(r["HARGA"].ToString()));

                            if (_AkunPersediaan != null && _AkunPersediaan != "")
                            {
                                string InsertData2 = "Insert Into Jurnal(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                        "values ('" + GenJurID + "','" + _AkunPersediaan + "', " + "0" + ", " + _NilaiPersediaan.ToString(CultureInfo.InvariantCulture) + ", " +
                                                        thn.ToString() + ", " + bln.ToString() + ", " + GenNeraca.ToString() + ")";
                                FirebirdAccess.RunQuery(InsertData2);
                            }
                        }
                        break;
                        #endregion
                }
            }
        }
        /// <summary>
        /// Nets Jurnal into Jurnal2 for one journal, writing one row per distinct
        /// account/tahun/bulan/tahunbulan group that holds the difference between the account's
        /// total debit and total kredit. Example: debits 500 and 200 against a credit of 1000 give
        /// a difference of −300, written as kredit 300. A zero difference is written as a debit of
        /// 0. Running it twice for the same journal inserts a second set of rows.
        /// </summary>
        public static void PostingJurnal2(string GenJurID)
        {
            int jml = 0;
            string akun;
            double debet, kredit, selisih;

            // Grouping includes the period columns, so the period values written to Jurnal2 come
            // from the Jurnal rows themselves.
            DataTable tblAcc_Jurnal2 = FirebirdAccess.GetDataTable("select acc_code, tahun, bulan, tahunbulan from jurnal where genjurid = '" + GenJurID + "' group by acc_code, tahun, bulan, tahunbulan");
            foreach (DataRow dr in tblAcc_Jurnal2.Rows)
            {
                akun = dr["acc_code"].ToString();
                // The sums are filtered by journal and account only, not by period. They therefore
                // cover every Jurnal row of the account in this journal, and the group's tahun,
                // bulan and tahunbulan are copied to the result.
                debet = MyConvert.ToDouble(FirebirdAccess.GetFieldResult
                          ("select sum(debit) as debit from jurnal where genjurid='" + GenJurID + "' and acc_code='" + akun + "'", "debit"));
                kredit = MyConvert.ToDouble(FirebirdAccess.GetFieldResult
                          ("select sum(kredit) as kredit from jurnal where genjurid='" + GenJurID + "' and acc_code='" + akun + "'", "kredit"));
                // The sign of the difference picks the column, and the absolute value is stored,
                // so every Jurnal2 row has at most one non-zero side.
                selisih = debet - kredit;

                // A difference of exactly 0 takes this branch and stores debit 0 and kredit 0.
                if (selisih >= 0)
                {
                    string InsertData = "Insert Into Jurnal2(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                        "values ('" + GenJurID + "','" + akun + "', " + Math.Abs(selisih).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                       dr["tahun"].ToString() + ", " + dr["bulan"].ToString() + ", " + dr["tahunbulan"].ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData);
                }
                else
                {
                    string InsertData = "Insert Into Jurnal2(genjurid, acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                        "values ('" + GenJurID + "','" + akun + "',0, " + Math.Abs(selisih).ToString(CultureInfo.InvariantCulture) + ", " +
                                                       dr["tahun"].ToString() + ", " + dr["bulan"].ToString() + ", " + dr["tahunbulan"].ToString() + ")";
                    FirebirdAccess.RunQuery(InsertData);
                }
                jml++;
            }
        }
        /// <summary>
        /// Applies one journal's Jurnal2 rows to Neraca for the given period. For each distinct
        /// account it adds (isPosting true) or removes (false) the journal's debit and kredit
        /// against the current Neraca debit/kredit. It then stores the net on a single non-zero
        /// side. The opening columns debita/kredita are not touched. Finally PostingLabaRugi
        /// recomputes the period's profit row.
        /// </summary>
        public static void PostingNeraca(int tahun, int bulan, string GenjurID, bool isPosting)
        {
            int Jml = 0;
            string _Akun;
            double _debet, _kredit, _selisih;
            double NeracaDebet, NeracaKredit;
            // Only Jurnal2 rows with this period key are used, so the journal must have been
            // posted with a matching year and month.
            int GenNeraca = GetTahunBulan(tahun, bulan);

            // hitung total acc code yg berbeda di table jurnal
            Jml = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count(distinct acc_code) as jumlah from jurnal2 where GENJURID='" + GenjurID + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah"));
            // count(distinct) ignores NULL accounts, which matches the not-null filter of the
            // per-index query, so the indices 0 to Jml−1 address exactly the counted accounts.
            // Each iteration fetches one account with Firebird's "first 1 skip i".
            for (int i = 0; i <= Jml - 1; i++)
            {
                // ambil acc_code tiap i
                string SqlTxt = "select first 1 skip " + i.ToString() + " distinct acc_code from jurnal2 where jurnal2.acc_code is not null and GENJURID='" + GenjurID + "' and tahunbulan = " + GenNeraca.ToString();
                // The account for this iteration is read back from the acc_code column of that
                // query.
                _Akun = FirebirdAccess.GetFieldResult(SqlTxt, "acc_code");

                //simpan terlebih dahulu debit & kredit ke memory
                _debet = 0;
                // Debit and kredit are summed in memory over this journal's Jurnal2 rows for the
                // account and period.
                _kredit = 0;
                // Jurnal2 may hold several rows for the account, for example after PostingJurnal2
                // has run twice, and all of them are added together.
                DataTable tblAccJurnal2 = FirebirdAccess.GetDataTable("Select * from Jurnal2 where Acc_Code= '" + _Akun + "' and GENJURID='" + GenjurID + "' and TahunBulan = " + GenNeraca.ToString());
                foreach (DataRow dr in tblAccJurnal2.Rows)
                {
                    _debet += MyConvert.ToDouble(dr["Debit"].ToString());
                    _kredit += MyConvert.ToDouble(dr["Kredit"].ToString());
                }

                //simpan nilai debit dan kredit temporari dari tbl neraca beserta akumulasinya (agar tidak lakukan looping sql terus menerus)
                string SqlTxtNrc = "Select Debit from Neraca Where Acc_Code= '" + _Akun + "' and TahunBulan = " + GenNeraca.ToString();
                // The current Neraca debit and kredit for the account and period are read so that
                // the journal can be added to them or removed from them.
                NeracaDebet = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SqlTxtNrc, "Debit"));

                SqlTxtNrc = "Select Kredit from Neraca Where Acc_Code= '" + _Akun + "' and TahunBulan = " + GenNeraca.ToString();
                NeracaKredit = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SqlTxtNrc, "Kredit"));

                // Example: Neraca holds debit 1000 and kredit 0, and the journal has kredit 300.
                // Posting gives (0 + 1000) − (300 + 0) = 700, stored as debit 700.
                if (isPosting)//jika posting berarti nilai penjurnalan akan di ditambahkan ke tbl.neraca - nilai jurnal.kredit akan dikurangi dari tbl.neraca
                    _selisih = (_debet + NeracaDebet) - (_kredit + NeracaKredit);
                else
                {
                    // Removing the same journal gives 1000 − 0 − (0 − 300) = 1300, because taking
                    // away a credit raises the net debit.
                    _selisih = NeracaDebet - _debet - (NeracaKredit - _kredit);
                }

                // A non-negative net goes to debit with kredit 0, and a negative net goes to
                // kredit as its absolute value with debit 0.
                if (_selisih >= 0)
                {
                    // An existing Neraca row for the account and period is updated. Otherwise a
                    // new one is inserted with tahun and bulan from the arguments.
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + _Akun + "', " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                           tahun.ToString() + ", " + bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debit = " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + ", kredit = 0 " +
                                            "where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }
                }
                else
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + _Akun + "', 0, " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + ", " +
                                                           tahun.ToString() + ", " + bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debit = 0, kredit = " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + " " +
                                            "where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }
                }
            }

            // Runs after every account so that the profit row reflects the updated Neraca values.
            PostingLabaRugi(tahun, bulan);
        }
        /// <summary>
        /// Rebuilds Neraca for a whole period from all Jurnal2 rows of that period, whatever their
        /// journal. Each account's Neraca debit/kredit is overwritten with its Jurnal2 net instead
        /// of being added to, so running it again gives the same values. Accounts that have Neraca
        /// rows but no Jurnal2 rows keep their old values. PostingLabaRugi runs at the end.
        /// </summary>
        public static void PostingNeraca(int tahun, int bulan)
        {
            int Jml;
            string _Akun;
            double _debet, _kredit, _selisih;
            int GenNeraca = GetTahunBulan(tahun, bulan);

            // hitung total acc code yg berbeda di table jurnal
            Jml = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count(distinct acc_code) as jumlah from jurnal2 where tahunbulan = " + GenNeraca.ToString(), "jumlah"));
            // The same index-and-skip pattern as the per-journal overload, without the journal
            // filter.
            for (int i = 0; i <= Jml - 1; i++)
            {
                // ambil acc_code tiap i
                string SqlTxt = "select first 1 skip " + i.ToString() + " distinct acc_code from jurnal2 where jurnal2.acc_code is not null and  tahunbulan = " + GenNeraca.ToString();
                // One account code is fetched per iteration.
                _Akun = FirebirdAccess.GetFieldResult(SqlTxt, "acc_code");

                //simpan terlebih dahulu debit & kredit ke memory
                _debet = 0;
                _kredit = 0;
                // All Jurnal2 rows of the account in this period are summed, across every journal.
                DataTable tblAccJurnal2 = FirebirdAccess.GetDataTable("Select * from Jurnal2 where Acc_Code= '" + _Akun + "' and TahunBulan = " + GenNeraca.ToString());
                foreach (DataRow dr in tblAccJurnal2.Rows)
                {
                    _debet += MyConvert.ToDouble(dr["Debit"].ToString());
                    _kredit += MyConvert.ToDouble(dr["Kredit"].ToString());
                }

                // Example: Jurnal2 totals of debit 1200 and kredit 500 give 700, stored as debit
                // 700 with kredit 0.
                _selisih = (_debet) - (_kredit);

                // Same single-side rule as above: the sign picks the column and the absolute value
                // is stored.
                if (_selisih >= 0)
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + _Akun + "', " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                           tahun.ToString() + ", " + bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debit = " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + ", kredit = 0 " +
                                            "where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }
                }
                else
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + _Akun + "', 0, " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + ", " +
                                                           tahun.ToString() + ", " + bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debit = 0, kredit = " + Math.Abs(_selisih).ToString(CultureInfo.InvariantCulture) + " " +
                                            "where acc_code = '" + _Akun + "' and tahunbulan = " + GenNeraca.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }
                }
            }

            // Profit is recomputed from the rebuilt Neraca.
            PostingLabaRugi(tahun, bulan);
        }
        /// <summary>
        /// Writes an opening balance into debita/kredita for one account and period. It inserts a
        /// row when none exists and otherwise overwrites both opening columns. The values are
        /// stored as given, without netting, and the movement columns debit/kredit are not changed,
        /// so GetSaldoAkun adds both sets. Example: SaldoD 5000 and SaldoK 0 on a row holding debit
        /// 300 give a balance of 5300.
        /// </summary>
        public static void PostingSaldoAwalNeraca(string KodeAkun, double SaldoD, double SaldoK, int tahun, int bulan)
        {
            int GenNeraca = GetTahunBulan(tahun, bulan);
            // The existence check decides between insert and update, so each call leaves the
            // account and period with the opening values just passed.
            if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + KodeAkun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
            {
                // A newly inserted row carries only the opening columns. Its debit and kredit are
                // left to whatever the table gives them when they are omitted.
                string InsertData = "Insert Into neraca(acc_code, debita, kredita, tahun, bulan, tahunbulan) " +
                                    "values ('" + KodeAkun + "', " + SaldoD.ToString(CultureInfo.InvariantCulture) + ", " + SaldoK.ToString(CultureInfo.InvariantCulture) + ", " +
                                                   tahun.ToString() + ", " + bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                FirebirdAccess.RunQuery(InsertData);
            }
            else
            {
                // An update replaces both opening values, so SaldoD 0 and SaldoK 800 clear any
                // earlier opening debit.
                string InsertData = "Update neraca set debita = " + SaldoD.ToString(CultureInfo.InvariantCulture) + ", kredita = " + SaldoK.ToString(CultureInfo.InvariantCulture) + " " +
                                    "where acc_code = '" + KodeAkun + "' and tahunbulan = " + GenNeraca.ToString();
                FirebirdAccess.RunQuery(InsertData);
            }
        }
        /// <summary>
        /// Computes the period's profit or loss from the Neraca movement columns and stores it on
        /// the account configured in ACC_CONFIG under AkunPenting.KetLRTahunBerjalan. Revenue is
        /// the debit−kredit sum of accounts starting with 4 or 8. Cost is the same sum for accounts
        /// starting with 5, 6 or 7. Opening columns are ignored.
        /// </summary>
        public static void PostingLabaRugi(int Tahun, int Bulan)
        {
            double TotalPendapatan;
            double TotalBiaya;
            double LabaRugi;
            int GenNeraca = GetTahunBulan(Tahun, Bulan);

            //lihat pada tabel  acc_config keterangan = 'Iktisar L/R Tahun Berjalan'
            string Akun = FirebirdAccess.GetFieldResult("select Acc_Code From ACC_CONFIG where Keterangan = '" + AkunPenting.KetLRTahunBerjalan + "'", "Acc_Code");
            // When the lookup returns an empty string, the user is warned and nothing is written.
            if (Akun == "")
            {
                MessageBox.Show("Akun Ikhisar Laba Rugi Belum Di Tentukan.\n\rTentukan Dulu Akun Iktisar Laba Rugi Untuk Melanjutkan Posting.",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The prefix test uses LIKE on the account code text, so any code that begins with
                // 4 or 8 counts, whatever its length.
                TotalPendapatan = MyConvert.ToDouble(FirebirdAccess.GetFieldResult
                                       ("select sum(debit-kredit) as TotalPendapatan from neraca where (acc_code like '4%' or acc_code like '8%') and tahunbulan = " +
                                       GenNeraca.ToString(), "TotalPendapatan"));
                // Costs use the prefixes 5, 6 and 7 with the same text match.
                TotalBiaya = MyConvert.ToDouble(FirebirdAccess.GetFieldResult
                                       ("select sum(debit-kredit) as TotalBiaya from neraca where (acc_code like '5%' or acc_code like '6%' or acc_code like '7%') " +
                                       "and tahunbulan = " + GenNeraca.ToString(), "TotalBiaya"));


                // Both totals are taken as absolute values, so their signs are dropped before
                // subtracting. Example: revenue −10000 (a credit balance) and cost 6000 give 10000
                // − 6000 = 4000, stored as kredit 4000. Cost 12000 would give −2000, stored as
                // debit 2000.
                LabaRugi = Math.Abs(TotalPendapatan) - Math.Abs(TotalBiaya);
                // A profit or zero result goes to kredit with debit 0. A loss goes to debit as its
                // absolute value with kredit 0.
                if (LabaRugi >= 0)
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + Akun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                                "values ('" + Akun + "', 0, " + Math.Abs(LabaRugi).ToString(CultureInfo.InvariantCulture) + ", " +
                                                               Tahun.ToString() + ", " + Bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debit = 0, kredit = " + Math.Abs(LabaRugi).ToString(CultureInfo.InvariantCulture) + " " +
                                            "where acc_code = '" + Akun + "' and tahunbulan = " + GenNeraca.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }

                }
                else
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + Akun + "' and tahunbulan = " + GenNeraca.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debit, kredit, tahun, bulan, tahunbulan) " +
                                            "values ('" + Akun + "', " + Math.Abs(LabaRugi).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                           Tahun.ToString() + ", " + Bulan.ToString() + ", " + GenNeraca.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debit = " + Math.Abs(LabaRugi).ToString(CultureInfo.InvariantCulture) + ", kredit = 0 " +
                                            "where acc_code = '" + Akun + "' and tahunbulan = " + GenNeraca.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }
                }
            }
        }
        /// <summary>
        /// Carries the period's result forward. It sums debit−kredit over the Neraca accounts
        /// starting with 4 to 8 for the given Tahun/Bulan. It then writes that total into the
        /// opening columns of the configured profit/loss account for the period after
        /// varAcc.PeriodeBulanAcc/PeriodeTahunAcc. The target period comes from varAcc, not from
        /// the arguments, so the two must agree for the carry to land in the following month.
        /// </summary>
        public static void PostingIktisarLR(int Tahun, int Bulan)
        {
            int i;
            string Akun, AkunLRBerjalan;
            double _Debet, _Kredit;
            double LabaRugiBerjalan = 0;

            // Source period key, built from the arguments.
            int GenNeraca = GetTahunBulan(Tahun, Bulan); // angka setelah periode

            //periode setelahnya (bulan depan)
            int PeriodeTahun = GetPeriodeTahunSelanjutnya(varAcc.PeriodeBulanAcc, varAcc.PeriodeTahunAcc);
            // Target period, one month after the accounting period held in varAcc. Month 12 of
            // 2020 gives month 1 of 2021.
            int PeriodeBulan = GetPeriodeBulanSelanjutnya(varAcc.PeriodeBulanAcc);
            // Key of the target period, used for both the existence check and the write.
            int GenNeraca2 = GetTahunBulan(PeriodeTahun, PeriodeBulan);


            // hitung total acc code yg berbeda di table jurnal
            int Jml = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count(distinct acc_code) as jumlah from neraca where (acc_code like '4%' or acc_code like '5%' or acc_code like '6%' or acc_code like '7%' or acc_code like '8%') and tahunbulan = " + GenNeraca.ToString(), "jumlah"));
            // Loops over each distinct income-statement account of the source period with the
            // index-and-skip pattern used in PostingNeraca.
            for (i = 0; i <= Jml - 1; i++)
            {
                // ambil acc_code tiap i
                string SqlTxt = "select first 1 skip " + i.ToString() + " distinct acc_code from neraca where (acc_code like '4%' or acc_code like '5%' or acc_code like '6%' or acc_code like '7%' or acc_code like '8%') and tahunbulan = " + GenNeraca.ToString();
                // Account for this iteration.
                Akun = FirebirdAccess.GetFieldResult(SqlTxt, "acc_code");

                //simpan terlebih dahulu debit & kredit ke memory
                _Debet = 0;
                _Kredit = 0;
                // All Neraca rows of the account in the source period are summed.
                DataTable tblAccNeraca = FirebirdAccess.GetDataTable("Select * from neraca where Acc_Code= '" + Akun + "' and TahunBulan = " + GenNeraca.ToString());
                foreach (DataRow dr in tblAccNeraca.Rows)
                {
                    _Debet += MyConvert.ToDouble(dr["Debit"].ToString());
                    _Kredit += MyConvert.ToDouble(dr["Kredit"].ToString());
                }

                //hitung labarugi berjalan sementara
                LabaRugiBerjalan += _Debet - _Kredit;
            }//selesai hitung labarugi berjalan

            //posting labarugi berjalan di awal periode dimulai
            AkunLRBerjalan = FirebirdAccess.GetFieldResult("select Acc_Code From ACC_CONFIG where Keterangan = '" + AkunPenting.KetLRTahunBerjalan + "'", "Acc_Code");
            // When the account is not configured, the user is warned and no carry is written.
            if (AkunLRBerjalan == "")
            {
                MessageBox.Show("Akun Ikhisar Laba Rugi Belum Di Tentukan.\n\rTentukan Dulu Akun Iktisar Laba Rugi Untuk Melanjutkan Posting.",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Reads the target account's current debit−kredit in the next period.
                double nilaiLRsementara = MyConvert.ToDouble(FirebirdAccess.GetFieldResult
                                       ("Select Sum(Debit - Kredit) as Saldo from Neraca Where Acc_Code = '" + AkunLRBerjalan + "' and TahunBulan = " + GenNeraca2.ToString(), "Saldo"));

                // A positive total (net debit) goes to debita, and a negative one goes to kredita
                // as its absolute value, with the other opening column set to 0. Example: revenue
                // kredit 10000 and cost debit 6000 sum to −4000, stored as kredita 4000. Existing
                // debit/kredit on the target row are left as they are.
                if (LabaRugiBerjalan >= 0)
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + AkunLRBerjalan + "' and tahunbulan = " + GenNeraca2.ToString(), "jumlah")) == 0)
                    {
                        // A new target row is inserted with the next period's tahun and bulan and
                        // carries only the opening columns.
                        string InsertData = "Insert Into neraca(acc_code, debita, kredita, tahun, bulan, tahunbulan) " +
                                            "values ('" + AkunLRBerjalan + "', " + Math.Abs(LabaRugiBerjalan).ToString(CultureInfo.InvariantCulture) + ", 0, " +
                                                           PeriodeTahun.ToString() + ", " + PeriodeBulan.ToString() + ", " + GenNeraca2.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        // An existing target row has its opening columns replaced, so rerunning
                        // the carry overwrites instead of adding.
                        string InsertData = "Update neraca set debita = " + Math.Abs(LabaRugiBerjalan).ToString(CultureInfo.InvariantCulture) + ", kredita = 0 " +
                                            "where acc_code = '" + AkunLRBerjalan + "' and tahunbulan = " + GenNeraca2.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }

                }
                else
                {
                    if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from neraca where acc_code = '" + AkunLRBerjalan + "' and tahunbulan = " + GenNeraca2.ToString(), "jumlah")) == 0)
                    {
                        string InsertData = "Insert Into neraca(acc_code, debita, kredita, tahun, bulan, tahunbulan) " +
                                            "values ('" + AkunLRBerjalan + "', 0, " + Math.Abs(LabaRugiBerjalan).ToString(CultureInfo.InvariantCulture) + ", " +
                                                           PeriodeTahun.ToString() + ", " + PeriodeBulan.ToString() + ", " + GenNeraca2.ToString() + ")";
                        FirebirdAccess.RunQuery(InsertData);
                    }
                    else
                    {
                        string InsertData = "Update neraca set debita = 0, kredita = " + Math.Abs(LabaRugiBerjalan).ToString(CultureInfo.InvariantCulture) + " " +
                                            "where acc_code = '" + AkunLRBerjalan + "' and tahunbulan = " + GenNeraca2.ToString();
                        FirebirdAccess.RunQuery(InsertData);
                    }
                }
            }
        }
        public static void PostingLRdiTahan()
        {
        }
        /// <summary>
        /// Returns the debit−kredit balance of the configured profit/loss account for one period.
        /// Under PostingLabaRugi's convention, a negative value is a profit and a positive one a
        /// loss. Only the movement columns are read, so an amount carried into debita/kredita by
        /// PostingIktisarLR is not included. Shows a warning and returns 0 when the account is not
        /// configured.
        /// </summary>
        public static double SaldoLR(int tahun, int bulan)
        {
            double result = 0;
            int GenNeraca = GetTahunBulan(tahun, bulan);
            // The account is looked up in ACC_CONFIG on each call rather than read from
            // AkunPenting.
            string AkunLR = FirebirdAccess.GetFieldResult("Select acc_code from ACC_CONFIG where keterangan = '" + AkunPenting.KetLRTahunBerjalan + "'", "acc_code");
            if (AkunLR == "")
            {
                MessageBox.Show("Akun Ikhisar Laba Rugi Belum Di Tentukan.\n\rTentukan Dulu Akun Iktisar Laba Rugi Untuk Melanjutkan Posting.",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            else
            {
                // The sum covers every Neraca row of the account and period.
                result = MyConvert.ToDouble(FirebirdAccess.GetFieldResult("select sum(debit - kredit) as SaldoLR from neraca where acc_code = '" + AkunLR + "' and tahunbulan = " + GenNeraca.ToString(), "SaldoLR"));
                return result;
            }
        }
        /// <summary>
        /// Loads key account codes into the static AkunPenting fields from the ACC_CONFIG rows of
        /// the default currency. Each row's keterangan is matched against the AkunPenting.Ket
        /// labels without regard to case. A field with no matching row keeps its previous value,
        /// and when two rows share a label the one read later wins. The giro postings read
        /// AkunPiutangGiro and AkunHutangGiro set here.
        /// </summary>
        public static void SettingAkunPenting()
        {
            //akun-akun penting seperti piutang dagang, hutang dagang, penjualan tunai, pembelian tunai atau akun-akun lainnnya yang akan mempengaruhi posting jurnal setiap kali terjadi
            //transaksi harus diambil datanya dari tabel ACC_CONFIG

            int i = 0;
            // Only rows whose currencyid equals Variables.DefaultCurrencyID are considered, so
            // accounts configured for other currencies are never loaded.
            DataTable tblACCONFIG = FirebirdAccess.GetDataTable
                                    ("select * from acc_config where currencyid ='" + Variables.DefaultCurrencyID + "'");

            foreach (DataRow dr in tblACCONFIG.Rows)
            {
                // Every comparison is a separate if, so a single row could fill several fields
                // only if several labels were equal.
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetLRTahunBerjalan.ToUpper())
                    AkunPenting.AkunLRTahunBerjalan = dr["ACC_CODE"].ToString();

                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetLRDiTahan.ToUpper())
                    AkunPenting.AkunLRDiTahan = dr["ACC_CODE"].ToString();

                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetPenyeimbangNeraca.ToUpper())
                    AkunPenting.AkunPenyeimbangNeraca = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetHutangUsaha.ToUpper())
                    AkunPenting.AkunHutangUsaha = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetHutangGiro.ToUpper())
                    AkunPenting.AkunHutangGiro = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetPiutangUsaha.ToUpper())
                    AkunPenting.AkunPiutangUsaha = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetPiutangGiro.ToUpper())
                    AkunPenting.AkunPiutangGiro = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetPembelianTunai.ToUpper())
                    AkunPenting.AkunPembelianTunai = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetPenjualanTunai.ToUpper())
                    AkunPenting.AkunPenjualanTunai = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetAkunKas.ToUpper())
                    AkunPenting.AkunKas = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetDiskonPembelian.ToUpper())
                    AkunPenting.AkunDiskonPembelian = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetDiskonPenjualan.ToUpper())
                    AkunPenting.AkunDiskonPenjualan = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetUangMukaPembelian.ToUpper())
                    AkunPenting.AkunUangMukaPembelian = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetUangMukaPenjualan.ToUpper())
                    AkunPenting.AkunUangMukaPenjualan = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetOngkosKirimPembelian.ToUpper())
                    AkunPenting.AkunOngkosKirimPembelian = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetOngkosKirimPenjualan.ToUpper())
                    AkunPenting.AkunOngkosKirimPenjualan = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetApotekTuslah.ToUpper())
                    AkunPenting.AkunApotekTuslah = dr["ACC_CODE"].ToString();
                if (dr["keterangan"].ToString().ToUpper() == AkunPenting.KetApotekEmbalase.ToUpper())
                    AkunPenting.AkunApotekEmbalase = dr["ACC_CODE"].ToString();

                i++;
            }
        }
        /// <summary>
        /// Returns the Indonesian month name for 1 to 12. Any other number falls through the switch
        /// and returns an empty string.
        /// </summary>
        public static string GetNamaBulanPanjang(int Bulan)
        {
            string Result = "";
            // Each case assigns the name; no case covers 0 or values above 12.
            switch (Bulan)
            {
                case 1:
                    Result = "Januari";
                    break;
                case 2:
                    Result = "Februari";
                    break;

                case 3:
                    Result = "Maret";
                    break;

                case 4:
                    Result = "April";
                    break;

                case 5:
                    Result = "Mei";
                    break;

                case 6:
                    Result = "Juni";
                    break;

                case 7:
                    Result = "Juli";
                    break;

                case 8:
                    Result = "Agustus";
                    break;

                case 9:
                    Result = "September";
                    break;

                case 10:
                    Result = "Oktober";
                    break;

                case 11:
                    Result = "November";
                    break;

                case 12:
                    Result = "Desember";
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Returns the number of days in the month through DateTime.DaysInMonth, which accounts for
        /// leap years (month 2 of 2020 gives 29). It throws ArgumentOutOfRangeException for a month
        /// outside 1 to 12 or a year outside 1 to 9999. This method takes month first and year
        /// second, the reverse of DaysInMonth.
        /// </summary>
        public static int GetTanggalAkhirBulan(int bulan, int tahun)
        {
            return DateTime.DaysInMonth(tahun, bulan);
        }
        public static void PostingNeracaHarian(string GenjurID)
        {
            return;
        }
    }
}
