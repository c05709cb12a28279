/*
 * Exercises the stock ledger. UpdateMutasiPersediaan writes lots to MUTASIPERSEDIAAN, and
 * UpdateTerjualMutasiPersediaan consumes them and records per-lot costs in
 * PENJUALAN_DETAIL_RINCIAN. Further tests cover cost under each costing method, unit conversion,
 * unposting by journal type code, order resets and inventory searches. Open seeds one item with
 * two lots, so every figure below can be traced by hand. Results are compared as whole tables,
 * flattened by TestDb.Rows into rows joined with ';' and columns joined with '|'.
 */
using System.Linq;
using Bravivia;
using Xunit;

namespace RallaRen.Tests
{
    public class StockTests
    {
        /// <summary>
        /// Each Lots row reads noindex|journal|in|out|sold|cost.
        /// </summary>
        const string Lots = "select noindex, nojurnal, masuk, keluar, terjual, hargapokok from mutasipersediaan order by indextable";

        /// <summary>Item 1-1 (B001, unit PCS, 12 a BOX) with two lots in warehouse 1-1: 10 at 100 (J1), then 10 at 120 (J2).</summary>
        static void Open(int metode = 1)
        {
            TestDb.Open();
            // METODEHPP takes the method under test, and both the item's QTYSATUANPENGALI and the
            // BOX conversion are 12.
            TestDb.Run("insert into ACC_CONFIG (NOINDEX, KETERANGAN, ACC_CODE, CURRENCYID) values ('1-1', 'Laba Rugi Tahun Berjalan', '3-200', '1-1')",
                "insert into UOM (NOINDEX, KODE, NAMA) values ('1-1', 'PCS', 'Pieces')",
                "insert into UOM (NOINDEX, KODE, NAMA) values ('1-2', 'BOX', 'Box')",
                "insert into UOM_KONVERSI (SATUANJUMLAH, SATUANPENGALI, PENGALI) values ('1-2', '1-1', 12)",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, SATUAN, IDSATUANPENGALI, QTYSATUANPENGALI, GUDANG, HARGABELI, METODEHPP) values ('1-1', 'B001', 'Beras', '1-1', '1-1', 12, '1-1', 90, " + metode + ")");
            // Journals J1 to J6 exist up front, so later calls may refer to any of them.
            for (int i = 1; i <= 6; i++)
                TestDb.Run("insert into GENJUR (NOINDEX, TANGGAL) values ('J" + i + "', '2026-03-15')");
            Persediaan.UpdateMutasiPersediaan("J1", "1-1", "1-1", 10, 0, 100, 0, 0);
            Persediaan.UpdateMutasiPersediaan("J2", "1-1", "1-1", 10, 0, 120, 0, 0);
        }

