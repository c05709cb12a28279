/*
 * Reverses and recomputes stock records in a Firebird database, using SQL strings run through the
 * FirebirdAccess helpers. UnpostingPersediaan undoes a posted journal. It blanks the journal's
 * rows in mutasipersediaan, rolls back quantities that were allocated from other rows, and
 * recomputes per-warehouse and per-item totals through UpdateStokPerGudang, GetHargaSatuanDasar,
 * GetStockPersediaan, GetHargaPokok and UpdateInventory. It then clears the journal's lines and
 * calls Accounting.PostingNeraca. UpdateMutasiPersediaan and UpdateTerjualMutasiPersediaan write
 * the movement rows and allocation rows that GetHargaPokok values and that unposting reverses.
 * Rows are cleared by setting their columns to null; nothing here deletes a row.
 */
using System;
using System.Data;
using System.Globalization;
using FirebirdSql.Data.FirebirdClient;


namespace Bravivia
{
    /// <summary>
    /// Holds no instance state: every method is static, and the methods share data only through the
    /// database tables they read and write.
    /// </summary>
    class Persediaan
    {
        /// <summary>
        /// These codes are compared against the Kelompok argument of UnpostingPersediaan. 91 adds
        /// the SALDOAWAL_PERSEDIAAN pass, 5, 51 and 52 share one switch branch, and 53 takes the
        /// two-warehouse branch; any other value skips both the per-line work and the
        /// opening-balance pass.
        /// </summary>
        private const int KelompokPenyesuaianPersediaan = 5;
        private const int KelompokStockOpname = 51;
        private const int KelompokPerakitanBarang = 52;
        private const int KelompokTransferBarang = 53;
        private const int KelompokSaldoAwalPersediaan = 91;

