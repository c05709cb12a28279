/*
 * Builds Firebird SQL text for inventory item lookups and hands it to FirebirdAccess.GetDataTable,
 * returning the resulting DataTable. Both methods take three inputs: a warehouse id, where "-1"
 * means all warehouses; a search text, where the placeholder "Cari. . ." counts as empty; and an
 * optional filter that, when non-empty, replaces the default isactive = 1 test. PersediaanAll
 * returns every match with no row cap. Persediaan pages an unsearched list 200 rows at a time, and
 * when searching returns prefix matches joined with items that only contain the text. Each method
 * builds a select, a where and a tail string and concatenates them in that order, so each piece
 * relies on the one before it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace Bravivia
{
    /// <summary>
    /// Holds only static query builders with no fields, so nothing is shared between calls and each
    /// query is built from its arguments alone.
    /// </summary>
    class CariData
    {
        /// <summary>
        /// Returns every matching item with its group, unit, location, brand, main supplier and
        /// purchase salesman names. With IDGudang "-1", QTYONHAND is the total over all warehouses.
        /// Otherwise the inner join to STOCKPERGUDANG makes QTYONHAND that one row's stock and
        /// drops items without a stock row. Matching is a case-insensitive prefix test on kode or
        /// nama.
        /// </summary>
        public static DataTable PersediaanAll(string IDGudang, string Cari, string filter)
        {
            // The pieces are joined at the end as select, where, tail. orderSQL can also carry the
            // search test, so it must come after whereSQL.
            String selectSQL = "";
            String whereSQL = "";
            String orderSQL = "";
            String finalSQL = "";
            String mWhere = "";


            // The search box placeholder is treated as no search, so the code takes the unsearched
            // branches below.
            if (Cari == "Cari. . .") Cari = "";
            // Doubling single quotes keeps the value inside the quoted literal it is pasted into,
            // so O'Neil becomes O''Neil. The filter argument gets no such change and is pasted as
            // written, so it must already be valid SQL condition text.
            if (Cari != null) Cari = Cari.Replace("'", "''");
            if (IDGudang != null) IDGudang = IDGudang.Replace("'", "''");

            // In the all-warehouse case, stock is totalled by a subquery rather than joined, so
            // each item appears once.
            if (IDGudang == "-1")
            {
                // Both branches here build the same column list and joins and differ only in
                // spacing.
                if (Cari == "")
                {
                    // SUM over no STOCKPERGUDANG rows yields null, not zero, for an item with no
                    // stock rows. The inner joins to INVENTORY_GROUP and UOM drop items whose
                    // group or unit id has no match. The left joins keep items that lack a
                    // location, brand, supplier or salesman.
                    selectSQL = "SELECT  INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN, " +
                             "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                " (SELECT SUM(stg.stock) FROM STOCKPERGUDANG STG WHERE STG.KODEBARANG = INVENTORY.NOINDEX) AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, " +
                             "INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, " +
                             " CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                 "FROM INVENTORY " +
                                 " INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                 " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                 " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                 " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                 " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                                 " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                }
                else
                {
                    selectSQL = "SELECT INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN, " +
                             "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, " +
                             " (SELECT SUM(stg.stock) FROM STOCKPERGUDANG STG WHERE STG.KODEBARANG = INVENTORY.NOINDEX) AS " +
                              " QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, " +
                             "INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, " +
                             " CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                 "FROM INVENTORY " +
                                 " INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                 " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                 " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                 " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                 " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                                 " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";

                }

                // An empty filter means active items only. A non-empty filter replaces that test,
                // so a caller who wants only active items must include it in the filter.
                if (filter == "")
                {
                    // With an empty Cari the pattern becomes '%', which passes any item whose kode
                    // or nama is non-null. For example, Cari 'ab' gives upper('ab%') = 'AB%',
                    // which matches kode 'ABC1' or nama 'Abon'.
                    whereSQL = " where inventory.isactive = 1 and ( upper(INVENTORY.kode) like " +
                                        "upper('" + Cari + "%') or upper(INVENTORY.nama) like upper('" + Cari + "%') ) ";
                }
                else
                    whereSQL = " where " + filter + " and ( upper(INVENTORY.kode) like " +
                                       "upper('" + Cari + "%') or upper(INVENTORY.nama) like upper('" + Cari + "%') ) ";

                // Items are sorted by name, and same-named items by ascending sale price.
                orderSQL = " order by inventory.nama asc, inventory.hargajual asc";

            }//Jika gudang = -1 / semua gudang
            else
            {
                // For one warehouse, STOCKPERGUDANG is inner joined. Only items holding a stock
                // row appear, one result row per joined stock row.
                if (Cari == "")
                {
                    selectSQL = "SELECT INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN, " +
                             "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, " +
                             " STOCKPERGUDANG.STOCK AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, " +
                             "INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, " +
                             " CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                 "FROM INVENTORY " +
                                 " INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                 " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                 " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                 " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                 " INNER JOIN STOCKPERGUDANG ON STOCKPERGUDANG.KODEBARANG = INVENTORY.NOINDEX " +
                                 " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex " +
                                 " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                }
                else
                {
                    selectSQL = "SELECT INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN, " +
                             "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, " +
                             " STOCKPERGUDANG.STOCK AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, " +
                             " INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, " +
                             " CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                 "FROM INVENTORY " +
                                 " INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                 " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                 " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                 " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                 " INNER JOIN STOCKPERGUDANG ON STOCKPERGUDANG.KODEBARANG = INVENTORY.NOINDEX " +
                                 " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                                 " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                }

                // The default where clause pins the joined stock rows to IDGudang. A non-empty
                // filter replaces the whole condition, including that warehouse test, so the
                // filter itself decides which warehouses' stock rows come back.
                if (filter == "")
                    whereSQL = " WHERE inventory.isactive = 1 and STOCKPERGUDANG.gudang = '" + IDGudang + "' ";
                else
                    whereSQL = " WHERE " + filter + " ";

                // The search test is carried in orderSQL and starts with 'and', so it extends
                // whichever where clause was chosen above. With no search, only the sort is
                // appended.
                if (Cari == "")
                {
                    orderSQL = " order by inventory.nama asc ";
                }
                else
                {
                    // Same prefix test on kode or nama as the all-warehouse branch, placed before
                    // the ORDER BY so it stays part of the WHERE.
                    orderSQL = " and ((upper(INVENTORY.kode) like upper('" + Cari + "%') " +
                                     " or upper(INVENTORY.nama) like upper('" + Cari + "%') ))  " +
                                    " order by inventory.nama asc, inventory.hargajual asc ";

                }

            }


            // The order select, where, tail matters because the tail may begin with 'and'.
            finalSQL = selectSQL + whereSQL + orderSQL;


            // The finished text runs through FirebirdAccess.GetDataTable, and its table is
            // returned as is.
            return FirebirdAccess.GetDataTable(finalSQL);


        }//Akhir persediaanAll

     /// <summary>
     /// Returns one page of items or a capped search result. Without a search it gives at most 200
     /// rows after skipping Halaman rows, so Halaman is a row offset: 400 gives rows 401 to 600 in
     /// name order. With a search Halaman is not used. Instead, up to 300 prefix matches on kode,
     /// nama, keterangan or any UOM_MULTI barcode are unioned with up to 300 items that contain the
     /// text elsewhere. Cari must be non-null because Cari.Equals is called on it.
     /// </summary>
     public static DataTable Persediaan(string IDGudang, int Halaman, string Cari, string filter)
        {
            // aSQL, bSQL and cariSQL are the select, where and substring test of the second search
            // query. unionSQL and mOrder join and sort the two halves.
            String selectSQL = "";
            String whereSQL = "";
            String orderSQL = "";
            String finalSQL = "";
            String aSQL = "";
            String bSQL = "";
            String cariSQL = "";
            String mOrder = "";
            String unionSQL = "";

            if (Cari == "Cari. . .") Cari = "";
            if (Cari != null) Cari = Cari.Replace("'", "''");
            if (IDGudang != null) IDGudang = IDGudang.Replace("'", "''");

            // In the all-warehouse branch QTYONHAND is read from the INVENTORY.QTYONHAND column
            // itself, unlike PersediaanAll, which totals STOCKPERGUDANG.
            if (IDGudang == "-1")
            {
                if (Cari == "")
                {

                    // SKIP takes Halaman as the number of rows to pass over before FIRST 200 are
                    // returned. The left join to UOM_MULTI can give one row per extra barcode. No
                    // UM column is selected, so DISTINCT folds those copies back into one row per
                    // item.
                    selectSQL = "SELECT FIRST 200 SKIP " + Halaman.ToString() + " distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                        "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                        "INVENTORY.QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                        "FROM INVENTORY    INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                        " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                        " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                        " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                        " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                        " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                        " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";

                }
                else//Cari tidak sama dengan string kosong
                {
               
                // A search ignores Halaman and caps the prefix matches at 300 rows.
                selectSQL = "SELECT FIRST 300 distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                                 "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                                 "INVENTORY.QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                "FROM INVENTORY    INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                                " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                                " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                
                }

                if (filter == "")
                {
                    // The prefix test also covers keterangan and um.barcode, so an item is found
                    // when any of its extra barcodes starts with the text. With an empty Cari each
                    // pattern is '%', which accepts any row where one of these fields is non-null.
                    whereSQL = " where inventory.isactive = 1 and ( upper(INVENTORY.kode) like " +
                                        "upper('" + Cari + "%') or upper(INVENTORY.nama) like upper('" + Cari + "%') or " +
                                        " upper(INVENTORY.keterangan) like upper('" + Cari + "%') or upper(um.barcode) like upper('" + Cari + "%') ) ";
                }
                else
                {
                    
                            // The caller's filter takes the place of isactive = 1 while the same
                            // four-field prefix test is kept.
                            whereSQL = " where " + filter + " and ( upper(INVENTORY.kode) like " +
                                                   "upper('" + Cari + "%') or upper(INVENTORY.nama) like upper('" + Cari + "%') or " +
                                                   " upper(INVENTORY.keterangan) like upper('" + Cari + "%') or upper(um.barcode) like upper('" + Cari + "%') ) ";
                }

            }//Jika gudang = -1 / semua gudang
            else
            {
                // For one warehouse, stock comes from a correlated subquery instead of a join.
                // Items with no stock row in that warehouse are still listed, with QTYONHAND null.
                if (Cari == "")
                {
                    // first 1 takes a single STOCKPERGUDANG row if the warehouse holds more than
                    // one for the item, which keeps the subquery scalar.
                    selectSQL = "SELECT FIRST 200 SKIP " + Halaman.ToString() + " distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN, " +
                        "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, " +
                        "(select first 1 STOCK from STOCKPERGUDANG where KODEBARANG = INVENTORY.NOINDEX AND STOCKPERGUDANG.gudang = '" + IDGudang + "') AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, " +
                        " INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, " +
                        " CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                " FROM INVENTORY " +
                                " INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                                " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                }
                else
                {
                    // The search variant adds the UOM_MULTI join because the search test appended
                    // below reads um.barcode. The unsearched variant above has neither the join
                    // nor that test.
                    selectSQL = "SELECT FIRST 300 distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                                 "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, " +
                        "(select first 1 STOCK from STOCKPERGUDANG where KODEBARANG = INVENTORY.NOINDEX AND STOCKPERGUDANG.gudang = '" + IDGudang + "') AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, " +
                        " INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, " +
                        " CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                                " FROM INVENTORY " +
                                " INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                                " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                                " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                                " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                                " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                                " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                                " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";	
                }

                // Items are not limited to the warehouse here. IDGudang only feeds the QTYONHAND
                // subquery, so every active or filtered item is listed.
                if (filter == "") whereSQL = " WHERE inventory.isactive = 1 ";
                else whereSQL = " WHERE " + filter + " ";

                // The prefix test is kept in orderSQL and begins with 'and' so it extends the
                // where clause. With no search, orderSQL stays empty.
                if (Cari != "")
                {
                    orderSQL = " and ((upper(INVENTORY.kode) like upper('" + Cari + "%') " +
                                     " or upper(INVENTORY.nama) like upper('" + Cari + "%') or " +
                                     " upper(INVENTORY.keterangan) like upper('" + Cari + "%') or upper(um.barcode) like upper('" + Cari + "%') )) ";
                }

            }
             
            
            // At this point finalSQL holds the unsearched query or the prefix-match query, without
            // its sort.
            finalSQL = selectSQL + whereSQL + orderSQL;
            mOrder = " order by inventory.nama asc, inventory.hargajual asc";

            // An unsearched list only needs the sort appended. The search path instead wraps
            // finalSQL as the first half of a union.
            if (Cari.Equals(""))
                finalSQL = finalSQL + mOrder;
            else
            {
                // UNION ALL keeps every row of both halves. The NOT IN test in the final query,
                // not the union, stops an item from appearing in both.
                unionSQL = "UNION ALL ";

                if (IDGudang == "-1")
                {
                    if (Cari == "")
                    {
                        aSQL = "SELECT FIRST 200 SKIP " + Halaman.ToString() + " distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                            "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                            "INVENTORY.QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                            "FROM INVENTORY    INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                            " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                            " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                            " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                            " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                            " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex " +
                            " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                    }
                    else
                    {

                        // The second half repeats the first half's columns and joins so the two
                        // halves of the union line up column for column.
                        aSQL = "SELECT FIRST 300 distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                            "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                            "INVENTORY.QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                            "FROM INVENTORY    INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                            " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                            " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                            " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                            " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                            " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                            " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";

                    }

                    // bSQL repeats the first half's where choice, so active-only or the caller's
                    // filter applies to both halves alike.
                    if (filter == "") bSQL = " where inventory.isactive = 1 ";
                    else bSQL = " WHERE " + filter + " ";

                    // Each clause accepts a field that contains Cari but does not start with it,
                    // which is exactly what the prefix half missed. For example, Cari 'AB' accepts
                    // nama 'KABEL' but not nama 'ABON'. An item can still pass here through one
                    // field after matching the prefix half through another; the NOT IN test below
                    // handles that case.
                    cariSQL = " and ( (upper(INVENTORY.kode) like upper('%" + Cari + "%') and upper(INVENTORY.kode) not like upper('" + Cari + "%')) " +
                                  "or (upper(INVENTORY.nama) like upper('%" + Cari + "%') and upper(INVENTORY.nama) not like upper('" + Cari + "%')) or " +
                                  "(upper(INVENTORY.keterangan) like upper('%" + Cari + "%') and upper(INVENTORY.keterangan) not like upper('" + Cari + "%')) or " +
                                  "(upper(um.barcode) like upper('%" + Cari + "%') and upper(um.barcode) not like upper('" + Cari + "%')) ) ";
                }
                else //IDGudang = baris data dalam tabel stockpergudang yang sudah di select
                {
                    if (Cari == "")
                    {
                        aSQL = "SELECT FIRST 200 SKIP " + Halaman.ToString() + " distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                            "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                            "(select first 1 STOCK from STOCKPERGUDANG where KODEBARANG = INVENTORY.NOINDEX AND STOCKPERGUDANG.gudang = '" + IDGudang + "') AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                            "FROM INVENTORY    INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                            " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                             " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                            " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                            " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                            " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                            " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                    }
                    else
                    {
                        // As in the first half, the chosen warehouse's stock comes from the scalar
                        // subquery, so QTYONHAND is built the same way in both halves.
                        aSQL = "SELECT FIRST 300 distinct INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.BARCODE, INVENTORY.SATUAN AS IDSATUAN, UOM.KODE AS SATUAN," +
                            "INVENTORY_GROUP.NAMA AS KELOMPOK, INV_LOCATION.NAMALOKASI, INVENTORY.HARGABELI, INVENTORY.HARGAPOKOK, INVENTORY.HARGAJUAL, "+
                            "(select first 1 STOCK from STOCKPERGUDANG where KODEBARANG = INVENTORY.NOINDEX AND STOCKPERGUDANG.gudang = '" + IDGudang + "') AS QTYONHAND, INVENTORY.KELOMPOK AS IDKELOMPOK, INVENTORY.LOCATION AS IDLOKASI, INVENTORY.ISPERSEDIAAN, INVENTORY.ISJASA, INVENTORY.ISACTIVE, INVBRAND.NAMA AS MEREK, CARDS.kode AS KODESUPPLIER, CARDS.nama AS NAMASUPPLIER, SB.KODE AS KODE_SALESMANBELI, SB.NAMA AS NAMA_SALESMANBELI, INVENTORY.KETERANGAN " +
                            "FROM INVENTORY    INNER JOIN INVENTORY_GROUP ON INVENTORY.KELOMPOK = INVENTORY_GROUP.NOINDEX " +
                            " INNER JOIN UOM ON INVENTORY.SATUAN = UOM.NOINDEX " +
                            " LEFT OUTER JOIN UOM_MULTI UM ON UM.IDBARANG = INVENTORY.NOINDEX " +
                            " LEFT OUTER JOIN inv_location ON INVENTORY.LOCATION = inv_location.noindex " +
                            " LEFT OUTER JOIN INVBRAND ON INVENTORY.IDMEREK = INVBRAND.NOINDEX " +
                            " LEFT OUTER JOIN CARDS ON INVENTORY.supplierutama = CARDS.noindex" +
                            " LEFT OUTER JOIN SALESMAN_BELI SB ON INVENTORY.IDSALESMAN_BELI = SB.NOINDEX ";
                    }

                    // Same where choice as the first half for this warehouse, without any
                    // warehouse restriction on the items.
                    if (filter == "") bSQL = " WHERE inventory.isactive = 1 ";
                    else bSQL = " WHERE " + filter + " ";

                    // Same contains-but-not-prefix test as the all-warehouse branch, wrapped in
                    // one more pair of parentheses.
                    cariSQL = " and (( (upper(INVENTORY.kode) like upper('%" + Cari + "%') and upper(INVENTORY.kode) not like upper('" + Cari + "%'))  " +
                                 "or (upper(INVENTORY.nama) like upper('%" + Cari + "%') and upper(INVENTORY.nama) not like upper('" + Cari + "%')) or " +
                                  "(upper(INVENTORY.keterangan) like upper('%" + Cari + "%') and upper(INVENTORY.keterangan) not like upper('" + Cari + "%')) or " +
                                   "(upper(um.barcode) like upper('%" + Cari + "%') and upper(um.barcode) not like upper('" + Cari + "%')) ))";

                }//Jika IDGudang != -1

                // Each half is sorted inside its own derived table, so FIRST 300 keeps the first
                // 300 by nama and then hargajual. The second half drops any NOINDEX in the first
                // half by running the first query again for that list. For example, with Cari
                // 'AB', an item with kode 'ABC' and nama 'XAB' passes both tests but is kept only
                // from the first half. The outer query adds no ORDER BY of its own.
                finalSQL = "select * from (" + finalSQL + mOrder + ") " + unionSQL + "select * from (" + aSQL + bSQL + cariSQL + mOrder + ") " +
                    "where NOINDEX not in (select NOINDEX from (" + finalSQL + mOrder + ")) ";


            }//Jika cari tidak sama dengan "";


            // Both the paged list and the search union are run through
            // FirebirdAccess.GetDataTable, and its table is returned.
            return FirebirdAccess.GetDataTable(finalSQL);
        }//Akhir Persediaan
    }
}