        [Fact]
        public void SalesTakeTheOldestOpenLotsAndStockIsCounted()
        {
            Open();
            // Repeating the J2 call keeps a single J2 lot, yet the next lots are numbered 1-4 and
            // 1-5, so one index is used up.
            Persediaan.UpdateMutasiPersediaan("J2", "1-1", "1-1", 10, 0, 120, 0, 0);
            Persediaan.UpdateMutasiPersediaan("J3", "1-1", "1-1", 0, 15, 0, 0, 150);
            // Selling 15 takes the oldest lots first: all 10 of J1 at 100, then 5 of J2 at 120,
            // with one detail row per lot.
            Persediaan.UpdateTerjualMutasiPersediaan("J3", "1-1", "1-1", 15);
            Persediaan.UpdateMutasiPersediaan("J4", "1-1", "1-2", 5, 0, 110, 0, 0);

            Assert.Equal("1-1|J1|10|0|10|100;1-2|J2|10|0|5|120;1-4|J3|0|15|0|0;1-5|J4|5|0|0|110", TestDb.Rows(Lots));
            Assert.Equal("J3|1-1|10|100;J3|1-2|5|120", TestDb.Rows("select nojurnal, indexmutasi, jumlah, hargapokok from penjualan_detail_rincian order by indextable"));
            // Warehouse 1-1 holds 20 in minus 15 out, which is 5. The '-1' argument adds the 5
            // that J4 brought into warehouse 1-2, giving 10.
            Assert.Equal(5, Persediaan.GetStockPersediaan("1-1", "1-1"));
            Assert.Equal(10, Persediaan.GetStockPersediaan("1-1", "-1"));
            Persediaan.UpdateMutasiPersediaan("J5", "1-1", "1-1", 10, 0, 130, 0, 0);
            // This sale of 5 finishes J2's remaining 5 at 120 before touching the newer J5 lot at
            // 130.
            Persediaan.UpdateTerjualMutasiPersediaan("J6", "1-1", "1-1", 5);
            Assert.Equal("1-2|5|120", TestDb.Rows("select indexmutasi, jumlah, hargapokok from penjualan_detail_rincian where nojurnal = 'J6'"));

            Persediaan.UpdateStokPerGudang("1-1", "1-1", 7);
            // A second call for the same item and warehouse overwrites the stock instead of adding
            // a row.
            Persediaan.UpdateStokPerGudang("1-1", "1-1", 5);
            Assert.Equal("1-1|1-1|5", TestDb.Rows("select kodebarang, gudang, stock from stockpergudang"));
            // Quantity and cost change, while the purchase price 90 stays as seeded.
            Persediaan.UpdateInventory("1-1", 10, 0, 115);
            Assert.Equal("10|90|115", TestDb.Rows("select qtyonhand, hargabeli, hargapokok from inventory"));
        }

        [Fact]
        public void ASaleAfterAnUnpostingTakesFromALotOnlyWhatItSold()
        {
            Open();
            // J3 takes 8 from J1, and J4 takes J1's last 2 plus 3 of J2. Unposting J3 gives those
            // 8 back to J1, so J5's 10 take 8 from J1 and only 2 from J2, which leaves J2 at 5
            // sold.
            Persediaan.UpdateTerjualMutasiPersediaan("J3", "1-1", "1-1", 8);
            Persediaan.UpdateTerjualMutasiPersediaan("J4", "1-1", "1-1", 5);
            Persediaan.UnpostingPersediaan("J3", 5);
            Persediaan.UpdateTerjualMutasiPersediaan("J5", "1-1", "1-1", 10);
            Assert.Equal("1-1|J1|10|0|10|100;1-2|J2|10|0|5|120", TestDb.Rows(Lots));
            Assert.Equal("1-1|8|100;1-2|2|120", TestDb.Rows("select indexmutasi, jumlah, hargapokok from penjualan_detail_rincian where nojurnal = 'J5' order by indextable"));
        }

        [Fact]
        public void CostFollowsTheItemsCostingMethod()
        {
            Open(1);
            // The cost of 15 units from lots of 10 at 100 and 10 at 120 depends on the method.
            // Method 1 takes the oldest first: 10×100 + 5×120 = 1600. Method 2 takes the newest
            // first: 10×120 + 5×100 = 1700. Method 3 gives 110, which is 2200 over the 20 units
            // held.
            Assert.Equal(1600.0 / 15, Persediaan.GetHargaPokok("1-1", "1-1", 15), 6);
            TestDb.Run("update INVENTORY set METODEHPP = 2");
            Assert.Equal(1700.0 / 15, Persediaan.GetHargaPokok("1-1", "1-1", 15), 6);
            TestDb.Run("update INVENTORY set METODEHPP = 3");
            Assert.Equal(110, Persediaan.GetHargaPokok("1-1", "1-1", 15), 6);
            // A warehouse with no lots costs 0, and method 0 gives the same 110 as method 3.
            Assert.Equal(0, Persediaan.GetHargaPokok("1-1", "1-9", 15));
            TestDb.Run("update INVENTORY set METODEHPP = 0");
            Assert.Equal(110, Persediaan.GetHargaPokok("1-1", "1-1", 15), 6);
        }

