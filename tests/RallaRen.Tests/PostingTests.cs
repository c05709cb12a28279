/*
 * Builds a fresh company database per test, posts GENJUR entries through Accounting, and compares
 * each entry's JURNAL lines read back sorted. Covers cash receipts and payments with and without
 * giro, purchases and sales with their returns, the purchase discount and tax switches, fractional
 * amounts under a comma culture, inventory adjustments, ledger and balance postings, and period
 * arithmetic. Open must come before posting: it inserts configuration, item, tax and GENJUR rows
 * and then reloads the configuration so AkunPenting and the postings see them.
 */
using Bravivia;
using Xunit;

namespace RallaRen.Tests
{
    public class PostingTests
    {
        /// <summary>The journal lines of one entry as "account|debit|credit;...".</summary>
        static string Journal(string id) =>
            TestDb.Rows("select acc_code, debit, kredit from jurnal where genjurid = '" + id + "' and tahunbulan = 202603 order by acc_code, debit, kredit");

        /// <summary>A configured company with the accounts that postings read, and GENJUR entries J1..J6 in March 2026.</summary>
        static void Open(int keltrans = 1)
        {
            TestDb.Create();
            // Item 1-1 has every account, 1-2 only an income account and 1-3 none; tax T1 is 10;
            // the two Hutang Giro rows differ only in account and currency.
            TestDb.Run("insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-1', 'Piutang Giro', '1-130', '1-1')",
                "insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-2', 'Hutang Giro', '2-120', '1-1')",
                "insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-3', 'Laba Rugi Tahun Berjalan', '3-200', '1-1')",
                "insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-4', 'Hutang Giro', '9-999', '1-9')",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, AKUNPERSEDIAAN, AKUNPENDAPATAN, AKUNRETURPEMBELIAN, AKUNRETURPENJUALAN) values ('1-1', 'B001', 'Beras', '1-140', '4-100', '1-141', '4-110')",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, AKUNPENDAPATAN) values ('1-2', 'O001', 'Obat', '4-101')",
                "insert into INVENTORY (NOINDEX, KODE, NAMA) values ('1-3', 'X001', 'Tanpa Akun')",
                "insert into PAJAK (NOINDEX, PAJAK, AKUNBELI, AKUNJUAL) values ('T1', 10, '1-150', '2-150')");
            // The six entries are dated 15 March 2026 and share one KELTRANS, which the adjustment
            // test passes as 5 and then changes per entry.
            for (int i = 1; i <= 6; i++)
                TestDb.Run("insert into GENJUR (NOINDEX, KELTRANS, TANGGAL) values ('J" + i + "', " + keltrans + ", '2026-03-15')");
            Assert.True(MyFunction.BukaTabelConfig());
        }

        [Fact]
        public void CashJournalsPostTheirLines()
        {
            Open();
            // Of the two Hutang Giro rows, the one with CURRENCYID 1-1 is picked.
            Assert.Equal("2-120", AkunPenting.AkunHutangGiro);
            // Receipt headers carry −500 and their details 500, yet the receiving account is still
            // debited 500.
            foreach (var j in new[] { "J1", "J2", "J3" })
                TestDb.Run("insert into KASMASUK (NOINDEX, NOJURNAL, AKUNPENERIMA, JUMLAH) values ('M" + j + "', '" + j + "', '1-110', -500)",
                    "insert into KASMASUK_DETAIL (NOINDEX, INDEXKASMASUK, KODEAKUN, JUMLAH) values ('MD" + j + "', 'M" + j + "', '4-200', 500)");
            foreach (var j in new[] { "J4", "J5", "J6" })
                TestDb.Run("insert into KASKELUAR (NOINDEX, NOJURNAL, AKUNKELUARDARI, JUMLAH) values ('K" + j + "', '" + j + "', '1-110', 100)",
                    "insert into KASKELUAR_DETAIL (NOINDEX, INDEXKASKELUAR, KODEAKUN, JUMLAH) values ('KD" + j + "', 'K" + j + "', '6-100', 100)");

            Accounting.PostingJurnalKhususPenerimaanKas("J1");
            Accounting.PostingJurnalKhususPenerimaanKasGiro("J2");
            Accounting.PostingJurnalKhususPenerimaanKasPencairanGiro("J3");
            Accounting.PostingJurnalKhususPengeluaranKas("J4");
            Accounting.PostingJurnalKhususPengeluaranKasGiro("J5");
            Accounting.PostingJurnalKhususPengeluaranKasPencairanGiro("J6");

            // A plain receipt debits the receiving account, a giro receipt debits Piutang Giro
            // 1-130 instead, and cashing the giro moves 500 from 1-130 to 1-110; payments mirror
            // this with Hutang Giro 2-120 on the credit side.
            Assert.Equal("1-110|500|0;4-200|0|500", Journal("J1"));
            Assert.Equal("1-130|500|0;4-200|0|500", Journal("J2"));
            Assert.Equal("1-110|500|0;1-130|0|500", Journal("J3"));
            Assert.Equal("1-110|0|100;6-100|100|0", Journal("J4"));
            Assert.Equal("2-120|0|100;6-100|100|0", Journal("J5"));
            Assert.Equal("1-110|0|100;2-120|100|0", Journal("J6"));
        }