        /// <summary>
        /// Nojurnal is the genjur noindex and is quoted into every WHERE clause. The order matters:
        /// this journal's movement rows are blanked first, so every later sum of masuk minus keluar
        /// already leaves this journal out.
        /// </summary>
        public static void UnpostingPersediaan(string Nojurnal, int Kelompok)
        {
            // Month and year come from the journal's own date and are passed to
            // Accounting.PostingNeraca at the end.
            int Bulan = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(month from tanggal) as bulan " +
                "from genjur where noindex='" + Nojurnal + "'", "bulan"));
            int Tahun = MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select extract(year from tanggal) as tahun " +
                "from genjur where noindex='" + Nojurnal + "'", "tahun")); 
            int TahunMulai = Accounting.GetTahunBulan(Tahun, Bulan);

            // Nulling kodebarang and gudang takes these rows out of every stock and cost query
            // that filters on those columns.
            FirebirdAccess.RunQuery("Update mutasipersediaan set kodebarang = null, gudang = null, nojurnal=null, masuk=null, keluar=null, " +
                    "terjual=null, hargapokok = null where nojurnal = '" + Nojurnal + "'");

            // Each of these rows is an allocation written by UpdateTerjualMutasiPersediaan:
            // indexmutasi points at the incoming mutasipersediaan row, and jumlah is the quantity
            // taken from it.
            string SQL = "select * from penjualan_detail_rincian where kodebarang is not null and nojurnal = '" + Nojurnal + "'";
            DataTable DT = FirebirdAccess.GetDataTable(SQL);
            foreach (DataRow DR in DT.Rows)
            {
                // The database row is blanked first, but DR still holds the values read before, so
                // indexmutasi and jumlah stay usable in the next two lines.
                FirebirdAccess.RunQuery("update penjualan_detail_rincian set NOJURNAL = null, kodebarang=null, gudang=null, " +
                            "indexmutasi=null, jumlah=null, hargapokok=null where noindex='" + DR["noindex"].ToString() + "'");

                // Gives the allocated quantity back to the source row. For example, terjual 10
                // minus jumlah 4 leaves 6 open again. The value is read and then written back as
                // two separate queries.
                double TerJual = MyConvert.ToDouble(FirebirdAccess.MyLookup("terjual", "mutasipersediaan", "noindex", DR["indexmutasi"].ToString()));
                FirebirdAccess.RunQuery("update mutasipersediaan set terjual=" + (TerJual - MyConvert.ToDouble(DR["jumlah"].ToString())).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + DR["indexmutasi"].ToString() + "'");
            }

            // For opening-balance journals, each item and warehouse on the SALDOAWAL_PERSEDIAAN
            // lines gets its stock and inventory totals recomputed.
            if (Kelompok == KelompokSaldoAwalPersediaan)
            {
                DataTable DT3 = FirebirdAccess.GetDataTable("Select * from SALDOAWAL_PERSEDIAAN where genjurid = '" + Nojurnal + "'");
                foreach (DataRow DR3 in DT3.Rows)
                {
                    string SQLU = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + DR3["IDBARANG"].ToString() + "' " +
                        "and gudang = '" + DR3["IDGUDANG"].ToString() + "'";
                    double QoH = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SQLU, "stock"));
                    Persediaan.UpdateStokPerGudang(DR3["IDBARANG"].ToString(), DR3["IDGUDANG"].ToString(), QoH);
                    // HPP is converted to a base-unit price; passing -1 makes GetHargaSatuanDasar
                    // use the item's stored QTYSATUANPENGALI.
                    double Harga = Persediaan.GetHargaSatuanDasar(FirebirdAccess.MyLookup("kode", "inventory", "noindex", DR3["IDBARANG"].ToString()),
                        FirebirdAccess.MyLookup("kode", "uom", "noindex", DR3["IDSATUAN"].ToString()), MyConvert.ToDouble(DR3["HPP"].ToString()), -1);
                    // Quantity on hand is summed over all warehouses ("-1"). Cost is the price of
                    // one unit in the warehouse stored on the inventory row.
                    Persediaan.UpdateInventory(DR3["IDBARANG"].ToString(),
                                               Persediaan.GetStockPersediaan(DR3["IDBARANG"].ToString(), "-1"), Harga,
                                               Persediaan.GetHargaPokok(DR3["IDBARANG"].ToString(), FirebirdAccess.MyLookup("gudang", "inventory",
                                                                        "noindex", DR3["IDBARANG"].ToString()), 1));
                }
            }

            // Every JURNAL_PERSEDIAAN line of the journal is handled by the Kelompok branch; for
            // Kelompok values with no case, the loop does nothing.
            DataTable DT2 = FirebirdAccess.GetDataTable("Select * from JURNAL_PERSEDIAAN where genjurid = '" + Nojurnal + "'");
            foreach (DataRow DR2 in DT2.Rows)
            {
                switch (Kelompok)
                {
                    case KelompokPenyesuaianPersediaan:
                    case KelompokStockOpname:
                    case KelompokPerakitanBarang:
                        // Same recomputation as the opening-balance pass, but it takes its price
                        // from the line's HARGA and its unit from SATUAN.
                        string SQLU = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + DR2["kodebarang"].ToString() + "' " +
                            "and gudang = '" + DR2["GUDANG"].ToString() + "'";
                        double QoH = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SQLU, "stock"));
                        Persediaan.UpdateStokPerGudang(DR2["kodebarang"].ToString(), DR2["GUDANG"].ToString(), QoH);

                        double Harga = Persediaan.GetHargaSatuanDasar(FirebirdAccess.MyLookup("kode", "inventory", "noindex", DR2["KODEBARANG"].ToString()),
                                        FirebirdAccess.MyLookup("kode", "uom", "noindex", DR2["SATUAN"].ToString()),
                                        MyConvert.ToDouble(DR2["HARGA"].ToString()), -1);
                        Persediaan.UpdateInventory(DR2["kodebarang"].ToString(),
                                                Persediaan.GetStockPersediaan(DR2["kodebarang"].ToString(), "-1"), Harga,
                                                Persediaan.GetHargaPokok(DR2["kodebarang"].ToString(), FirebirdAccess.MyLookup("gudang", "inventory",
                                                                                                    "noindex", DR2["kodebarang"].ToString()), 1));
                        // A positive JUMLAH marks an incoming line, so the serial and expiry
                        // records it created (nojurnalin) are blanked. Otherwise the serials it
                        // consumed (nojurnalout) are marked unsold and detached with '-1'.
                        if (MyConvert.ToInt32(DR2["JUMLAH"].ToString()) > 0)
                        {
                            FirebirdAccess.RunQuery("Update Serial_Masuk set nojurnalin=null, indexitemin=null, kodebarang=null, serial_masuk=null, gudang=null," +
                                                    " isterjual=null, nojurnalout=null, indexitemout=null where nojurnalin='" + Nojurnal + "'");
                            FirebirdAccess.RunQuery("Update History_Serial set kodebarang=null,serial=null,gudang=null,nojurnalin=null,indexitemin=null,"
                                                    + "nojurnalout=null,indexitemout=null,isterjual=null,isorder=null,isretur=null,ISTRANSFERGUDANG=null,"
                                                    + "gudangasal=null where nojurnalin='" + Nojurnal + "'");
                            string SQLEd = "select * from ExpireDate where kodebarang is not null and nojurnal = '" + Nojurnal + "'";
                            DataTable DTEd = FirebirdAccess.GetDataTable(SQLEd);
                            foreach (DataRow DREd in DTEd.Rows)
                            {
                                FirebirdAccess.RunQuery("update expiredate set NOJURNAL = null, kodebarang=null, gudang=null, masuk=null, " +
                                         "keluar=null, terjual=null, exdate=null, indexmutasi=null where noindex='" + DREd["noindex"].ToString() + "'");

                                double TerJual = MyConvert.ToDouble(FirebirdAccess.MyLookup("terjual", "expiredate", "noindex", DREd["indexmutasi"].ToString()));
                                FirebirdAccess.RunQuery("update expiredate set terjual=" + (TerJual - MyConvert.ToDouble(DREd["keluar"].ToString())).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + DREd["indexmutasi"].ToString() + "'");
                            }
                            // Blanks any remaining expiry rows of this journal; rows already
                            // handled in the loop no longer match because their nojurnal is null.
                            FirebirdAccess.RunQuery("update expiredate set kodebarang=null, gudang=null, nojurnal=null, masuk=null, " +
                                    "keluar=null, terjual=null, exdate=null, indexmutasi=null where nojurnal = '" + Nojurnal + "'");

                        }
                        else
                        {
                            // Serial_Masuk and History_Serial are updated twice with almost the
                            // same statements; the later pair finds no rows still matching
                            // nojurnalout.
                            FirebirdAccess.RunQuery("Update Serial_Masuk set isterjual=0, nojurnalout='-1', indexitemout='-1' where nojurnalout='" + Nojurnal + "'");
                            FirebirdAccess.RunQuery("Update History_Serial set nojurnalout='-1',indexitemout='-1',isterjual=0, isretur=0 where nojurnalout='" + Nojurnal + "'");
                            FirebirdAccess.RunQuery("Update Serial_Masuk set isterjual=0, nojurnalout='-1', indexitemout='-1' where nojurnalout='" + Nojurnal + "'");
                            FirebirdAccess.RunQuery("Update History_Serial set nojurnalout='-1',indexitemout='-1',isterjual=0 where nojurnalout='" + Nojurnal + "'");
                            string SQLEd = "select * from ExpireDate where kodebarang is not null and nojurnal = '" + Nojurnal + "'";
                            DataTable DTEd = FirebirdAccess.GetDataTable(SQLEd);
                            foreach (DataRow DREd in DTEd.Rows)
                            {
                                // Here the source is adjusted before the row is blanked, the
                                // reverse of the incoming branch; both orders work because DREd
                                // holds the values read earlier.
                                double TerJual = MyConvert.ToDouble(FirebirdAccess.GetFieldResult("select terjual from expiredate where noindex = '" + DREd["indexmutasi"].ToString() + "'", "terjual"));
                                FirebirdAccess.RunQuery("update expiredate set terjual=" + (TerJual - MyConvert.ToDouble(DREd["keluar"].ToString())).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + DREd["indexmutasi"].ToString() + "'");
                                
                                FirebirdAccess.RunQuery("update expiredate set NOJURNAL = null, kodebarang=null, gudang=null, masuk=null, " +
                                         "keluar=null, terjual=null, exdate=null, indexmutasi=null where noindex='" + DREd["noindex"].ToString() + "'");

                            }
                            FirebirdAccess.RunQuery("update expiredate set kodebarang=null, gudang=null, nojurnal=null, masuk=null, " +
                                    "keluar=null, terjual=null, exdate=null, indexmutasi=null where nojurnal = '" + Nojurnal + "'");
                        }

                        break;
                    // A transfer touches two warehouses, so stock is recomputed for both GUDANG
                    // and GUDANG2.
                    case KelompokTransferBarang:
                        string SQLU2 = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + DR2["kodebarang"].ToString() + "' " +
                            "and gudang = '" + DR2["GUDANG"].ToString() + "'";
                        double QoH2 = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SQLU2, "stock"));
                        Persediaan.UpdateStokPerGudang(DR2["kodebarang"].ToString(), DR2["GUDANG"].ToString(), QoH2);

                        string SQLU3 = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + DR2["kodebarang"].ToString() + "' " +
                            "and gudang = '" + DR2["GUDANG2"].ToString() + "'";
                        double QoH3 = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SQLU3, "stock"));
                        Persediaan.UpdateStokPerGudang(DR2["kodebarang"].ToString(), DR2["GUDANG2"].ToString(), QoH3);

                        // Inventory totals are updated once per line, because GetStockPersediaan
                        // sums across all warehouses.
                        double Harga3 = Persediaan.GetHargaSatuanDasar(FirebirdAccess.MyLookup("kode", "inventory", "noindex", DR2["KODEBARANG"].ToString()),
                                        FirebirdAccess.MyLookup("kode", "uom", "noindex", DR2["SATUAN"].ToString()),
                                        MyConvert.ToDouble(DR2["HARGA"].ToString()), -1);
                        Persediaan.UpdateInventory(DR2["kodebarang"].ToString(),
                                                Persediaan.GetStockPersediaan(DR2["kodebarang"].ToString(), "-1"), Harga3,
                                                Persediaan.GetHargaPokok(DR2["kodebarang"].ToString(), FirebirdAccess.MyLookup("gudang", "inventory",
                                                                                                    "noindex", DR2["kodebarang"].ToString()), 1));
                        string GUDANG = DR2["GUDANG"].ToString();
                        string GUDANG2 = DR2["GUDANG2"].ToString();
                        // History_Serial rows in GUDANG2 that are tagged with this transfer
                        // journal are set back to GUDANG, and their transfer flag and journal
                        // reference are cleared.
                        FirebirdAccess.RunQuery("Update History_Serial set gudang='" + GUDANG + "', ISTRANSFERGUDANG=0, NOJURNALTRANSFER=null where kodebarang='" + DR2["kodebarang"].ToString() + "' and gudang='"+GUDANG2+"' and nojurnaltransfer='"+Nojurnal+"'");

                        break;
                }

                
                
            }

            // All journal line columns are nulled, so these rows stop matching genjurid.
            string SQL2 = "Update Jurnal_Persediaan Set genjurid = null, kodebarang = null, jumlah = null, satuan = null, harga=null, akun=null, gudang=null, gudang2=null, rakitandari = null where genjurid='" + Nojurnal + "'";
            FirebirdAccess.RunQuery(SQL2);

            string SQL3 = "Update BIAYARAKITAN Set genjurid = null, akunbiaya = null, kodebarang = null, jumlah = null where genjurid='" + Nojurnal + "'";
            FirebirdAccess.RunQuery(SQL3);

            // jurnal is cleared before PostingNeraca runs for the journal's month and year with
            // false; jurnal2 is cleared only after that call.
            FirebirdAccess.RunQuery("update jurnal set genjurid=null, acc_code = null, debit=null, kredit=null where genjurid= '" + Nojurnal + "'");
            Accounting.PostingNeraca(Tahun, Bulan, Nojurnal, false);

            FirebirdAccess.RunQuery("update jurnal2 set genjurid=null, acc_code = null, debit=null, kredit=null where genjurid= '" + Nojurnal + "'");
            
        }

        /// <summary>
        /// Converts a quantity from unit satuanID to the item's base unit (inventory.satuan). It
        /// multiplies by pengali from the UOM_KONVERSI row whose satuanpengali equals the base
        /// unit, ignoring case. For example, 3 with pengali 12 gives 36. If no row matches, jumlah
        /// comes back unchanged; if several rows match, the last one wins.
        /// </summary>
        public static double GetJumlahSatuanDasar(string kodebarang, string satuanID, double jumlah)
        {
            double Jumlahdp = jumlah;
            string SatuanDasar = FirebirdAccess.GetFieldResult("select satuan from inventory where KODE = '" + kodebarang + "'", "satuan");
            DataTable DT = FirebirdAccess.GetDataTable("select * from UOM_KONVERSI where satuanjumlah = (SELECT NOINDEX FROM UOM WHERE KODE = '" + satuanID + "') ");
            if (DT.Rows.Count > 0)
            {

                foreach (DataRow DR in DT.Rows)
                {
                    if (DR["satuanpengali"].ToString().ToUpper() == SatuanDasar.ToUpper())
                    {
                        Jumlahdp = jumlah * MyConvert.ToDouble(DR["pengali"].ToString());
                    }
                }

            }
            else
                Jumlahdp = jumlah;
          
            return Jumlahdp;
        }

        /// <summary>
        /// Turns a price per satuanID into a price per the item's base unit. When the unit's uom
        /// noindex equals the item's IDSATUANPENGALI, the price comes back as is; otherwise it is
        /// divided. For example, 120000 with a multiplier of 12 gives 10000. A qtyPengali of -1
        /// means use the QTYSATUANPENGALI stored on the item.
        /// </summary>
        public static double GetHargaSatuanDasar(string kodebarang, string satuanID, double harga, double qtyPengali)
        {
            double hargaperSatuan = 0;
            string kb = "";
            string iu = "";
            string ku = "";
            string satpengali = "";
            double qtypengali = 0;

            kb = FirebirdAccess.MyLookup("noindex", "inventory", "kode", kodebarang);
            iu = FirebirdAccess.MyLookup("noindex", "uom", "kode", satuanID);
            satpengali = FirebirdAccess.GetFieldResult("SELECT IDSATUANPENGALI from inventory where noindex = '" + kb + "'", "IDSATUANPENGALI");
            qtypengali = MyConvert.ToDouble(FirebirdAccess.GetFieldResult("SELECT QTYSATUANPENGALI from inventory where noindex = '" + kb + "'", "QTYSATUANPENGALI"));

            if (iu == satpengali)
            {
                hargaperSatuan = harga;
            }
            else
            {
                if (qtyPengali == -1)
                    hargaperSatuan = harga / qtypengali;
                else
                    hargaperSatuan = harga / qtyPengali;
            }
            return hargaperSatuan;
        }

        /// <summary>
        /// Returns the unit cost of taking Jumlah units from one warehouse, using the item's
        /// METODEHPP. Kodebarang is the inventory noindex, not the item code. An unrecognised
        /// method returns 0.
        /// </summary>
        public static double GetHargaPokok(string Kodebarang, string gudang, double Jumlah)
        {
           
            double HP = 0;
            int MetodeHPP = MyConvert.ToInt32(FirebirdAccess.MyLookup("METODEHPP", "INVENTORY", "NOINDEX", Kodebarang));
            double JumlahBarang = Jumlah;
            switch (MetodeHPP)
            {
                // AVERAGE jumps to the WEIGHTED branch, so the two give the same result.
                case (int)Saldo.AVERAGE: //Average
                    goto case (int)Saldo.WEIGHTED;
                case (int)Saldo.FIFO: //FIFO
                    // FIFO walks the rows oldest first by INDEXTABLE, where SISA is masuk minus
                    // terjual. Example: Jumlah 5, with rows sisa 3 at 100 and sisa 10 at 120,
                    // gives 3*100 + 2*120 = 540, and 540 / 5 = 108.
                    String SQL = "select mutasipersediaan.*, (MASUK - TERJUAL) AS SISA from mutasipersediaan where kodebarang = '" + Kodebarang + "' and gudang = '" + gudang + "' ORDER BY INDEXTABLE ASC";
                    DataTable DT = FirebirdAccess.GetDataTable(SQL);
                    foreach (DataRow DR in DT.Rows)
                    {
                        if (JumlahBarang > 0)
                        {
                            if (JumlahBarang > MyConvert.ToDouble(DR["sisa"].ToString()))
                                HP += MyConvert.ToDouble(DR["sisa"].ToString()) * MyConvert.ToDouble(DR["hargapokok"].ToString());
                            else
                                HP += JumlahBarang * MyConvert.ToDouble(DR["hargapokok"].ToString());
    
                            // The full SISA is subtracted even when only part was taken; that can
                            // only push JumlahBarang to zero or below, which ends the walk.
                            JumlahBarang -= MyConvert.ToDouble(DR["SISA"].ToString());
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The total is divided by the requested Jumlah, not by the quantity actually
                    // found.
                    HP = HP / Jumlah;
                    break;
                case (int)Saldo.LIFO: //LIFO
                    // LIFO uses the same walk as FIFO, but newest rows first.
                    String SQL2 = "select mutasipersediaan.*, (MASUK - TERJUAL) AS SISA from mutasipersediaan where kodebarang = '" + Kodebarang + "' and gudang = '" + gudang + "' ORDER BY INDEXTABLE DESC";
                    DataTable DT2 = FirebirdAccess.GetDataTable(SQL2);
                    foreach (DataRow DR2 in DT2.Rows)
                    {
                        if (JumlahBarang > 0)
                        {
                            if (JumlahBarang > MyConvert.ToDouble(DR2["sisa"].ToString()))
                                HP += MyConvert.ToDouble(DR2["sisa"].ToString()) * MyConvert.ToDouble(DR2["hargapokok"].ToString());
                            else
                                HP += JumlahBarang * MyConvert.ToDouble(DR2["hargapokok"].ToString());
                            
                            JumlahBarang -= MyConvert.ToDouble(DR2["SISA"].ToString());
                        }
                        else
                        {
                            break;
                        }
                    }
                    HP = HP / Jumlah;
                    break;
                case (int)Saldo.WEIGHTED: //WEIGHTED (Fast Moving)
                    double saldo = 0;
                    double jumlahbarang = 0;
                    
                    // Net quantity is weighted by hargapokok across every movement row. Example:
                    // +10 at 100 and +10 at 130 gives 2300 / 20 = 115. The result is 0 when the
                    // net quantity is zero or less.
                    string sql = "SELECT SUM((MASUK - keluar) * HARGAPOKOK) AS SALDO, SUM(MASUK - keluar) AS JUMLAH " +
                                    "FROM mutasipersediaan WHERE (KODEBARANG = '" + Kodebarang + "') AND (GUDANG = '" + gudang + "')";
                    DataTable dt = FirebirdAccess.GetDataTable(sql);
                    foreach (DataRow x in dt.Rows)
                    {
                        saldo += MyConvert.ToDouble(x["SALDO"].ToString());
                        jumlahbarang += MyConvert.ToDouble(x["JUMLAH"].ToString());
                    }
                    if (jumlahbarang > 0)
                        HP = saldo / jumlahbarang;
                    break;
                
            }

            return HP;
        }

        public static void GetHargaPokok(string Kodebarang, string gudang, ref double Masuk, ref double Keluar, ref double HPP)
        {
        }

        /// <summary>
        /// A Gudang of "-1" drops the warehouse filter and sums over all warehouses; rows blanked
        /// by unposting drop out because their kodebarang is null.
        /// </summary>
        public static double GetStockPersediaan(string Kodebarang, string Gudang)
        {
            double Stock = 0;
            if (Gudang != "-1")
            {
                string SQL = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + Kodebarang + "' and gudang = '" + Gudang + "'";
                Stock = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SQL, "stock"));
            }
            else
            {
                string SQL = "select (sum(masuk)  - sum(keluar)) as Stock from mutasipersediaan where kodebarang = '" + Kodebarang + "'";
                Stock = MyConvert.ToDouble(FirebirdAccess.GetFieldResult(SQL, "stock"));
                
            }
            return Stock;
        }

        /// <summary>
        /// Inserts or updates, keyed on the combination of nojurnal, kodebarang and gudang. A new
        /// id is taken from GetTableID even when the update path runs; an update overwrites all
        /// five values instead of adding to them.
        /// </summary>
        public static void UpdateMutasiPersediaan(string GenJurID, string KodeBarang, string Gudang, double Masuk, double Keluar, double hargapokok, double terjual, double HargaJual)
        {
            int TableID = FirebirdAccess.GetTableID("MUTASIPERSEDIAAN");
            string NoIndex = Variables.DefaultDept.ToString() + "-" + TableID.ToString();
            if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from mutasipersediaan where nojurnal = '" + GenJurID +
                "' and kodebarang = '" + KodeBarang + "' and gudang = '" + Gudang + "'","jumlah")) == 0)
            {
                FirebirdAccess.RunQuery("Insert Into MUTASIPERSEDIAAN(noindex,indextable,kodebarang,gudang,nojurnal,masuk, keluar, hargapokok, terjual, HargaJual) " +
                        "VALUES('" + NoIndex + "'," + TableID.ToString() + ", '" + KodeBarang + "', '" + Gudang + "', '" + GenJurID + "', " + Masuk.ToString(CultureInfo.InvariantCulture) +
                        ", " + Keluar.ToString(CultureInfo.InvariantCulture) + ", " + hargapokok.ToString(CultureInfo.InvariantCulture) + ", " + terjual.ToString(CultureInfo.InvariantCulture) + ", " + HargaJual.ToString(CultureInfo.InvariantCulture) + ")");
            }
            else
                FirebirdAccess.RunQuery("Update mutasipersediaan Set Masuk = " + Masuk.ToString(CultureInfo.InvariantCulture) + ", Keluar = " + Keluar.ToString(CultureInfo.InvariantCulture) +
                    ", hargapokok = " + hargapokok.ToString(CultureInfo.InvariantCulture) + ", terjual = " + terjual.ToString(CultureInfo.InvariantCulture) + ", hargajual = " + HargaJual.ToString(CultureInfo.InvariantCulture) +
                    " WHERE nojurnal = '" + GenJurID + "' and kodebarang = '" + KodeBarang + "' and gudang = '" + Gudang + "'");
        }

        /// <summary>
        /// Spreads a sold quantity Keluar over the open incoming rows (masuk not equal to terjual,
        /// masuk not 0), in whatever order the query returns them. Each row touched gets a
        /// PENJUALAN_DETAIL_RINCIAN record, which UnpostingPersediaan later reverses. The variable
        /// terjual holds what is still left to allocate after each row.
        /// </summary>
        public static void UpdateTerjualMutasiPersediaan(string GenJurID, string KodeBarang, string Gudang, double Keluar)
        {
            bool isInfirst = false;
            double Masuk = 0;
            double Keluar2 = 0;
            double terjual = Keluar;
            double selisih = 0;
            double ts = 0;
            double terjualold = Keluar;

            string SQL = "select * from mutasipersediaan where masuk <> terjual and masuk <> 0 and kodebarang = '" + KodeBarang +
                            "' and gudang = '" + Gudang + "'";
            DataTable DT = FirebirdAccess.GetDataTable(SQL);

            foreach (DataRow DR in DT.Rows)
            {
                // A new id is requested on every pass, and every pass inserts exactly one detail
                // row with it.
                int TableID = FirebirdAccess.GetTableID("PENJUALAN_DETAIL_RINCIAN");
                string NoIndex = Variables.DefaultDept.ToString() + "-" + TableID.ToString();
                Masuk = MyConvert.ToDouble(DR["masuk"].ToString());
                Keluar2 = MyConvert.ToDouble(DR["terjual"].ToString());
                // Example: Keluar 7, with open rows of 5 and 10 (terjual 0). The first pass gives
                // 7-5=2, so the row is filled to 5 and records 5. The second gives 2-10=-8, so the
                // row's terjual becomes 10-8=2 and it records 2.
                terjual = terjual - (Masuk - Keluar2);

                if (terjual >= 0)
                {
                    FirebirdAccess.RunQuery("update mutasipersediaan set terjual = " + Masuk.ToString(CultureInfo.InvariantCulture) + " where noindex = '" + DR["noindex"].ToString() + "'");
                    FirebirdAccess.RunQuery("insert into PENJUALAN_DETAIL_RINCIAN(noindex,indextable,nojurnal,kodebarang,gudang,indexmutasi,jumlah,hargapokok) " +
                        "values ('" + NoIndex + "', " + TableID.ToString() + " , '" + GenJurID + "', '" + KodeBarang + "','" + Gudang + "','" + DR["noindex"].ToString() + "'," +
                        (Masuk - Keluar2).ToString(CultureInfo.InvariantCulture) + "," + Convert.ToString(DR["hargapokok"], CultureInfo.InvariantCulture) + " )");
                    isInfirst = true;
                    // An exact fit ends the walk; a positive remainder moves on to the next row.
                    if (terjual == 0)
                        break;
                }
                else
                {

                    // Masuk plus a negative remainder equals the old terjual plus what is still
                    // needed. For example, masuk 10, terjual 4 and Keluar 3 give -3, so terjual
                    // becomes 7.
                    FirebirdAccess.RunQuery("update mutasipersediaan set terjual = " + (Masuk + terjual).ToString(CultureInfo.InvariantCulture) + " where noindex = '" + DR["noindex"].ToString() + "'");

                    // If no earlier row took part, this row alone supplied the whole Keluar, so
                    // Keluar is recorded directly.
                    if (isInfirst)
                    {
                        FirebirdAccess.RunQuery("insert into PENJUALAN_DETAIL_RINCIAN(noindex,indextable,nojurnal,kodebarang,gudang,indexmutasi,jumlah,hargapokok) " +
                            "values ('" + NoIndex + "', " + TableID.ToString() + ", '" + GenJurID + "', '" + KodeBarang + "','" + Gudang + "','" + DR["noindex"].ToString() + "'," +
                            (Masuk + terjual - Keluar2).ToString(CultureInfo.InvariantCulture) + "," + Convert.ToString(DR["hargapokok"], CultureInfo.InvariantCulture) + " )");
                    }
                    else
                    {
                        FirebirdAccess.RunQuery("insert into PENJUALAN_DETAIL_RINCIAN(noindex,indextable,nojurnal,kodebarang,gudang,indexmutasi,jumlah,hargapokok) " +
                            "values ('" + NoIndex + "', " + TableID.ToString() + ", '" + GenJurID + "', '" + KodeBarang + "','" + Gudang + "','" + DR["noindex"].ToString() + "'," +
                            Keluar.ToString(CultureInfo.InvariantCulture) + "," + Convert.ToString(DR["hargapokok"], CultureInfo.InvariantCulture) + " )");
                    }

                    break;
                }

            }


        }

        /// <summary>
        /// Inserts or updates one STOCKPERGUDANG row per item and warehouse; Stock replaces the
        /// stored value and is not added to it.
        /// </summary>
        public static void UpdateStokPerGudang(string KodeBarang, string Gudang, double Stock)
        {
            int TableID = FirebirdAccess.GetTableID("STOCKPERGUDANG");
            string NoIndex = Variables.DefaultDept.ToString() + "-" + TableID.ToString();
            if (MyConvert.ToInt32(FirebirdAccess.GetFieldResult("select count (*) as jumlah from STOCKPERGUDANG where kodebarang = '" + KodeBarang +
                "' and gudang = '" + Gudang + "'", "jumlah")) == 0)
            {
                FirebirdAccess.RunQuery("Insert Into STOCKPERGUDANG(noindex,indextable,kodebarang,gudang,stock) VALUES('" + NoIndex + "'," + TableID.ToString() + ", '" +
                KodeBarang + "', '" + Gudang + "', " + Stock.ToString(CultureInfo.InvariantCulture) + ")");
            }
            else
                FirebirdAccess.RunQuery("Update STOCKPERGUDANG Set Stock = " + Stock.ToString(CultureInfo.InvariantCulture) + " where kodebarang = '" + KodeBarang + "' and gudang = '" + Gudang + "'");
        }

        /// <summary>
        /// KodeBarang is the inventory noindex. A hargabeli of 0 keeps the stored purchase price,
        /// while qtyonhand and hargapokok are always overwritten.
        /// </summary>
        public static void UpdateInventory(string KodeBarang, double qtyonhand, double hargabeli, double hargapokok)
        {
            if (hargabeli == 0)
                hargabeli = MyConvert.ToDouble(FirebirdAccess.MyLookup("hargabeli", "inventory", "noindex", KodeBarang));
            FirebirdAccess.RunQuery("update inventory set qtyonhand = " + qtyonhand.ToString(CultureInfo.InvariantCulture) + ", hargabeli = " + hargabeli.ToString(CultureInfo.InvariantCulture) + ", hargapokok = " + hargapokok.ToString(CultureInfo.InvariantCulture) + " where noindex = '" + KodeBarang + "'");
        }
    }
}