        [Fact]
        public void QuantitiesAndPricesConvertToTheBaseUnit()
        {
            Open();
            // 2 BOX is 2 × 12 = 24 PCS, while the base unit passes through unchanged.
            Assert.Equal(24, Persediaan.GetJumlahSatuanDasar("B001", "BOX", 2));
            Assert.Equal(2, Persediaan.GetJumlahSatuanDasar("B001", "PCS", 2));
            TestDb.Run("insert into UOM (NOINDEX, KODE, NAMA) values ('1-3', 'PAK', 'Pak')",
                "insert into UOM_KONVERSI (SATUANJUMLAH, SATUANPENGALI, PENGALI) values ('1-3', '1-2', 2)");
            // PAK converts into BOX, not into the base unit, and its quantity comes back
            // unconverted.
            Assert.Equal(2, Persediaan.GetJumlahSatuanDasar("B001", "PAK", 2));
            // A price of 120 per BOX becomes 120 / 12 = 10 per PCS with -1 as the last argument,
            // and 120 / 6 = 20 with 6.
            Assert.Equal(10, Persediaan.GetHargaSatuanDasar("B001", "BOX", 120, -1));
            Assert.Equal(20, Persediaan.GetHargaSatuanDasar("B001", "BOX", 120, 6));
            Assert.Equal(120, Persediaan.GetHargaSatuanDasar("B001", "PCS", 120, -1));
        }

        [Fact]
        public void UnpostingASaleGivesTheLotsBackAndReversesItsJournal()
        {
            Open();
            Persediaan.UpdateMutasiPersediaan("J3", "1-1", "1-1", 0, 15, 0, 0, 150);
            Persediaan.UpdateTerjualMutasiPersediaan("J3", "1-1", "1-1", 15);
            // After unposting, the purchase price reads 16000, which is this journal's BOX price
            // 384000 divided by the new factor 24.
            TestDb.Run("update INVENTORY set QTYSATUANPENGALI = 24",
                "insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, SATUAN, JUMLAH, HARGA, GUDANG) values ('J3', '1-1', '1-2', -1, 384000, '1-1')",
                "insert into JURNAL2 (GENJURID, ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('J3', '1-120', 2250, 0, 2026, 3, 202603)",
                "insert into NERACA (ACC_CODE, DEBIT, KREDIT, TAHUN, BULAN, TAHUNBULAN) values ('1-120', 2250, 0, 2026, 3, 202603)");

            // Unposting J3 with type 5 returns both lots to 0 sold and leaves the J3 lot row with
            // only its NOINDEX filled. It also restores stock to 20, zeroes 1-120 and the 3-200
            // account in NERACA, and removes J3's JURNAL2 rows.
            Persediaan.UnpostingPersediaan("J3", 5);
            Assert.Equal("1-1|J1|10|0|0|100;1-2|J2|10|0|0|120;1-3|||||", TestDb.Rows(Lots));
            Assert.Equal("1-1|1-1|20", TestDb.Rows("select kodebarang, gudang, stock from stockpergudang"));
            Assert.Equal("20|16000|100", TestDb.Rows("select qtyonhand, hargabeli, hargapokok from inventory"));
            Assert.Equal("1-120|0|0;3-200|0|0", TestDb.Rows("select acc_code, debit, kredit from neraca order by acc_code"));
            Assert.Equal("", TestDb.Rows("select * from jurnal2 where genjurid is not null"));

            TestDb.Run("insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, SATUAN, JUMLAH, HARGA, GUDANG) values ('J4', '1-1', '1-1', 1, 100, '1-1')",
                "insert into EXPIREDATE (NOINDEX, NOJURNAL, KODEBARANG, INDEXMUTASI, MASUK, TERJUAL) values ('E1', 'J1', '1-1', '1-1', 10, 4)",
                "insert into EXPIREDATE (NOINDEX, NOJURNAL, KODEBARANG, INDEXMUTASI, MASUK) values ('E2', 'J4', '1-1', '1-1', 1)");
            // Unposting J4 with type 52 leaves E1, which belongs to J1, at 4 sold.
            Persediaan.UnpostingPersediaan("J4", 52);
            Assert.Equal("E1|4;E2|", TestDb.Rows("select noindex, terjual from expiredate order by noindex"));
        }