        static void Purchase(string j)
        {
            // Header totals are payable 1045, cost 50 and discount 5; the first line is 10 of item
            // 1-1 at 100 with DISKON 10, DISKON_CURRENCY 2 and tax T1, the second is item 1-3,
            // which has no accounts.
            TestDb.Run("insert into PEMBELIAN (NOINDEX, NOJURNAL, AKUNPEMBELIAN, AKUNBIAYA, AKUNDISKON, TOTAL_PEMBELIAN, TOTAL_BIAYA, DISKON_NOMINAL) values ('P" + j + "', '" + j + "', '2-110', '6-200', '4-300', 1045, 50, 5)",
                "insert into PEMBELIAN_DETAIL (NOINDEX, INDEXPEMBELIAN, KODEBARANG, QTY, HARGA1, DISKON, DISKON_CURRENCY, IDPAJAK) values ('D" + j + "', 'P" + j + "', '1-1', 10, 100, 10, 2, 'T1')",
                "insert into PEMBELIAN_DETAIL (NOINDEX, INDEXPEMBELIAN, KODEBARANG, QTY, HARGA1) values ('X" + j + "', 'P" + j + "', '1-3', 1, 50)");
        }

        [Fact]
        public void PurchaseAndReturnPostStockTaxCostDiscountAndPayable()
        {
            Open();
            Purchase("J1");
            Purchase("J2");
            Accounting.PostingJurnalKhususPembelian("J1");
            Accounting.PostingJurnalKhususReturPembelian("J2");
            // Stock 1-140 takes 10 × 100 = 1000 with no line discount by default, tax 1-150 takes
            // 10% of 1000 = 100 against payable 2-110, payable is also credited the header 1045,
            // cost 6-200 is debited 50 and discount 4-300 credited 5; item 1-3 posts nothing.
            // Debits and credits both come to 1150.
            Assert.Equal("1-140|1000|0;1-150|100|0;2-110|0|100;2-110|0|1045;4-300|0|5;6-200|50|0", Journal("J1"));
            // The return swaps every side and credits the item's purchase-return account 1-141
            // instead of 1-140.
            Assert.Equal("1-141|0|1000;1-150|0|100;2-110|100|0;2-110|1045|0;4-300|5|0;6-200|0|50", Journal("J2"));
        }

        [Fact]
        public void PurchaseDiscountAndTaxSwitchesChangeTheStockValue()
        {
            Open();
            foreach (var j in new[] { "J1", "J2", "J3" })
                Purchase(j);
            // With both switches on, the line discount comes off the stock value and the tax is
            // added to stock: J1 gives 900 with tax 90. With DiskonDalam set to 1, DISKON_CURRENCY
            // 2 times QTY 10 comes off, 1000 − 20 = 980, tax 98; with DiskonPer also set to 1 it
            // comes off once, 998, tax 99.8.
            SetupProgram.SaveBoolTableSetupProgram(true, "Pembelian_TampilkanDiskon");
            SetupProgram.SaveBoolTableSetupProgram(true, "Pembelian_MasukkanPajakKeHargaPokok");
            Accounting.PostingJurnalKhususPembelian("J1");
            SetupProgram.SaveIntTableSetupProgram(1, "Pembelian_DiskonDalam");
            Accounting.PostingJurnalKhususPembelian("J2");
            SetupProgram.SaveIntTableSetupProgram(1, "Pembelian_DiskonPer");
            Accounting.PostingJurnalKhususPembelian("J3");
            Assert.StartsWith("1-140|90|0;1-140|900|0;2-110|0|90;2-110|0|1045;", Journal("J1"));
            Assert.StartsWith("1-140|98|0;1-140|980|0;", Journal("J2"));
            Assert.StartsWith("1-140|99.8|0;1-140|998|0;", Journal("J3"));
        }