        [Fact]
        public void UnpostingTransfersAndOpeningStockRecountsTheirWarehouses()
        {
            Open();
            // Transfers 4 from 1-1 into 1-2 under J3, with a serial recorded as moved to 1-2.
            Persediaan.UpdateMutasiPersediaan("J3", "1-1", "1-1", 0, 4, 0, 0, 0);
            Persediaan.UpdateMutasiPersediaan("J3", "1-1", "1-2", 4, 0, 100, 0, 0);
            TestDb.Run("insert into JURNAL_PERSEDIAAN (GENJURID, KODEBARANG, JUMLAH, HARGA, GUDANG, GUDANG2, SATUAN) values ('J3', '1-1', 4, 1200, '1-1', '1-2', '1-2')",
                "insert into HISTORY_SERIAL (KODEBARANG, SERIAL, GUDANG, NOJURNALTRANSFER, ISTRANSFERGUDANG) values ('1-1', 'SN1', '1-2', 'J3', 1)",
                "insert into SALDOAWAL_PERSEDIAAN (GENJURID, IDBARANG, IDGUDANG, IDSATUAN, HPP) values ('J1', '1-1', '1-1', '1-1', 100)",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, SATUAN, IDSATUANPENGALI, GUDANG) values ('1-2', 'G001', 'Gula', '1-1', '1-1', '1-1')",
                "insert into SALDOAWAL_PERSEDIAAN (GENJURID, IDBARANG, IDGUDANG, IDSATUAN, HPP) values ('J1', '1-2', '1-1', '1-1', 50)");
            // Type 53 undoes the transfer: 1-1 is back to 20, 1-2 is back to 0, and the serial
            // returns to 1-1 with its transfer marks cleared.
            Persediaan.UnpostingPersediaan("J3", 53);
            Assert.Equal("1-1|1-1|20;1-1|1-2|0", TestDb.Rows("select kodebarang, gudang, stock from stockpergudang order by gudang"));
            Assert.Equal("1-1|0|", TestDb.Rows("select gudang, istransfergudang, nojurnaltransfer from history_serial"));
            Assert.Equal("100", TestDb.Rows("select hargabeli from inventory where noindex = '1-1'"));

            // Unposting opening stock J1 with type 91 removes its 10 units, so the remaining J2
            // lot sets the cost to 120. Gula gets a zero stock row and the purchase price 50 from
            // its opening-stock entry.
            Persediaan.UnpostingPersediaan("J1", 91);
            Assert.Equal("1-1|1-1|10;1-1|1-2|0;1-2|1-1|0", TestDb.Rows("select kodebarang, gudang, stock from stockpergudang order by kodebarang, gudang"));
            Assert.Equal("10|100|120;0|50|0", TestDb.Rows("select qtyonhand, hargabeli, hargapokok from inventory order by noindex"));
        }

        [Fact]
        public void UnpostingPurchasesAndSalesRecountsStockAndDebts()
        {
            Open();
            TestDb.Run("insert into PEMBELIAN (NOINDEX, NOJURNAL) values ('P1', 'J2')",
                "insert into PEMBELIAN_DETAIL (NOINDEX, INDEXPEMBELIAN, KODEBARANG, GUDANG, QTY, QTYORDER) values ('D1', 'P1', '1-1', '1-1', 10, 10)",
                "insert into HUTANGPIUTANG (INDEXJURNAL, MASTERJURNAL, TOTAL, CICILAN, SISA) values ('J2', 'J2', 1200, 0, 1200)",
                "insert into JURNAL (GENJURID, ACC_CODE, DEBIT, KREDIT) values ('J2', '1-140', 1200, 0)");
            // Unposting purchase J2 with the flag true takes its 10 units out of stock and drops
            // the cost back to J1's 100. It also deletes J2's debt and journal rows.
            JualBeli.UnpostingPembelian("J2", true);
            Assert.Equal("1-1|1-1|10", TestDb.Rows("select kodebarang, gudang, stock from stockpergudang"));
            Assert.Equal("10|90|100", TestDb.Rows("select qtyonhand, hargabeli, hargapokok from inventory"));
            Assert.Equal("", TestDb.Rows("select * from hutangpiutang where indexjurnal is not null"));
            Assert.Equal("", TestDb.Rows("select * from jurnal where genjurid is not null"));

            Persediaan.UpdateMutasiPersediaan("J4", "1-1", "1-1", 0, 4, 0, 0, 150);
            Persediaan.UpdateTerjualMutasiPersediaan("J4", "1-1", "1-1", 4);
            TestDb.Run("insert into PENJUALAN (NOINDEX, NOJURNAL) values ('S1', 'J4')",
                "insert into PENJUALAN_DETAIL (NOINDEX, INDEXPENJUALAN, KODEBARANG, GUDANG, QTY) values ('SD1', 'S1', '1-1', '1-1', 4)",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, HARGABELI) values ('1-2', 'R001', 'Racikan', 500)",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, HARGABELI) values ('1-3', 'O001', 'Obat', 7)",
                "insert into PENJUALAN_DETAIL (NOINDEX, INDEXPENJUALAN, KODEBARANG, GUDANG, QTY, APOTEK_ISRACIK) values ('SD2', 'S1', '1-2', '1-1', 1, 1)",
                "insert into APOTEK_RACIKAN (NOINDEX, NOJURNAL, IDBARANG) values ('RC1', 'J4', '1-2')",
                "insert into APOTEK_RACIKANDETAIL (NOINDEX, IDRACIKAN, IDBARANG, JUMLAH) values ('RD1', 'RC1', '1-3', 2)",
                "insert into HUTANGPIUTANG (INDEXJURNAL, MASTERJURNAL, TOTAL, CICILAN, SISA) values ('J0', 'J0', 1000, 0, 400)",
                "insert into HUTANGPIUTANG (INDEXJURNAL, MASTERJURNAL, TOTAL, CICILAN, SISA) values ('J4', 'J0', 0, 600, 0)");
            // With false the routine unposts sale J4. The 4 units return to J1 and stock is 10
            // again. The 600 payment goes back onto J0's balance of 400, giving 1000, and the
            // ingredient of the compounded item keeps its purchase price 7.
            JualBeli.UnpostingPembelian("J4", false);
            // Appending 'rows 1' keeps only the first lot.
            Assert.Equal("1-1|J1|10|0|0|100", TestDb.Rows(Lots + " rows 1"));
            Assert.Equal("1-1|1-1|10", TestDb.Rows("select kodebarang, gudang, stock from stockpergudang where kodebarang = '1-1'"));
            Assert.Equal("1000", TestDb.Rows("select sisa from hutangpiutang where indexjurnal = 'J0'"));
            Assert.Equal("7", TestDb.Rows("select hargabeli from inventory where noindex = '1-3'"));
        }

        [Fact]
        public void ResettingAnOrderPutsTheOpenQuantityBackOnOrder()
        {
            Open();
            TestDb.Run("update INVENTORY set ONORDER_SUPPLIER = 5",
                "insert into PEMBELIAN (NOINDEX, NOJURNAL) values ('P1', 'J5')",
                "insert into PEMBELIAN_DETAIL (NOINDEX, INDEXPEMBELIAN, KODEBARANG, QTYORDER) values ('D1', 'P1', '1-1', 10)",
                "insert into PEMBELIAN_DETAIL (NOINDEX, INDEXPEMBELIAN, KODEBARANG, QTYORDER) values ('D2', 'P1', '1-1', 3)",
                "insert into TBLORDER (NOINDEX_TRANSDETAIL, ONORDER) values ('D1', 4)",
                "insert into TBLORDER (NOINDEX_TRANSDETAIL, ONORDER) values ('D2', 3)");
            JualBeli.Reset_PO("J5");
            Assert.Equal("14", TestDb.Rows("select onorder_supplier from inventory"));
            Assert.Equal("", TestDb.Rows("select * from tblorder"));
        }

        [Fact]
        public void InventorySearchListsAllWarehousesOrOne()
        {
            Open();
            TestDb.Run("insert into INVENTORY_GROUP (NOINDEX, NAMA) values ('1-1', 'Umum')",
                "update INVENTORY set KELOMPOK = '1-1', QTYONHAND = 20",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, SATUAN, KELOMPOK) values ('1-2', 'G001', 'Gula', '1-1', '1-1')",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, SATUAN, KELOMPOK) values ('1-3', 'G002', 'Aren Gula', '1-1', '1-1')",
                "insert into INVENTORY (NOINDEX, KODE, NAMA, SATUAN, KELOMPOK, ISACTIVE) values ('1-4', 'G003', 'Gula Lama', '1-1', '1-1', 0)",
                "insert into STOCKPERGUDANG (NOINDEX, KODEBARANG, GUDANG, STOCK) values ('1-1', '1-1', '1-1', 20)",
                "insert into STOCKPERGUDANG (NOINDEX, KODEBARANG, GUDANG, STOCK) values ('1-2', '1-2', '1-2', 4)");
            // Flattens a result to NAME:QTY pairs; nothing after the colon means the quantity was
            // null.
            string Names(System.Data.DataTable dt) => string.Join(",", System.Linq.Enumerable.Select(dt.Rows.Cast<System.Data.DataRow>(), r => r["NAMA"] + ":" + r["QTYONHAND"]));

            // PersediaanAll takes quantities from stock rows: Aren Gula has none and shows blank,
            // Gula shows 4. The inactive Gula Lama appears only under the ISACTIVE = 0 filter.
            Assert.Equal("Aren Gula:,Beras:20,Gula:4", Names(CariData.PersediaanAll("-1", "", "")));
            // 'gu' matches Gula but not Aren Gula. In warehouse 1-2, 'g' also drops Aren Gula,
            // which has no stock row there.
            Assert.Equal("Gula:4", Names(CariData.PersediaanAll("-1", "gu", "")));
            Assert.Equal("Beras:20", Names(CariData.PersediaanAll("1-1", "", "")));
            Assert.Equal("Gula:4", Names(CariData.PersediaanAll("1-2", "g", "")));
            Assert.Equal("Gula Lama:", Names(CariData.PersediaanAll("-1", "g", "INVENTORY.ISACTIVE = 0")));

            // Across all warehouses Persediaan shows 0 where PersediaanAll showed blank or 4. For
            // a single warehouse it lists every active item with that warehouse's stock, blank
            // where the item has none.
            Assert.Equal("Aren Gula:0,Beras:20,Gula:0", Names(CariData.Persediaan("-1", 0, "", "")));
            // Here the text matches anywhere in the name. With 'gula' Gula comes first, while with
            // 'g' the names stay in alphabetical order.
            Assert.Equal("Gula:0,Aren Gula:0", Names(CariData.Persediaan("-1", 0, "gula", "")));
            Assert.Equal("Aren Gula:0,Gula:0", Names(CariData.Persediaan("-1", 0, "g", "")));
            Assert.Equal("Aren Gula:,Beras:,Gula:4", Names(CariData.Persediaan("1-2", 0, "", "")));
            Assert.Equal("Gula:4,Aren Gula:", Names(CariData.Persediaan("1-2", 0, "Gula", "")));
            // The placeholder 'Cari. . .' does not act as search text, so the extra filter alone
            // picks Beras.
            Assert.Equal("Beras:20", Names(CariData.Persediaan("1-1", 0, "Cari. . .", "INVENTORY.KODE = 'B001'")));
            Assert.Equal("", Names(CariData.Persediaan("-1", 0, "zzz", "")));
        }
    }
}