        [Fact]
        public void FractionalAmountsKeepTheirPointUnderACommaCulture()
        {
            Open();
            TestDb.Run("insert into PEMBELIAN (NOINDEX, NOJURNAL, AKUNPEMBELIAN, TOTAL_PEMBELIAN) values ('P1', 'J1', '2-110', 20.5)",
                "insert into PEMBELIAN_DETAIL (NOINDEX, INDEXPEMBELIAN, KODEBARANG, QTY, HARGA1) values ('D1', 'P1', '1-1', 2, 10.25)");
            // id-ID uses a comma as decimal separator; every amount below has a fraction, and no
            // message box may appear while posting under it.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("id-ID");
            try
            {
                Assert.Null(TestDb.CloseMessageBox(() =>
                {
                    Accounting.PostingJurnalKhususPembelian("J1");
                    Persediaan.UpdateMutasiPersediaan("J1", "1-1", "1-1", 2.5, 0, 10.25, 0, 0);
                    Persediaan.UpdateInventory("1-1", 2.5, 10.25, 10.25);
                    SetupProgram.SaveCurrTableSetupProgram(2.5, "Batas_Kredit");
                }));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // 2 × 10.25 = 20.5 keeps its fraction in the journal, stock movement, item and setup
            // rows.
            Assert.Equal("1-140|20.5|0;2-110|0|20.5", Journal("J1"));
            Assert.Equal("2.5|10.25", TestDb.Rows("select masuk, hargapokok from mutasipersediaan"));
            Assert.Equal("2.5|10.25|10.25", TestDb.Rows("select qtyonhand, hargabeli, hargapokok from inventory where noindex = '1-1'"));
            Assert.Equal(2.5, SetupProgram.GetCurrValueSetupProgram("Batas_Kredit"));
        }

        [Fact]
        public void SalesAndReturnPostIncomeTaxFeesAndReceivable()
        {
            Open();
            // Each sale has total 1100, fee 4-400 20, discount 5-300 10, APOTEK_TOTALTUSLAH 5,
            // APOTEK_TOTALEMBALASE 3 and charge 2-300 at 10, plus 2 of item 1-1 at 250 with tax
            // T1.
            foreach (var j in new[] { "J1", "J2" })
                TestDb.Run("insert into PENJUALAN (NOINDEX, NOJURNAL, AKUNPENJUALAN, TOTAL_PENJUALAN, AKUNBIAYA, TOTAL_BIAYA, AKUNDISKON, DISKON_NOMINAL, APOTEK_AKUNTUSLAH, APOTEK_TOTALTUSLAH, APOTEK_AKUNEMBALASE, APOTEK_TOTALEMBALASE, AKUN_CHARGE, PERSEN_CHARGE) " +
                        "values ('S" + j + "', '" + j + "', '1-120', 1100, '4-400', 20, '5-300', 10, '4-500', 5, '4-600', 3, '2-300', 10)",
                    "insert into PENJUALAN_DETAIL (NOINDEX, INDEXPENJUALAN, KODEBARANG, QTY, HARGA1, IDPAJAK) values ('D" + j + "', 'S" + j + "', '1-1', 2, 250, 'T1')");
            // J1 also sells compound item 1-9 at price 0, whose ingredient is 3 of item 1-2 at 100
            // with DISC 10; J2 also returns 1 of item 1-2 at 70.
            TestDb.Run("insert into PENJUALAN_DETAIL (NOINDEX, INDEXPENJUALAN, KODEBARANG, QTY, HARGA1, APOTEK_ISRACIK) values ('R1', 'SJ1', '1-9', 1, 0, 1)",
                "insert into PENJUALAN_DETAIL (NOINDEX, INDEXPENJUALAN, KODEBARANG, QTY, HARGA1) values ('X2', 'SJ2', '1-2', 1, 70)",
                "insert into APOTEK_RACIKAN (NOINDEX, NOJURNAL, IDBARANG) values ('RC1', 'J1', '1-9')",
                "insert into APOTEK_RACIKANDETAIL (NOINDEX, IDRACIKAN, IDBARANG, JUMLAH, HARGA, DISC) values ('RD1', 'RC1', '1-2', 3, 100, 10)");

            Accounting.PostingJurnalKhususPenjualan("J1");
            Accounting.PostingJurnalKhususReturPenjualan("J2");
            // Receivable 1-120 is debited the total 1100, tax 50, which is 10% of 2 × 250 = 500,
            // and charge 110, which is 10% of 1100; income 4-100 is credited 500, the compound
            // line credits item 1-2's income account 4-101 with 270, the fee and the two APOTEK
            // amounts are credited and the discount debited.
            Assert.Equal("1-120|50|0;1-120|110|0;1-120|1100|0;2-150|0|50;2-300|0|110;4-100|0|500;4-101|0|270;4-400|0|20;4-500|0|5;4-600|0|3;5-300|10|0", Journal("J1"));
            // The return reverses these through return account 4-110, but posts no charge and
            // nothing for item 1-2, which has no sales-return account.
            Assert.Equal("1-120|0|50;1-120|0|1100;2-150|50|0;4-110|500|0;4-400|20|0;4-500|5|0;4-600|3|0;5-300|0|10", Journal("J2"));
        }

        [Fact]
        public void SaleOfAnItemWithoutIncomeAccountStopsAndSaysWhich()
        {
            Open();
            // Item 1-3 has no income account, so posting stops with a message naming its code X001
            // and writes no journal lines.
            TestDb.Run("insert into PENJUALAN (NOINDEX, NOJURNAL, AKUNPENJUALAN, TOTAL_PENJUALAN) values ('S1', 'J1', '1-120', 100)",
                "insert into PENJUALAN_DETAIL (NOINDEX, INDEXPENJUALAN, KODEBARANG, QTY, HARGA1) values ('D1', 'S1', '1-3', 1, 100)");
            var text = TestDb.CloseMessageBox(() => Accounting.PostingJurnalKhususPenjualan("J1"));
            Assert.StartsWith("Akun Pendapatan Atas 'X001' Kosong.", text);
            Assert.Equal("", Journal("J1"));
        }

        [Fact]
        public void InventoryAdjustmentsPostAgainstTheStockAccount()
        {
            Open(5);
            // J1 keeps KELTRANS 5, J2 gets 52 and J3 51; each gets +2 and −1 of item 1-1 at 100
            // against 5-900, J3 adds a line with no AKUN and J2 one for item 1-3, which has no
            // stock account.
            TestDb.Run("update GENJUR set KELTRANS = 52 where NOINDEX = 'J2'",
                "update GENJUR set KELTRANS = 51 where NOINDEX = 'J3'");
            foreach (var j in new[] { "J1", "J2", "J3" })
                TestDb.Run("insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, JUMLAH, HARGA, AKUN) values ('" + j + "', '1-1', 2, 100, '5-900')",
                    "insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, JUMLAH, HARGA, AKUN) values ('" + j + "', '1-1', -1, 100, '5-900')");
            TestDb.Run("insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, JUMLAH, HARGA) values ('J3', '1-1', 1, 66)",
                "insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, JUMLAH, HARGA, AKUN) values ('J2', '1-3', -1, 66, '5-900')");
            Accounting.PostingJurnalKhususPersediaan("J1");
            Accounting.PostingJurnalKhususPersediaan("J2");
            Accounting.PostingJurnalKhususPersediaan("J3");
            // Under 5 and 51, stock 1-140 takes debit 2 × 100 = 200 and credit 100 with 5-900
            // opposite; under 52 only the stock lines are posted; the line without AKUN and the
            // item 1-3 line add nothing.
            Assert.Equal("1-140|0|100;1-140|200|0;5-900|0|200;5-900|100|0", Journal("J1"));
            Assert.Equal("1-140|0|100;1-140|200|0", Journal("J2"));
            Assert.Equal(Journal("J1"), Journal("J3"));
        }

        [Fact]
        public void LedgerPostsBalancesProfitAndOpeningBalances()
        {
            Open();
            varAcc.PeriodeBulanAcc = 3;
            TestDb.Run("insert into ACC (ACC_CODE, PARENTACCOUNT) values ('1-110', '1-100')",
                "insert into JURNAL (GENJURID, ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('J1', '1-110', 500, 0, 2026, 3, 202603)",
                "insert into JURNAL (GENJURID, ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('J1', '1-110', 0, 100, 2026, 3, 202603)",
                "insert into JURNAL (GENJURID, ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('J1', '4-100', 0, 400, 2026, 3, 202603)",
                "insert into JURNAL (GENJURID, ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('J2', '6-100', 150, 0, 2026, 3, 202603)",
                "insert into JURNAL (GENJURID, ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('J2', '1-110', 0, 150, 2026, 3, 202603)");
            // PostingJurnal2 nets each account of the entry, 1-110 becoming 500 − 100 = 400 debit.
            Accounting.PostingJurnal2("J1");
            Accounting.PostingJurnal2("J2");
            Assert.Equal("1-110|400|0;4-100|0|400", TestDb.Rows("select acc_code, debit, kredit from jurnal2 where genjurid = 'J1' order by acc_code"));

            const string balances = "select acc_code, debit, kredit, debita, kredita from neraca where tahunbulan = 202603 order by acc_code";
            // Adding J1 posts its net movement and its profit to 3-200, income credit 400 giving
            // 3-200 credit 400. Adding J2 nets 1-110 to 250 and lowers 3-200 by the 150 expense to
            // 250; passing false takes J2 out again but leaves 6-100 at zero; with no entry the
            // month is rebuilt from all its JURNAL lines.
            Accounting.PostingNeraca(2026, 3, "J1", true);
            Assert.Equal("1-110|400|0|0|0;3-200|0|400|0|0;4-100|0|400|0|0", TestDb.Rows(balances));
            Accounting.PostingNeraca(2026, 3, "J2", true);
            Assert.Equal("1-110|250|0|0|0;3-200|0|250|0|0;4-100|0|400|0|0;6-100|150|0|0|0", TestDb.Rows(balances));
            Accounting.PostingNeraca(2026, 3, "J2", false);
            Assert.Equal("1-110|400|0|0|0;3-200|0|400|0|0;4-100|0|400|0|0;6-100|0|0|0|0", TestDb.Rows(balances));
            Accounting.PostingNeraca(2026, 3);
            Assert.Equal("1-110|250|0|0|0;3-200|0|250|0|0;4-100|0|400|0|0;6-100|150|0|0|0", TestDb.Rows(balances));

            Assert.Equal(250, Accounting.GetSaldoAkun("1-110", 202603));
            Assert.Equal(250, Accounting.GetSaldoSubAkun("1-100", 202603));
            // Profit is debit minus credit of the income and expense accounts: 150 − 400 = −250.
            Assert.Equal(-250, Accounting.SaldoLR(2026, 3));
            // The second opening balance replaces the first, giving 1200, not 2200.
            Accounting.PostingSaldoAwalNeraca("1-110", 1000, 0, 2026, 2);
            Accounting.PostingSaldoAwalNeraca("1-110", 1200, 0, 2026, 2);
            Assert.Equal(1200, Accounting.GetSaldoAwalAkun("1-110"));

            // The month's profit of 250 is carried to April 2026 as the opening credit of 3-200.
            Accounting.PostingIktisarLR(2026, 3);
            Assert.Equal("3-200|0|0|0|250", TestDb.Rows("select acc_code, debit, kredit, debita, kredita from neraca where tahunbulan = 202604"));
        }

        [Fact]
        public void ProfitPostingWithoutProfitAccountWarns()
        {
            Open();
            TestDb.Run("delete from ACC_CONFIG");
            // Without ACC_CONFIG rows both the profit posting and SaldoLR warn, and SaldoLR
            // returns 0.
            var text = TestDb.CloseMessageBox(() => Accounting.PostingLabaRugi(2026, 3));
            Assert.StartsWith("Akun Ikhisar Laba Rugi Belum Di Tentukan.", text);
            Assert.StartsWith("Akun Ikhisar", TestDb.CloseMessageBox(() => Assert.Equal(0, Accounting.SaldoLR(2026, 3))));
        }

        [Fact]
        public void PeriodHelpersWrapAroundTheYear()
        {
            // With the start period January 2026, the month before is December 2025; months wrap
            // between 1 and 12 and the year changes only when they do.
            varAcc.PeriodeBulanAwal = 1;
            varAcc.PeriodeTahunAwal = 2026;
            Assert.Equal(12, Accounting.GetPeriodeAwalBulan());
            Assert.Equal(2025, Accounting.GetPeriodeAwalTahun());
            Assert.Equal(12, Accounting.GetPeriodeBulanSebelumnya(1));
            Assert.Equal(2025, Accounting.GetPeriodeTahunSebelumnya(1, 2026));
            Assert.Equal(2026, Accounting.GetPeriodeTahunSebelumnya(2, 2026));
            Assert.Equal(1, Accounting.GetPeriodeBulanSelanjutnya(12));
            Assert.Equal(2027, Accounting.GetPeriodeTahunSelanjutnya(12, 2026));
            Assert.Equal(202603, Accounting.GetTahunBulan(2026, 3));
            // February 2024 has 29 days, being in a leap year.
            Assert.Equal(29, Accounting.GetTanggalAkhirBulan(2, 2024));
            Assert.Equal("Maret", Accounting.GetNamaBulanPanjang(3));
        }
    }
}
