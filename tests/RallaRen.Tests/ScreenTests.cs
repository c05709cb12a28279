/*
 * Drives the WinForms pick-list and data screens against a freshly created test database. MakeData
 * seeds a second warehouse, two units, two items stocked only in that warehouse and two purchase
 * journals, then loads configuration. Get and Press use reflection to reach private controls and
 * key handlers, so a test can type into a search box and send Enter the way a user would. The
 * chosen key leaves a pick list through a static field (frmPopUpPersediaan.noindex,
 * frmDataPopUp.resultKey), so it outlives the form and carries over between tests unless a test
 * sets it first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Bravivia;
using BriviVan.Components;
using BriviVan.Data_Master;
using Xunit;

namespace RallaRen.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// Reads a field by name, public or not; if no field has that name, GetField returns null
        /// and the GetValue call throws, so a renamed control fails the test here.
        /// </summary>
        static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Calls an instance handler with a null sender; only non-public handlers are found,
        /// because the flags omit BindingFlags.Public.
        /// </summary>
        static void Press(object form, string handler, Keys key) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new KeyEventArgs(key) });

        /// <summary>Two items, stocked in a second warehouse only; two units; one purchase.</summary>
        static void MakeData()
        {
            TestDb.Create();
            // Both stock rows point at warehouse 1-2 (TOKO): 25 of Beras and 7 of Gula. The two
            // purchases hang off journals 1-5 and 1-6.
            TestDb.Run("insert into GUDANG (NOINDEX, INDEXTABLE, KODEGUDANG, NAMAGUDANG) values ('1-2', 2, 'TOKO', 'Toko')",
                "insert into UOM (NOINDEX, INDEXTABLE, KODE, NAMA, ISSATUANDASAR) values ('1-1', 1, 'PCS', 'Pieces', 1)",
                "insert into UOM (NOINDEX, INDEXTABLE, KODE, NAMA, ISSATUANDASAR) values ('1-2', 2, 'BOX', 'Box', 0)",
                "insert into INVENTORY_GROUP (NOINDEX, INDEXTABLE, KODE, NAMA) values ('1-1', 1, 'UMUM', 'Umum')",
                "insert into INVENTORY (NOINDEX, INDEXTABLE, KODE, NAMA, SATUAN, IDSATUANPENGALI, KELOMPOK) values ('1-1', 1, 'B001', 'Beras', '1-1', '1-1', '1-1')",
                "insert into INVENTORY (NOINDEX, INDEXTABLE, KODE, NAMA, SATUAN, IDSATUANPENGALI, KELOMPOK) values ('1-2', 2, 'G001', 'Gula', '1-1', '1-1', '1-1')",
                "insert into STOCKPERGUDANG (NOINDEX, INDEXTABLE, KODEBARANG, GUDANG, STOCK) values ('1-1', 1, '1-1', '1-2', 25)",
                "insert into STOCKPERGUDANG (NOINDEX, INDEXTABLE, KODEBARANG, GUDANG, STOCK) values ('1-2', 2, '1-2', '1-2', 7)",
                "insert into GENJUR (NOINDEX, INDEXTABLE, KELTRANS, TANGGAL, NOREF, KETERANGAN) values ('1-5', 5, 3, '2026-12-01', 'PB-0001', 'Pembelian beras')",
                "insert into GENJUR (NOINDEX, INDEXTABLE, KELTRANS, TANGGAL, NOREF, KETERANGAN) values ('1-6', 6, 3, '2026-12-02', 'PB-0002', 'Pembelian gula')",
                "insert into PEMBELIAN (NOINDEX, NOJURNAL, IDSUPPLIER, TOTAL_PEMBELIAN) values ('1-1', '1-5', 'S1', 300000)",
                "insert into PEMBELIAN (NOINDEX, NOJURNAL, IDSUPPLIER, TOTAL_PEMBELIAN) values ('1-2', '1-6', 'S1', 150000)");
            // Configuration must load before the default warehouse is set. The default resolves to
            // 1-1, not the TOKO row added here, so the pick-list tests name warehouse 1-2
            // explicitly.
            Assert.True(MyFunction.BukaTabelConfig());
            MyFunction.SettingDefaultGudang();
            Assert.Equal("1-1", Variables.DefaultGudang);
        }

        [Fact]
        public void InventoryPickListListsTheGivenWarehouseNarrowsAndHandsBackTheItem()
        {
            MakeData();
            using (var form = new frmPopUpPersediaan())
            {
                form.RunDataPersediaan("1-2");
                // The caption names the warehouse by its code, both items are listed, and the
                // first row is Beras with its 25 units.
                Assert.Equal("Daftar Persediaan Per Gudang 'TOKO'", Get<Label>(form, "lbInfoDataMaster").Text);
                Assert.Equal(2, form.dataGridView1.Rows.Count);
                Assert.Equal(25.0, Convert.ToDouble(form.dataGridView1.Rows[0].Cells["QTYONHAND"].Value));

                // Typing 'gul' and pressing Enter narrows the grid to Gula, whose quantity is 7.
                Get<TextBox>(form, "txtCari").Text = "gul";
                Press(form, "txtCari_KeyDown", Keys.Return);
                Assert.Equal(1, form.dataGridView1.Rows.Count);
                Assert.Equal(7.0, Convert.ToDouble(form.dataGridView1.Rows[0].Cells["QTYONHAND"].Value));

                // Enter on the grid accepts the current row: the result becomes OK and Gula's key
                // 1-2 is published in the static noindex.
                Press(form, "dataGridView1_KeyDown", Keys.Return);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("1-2", frmPopUpPersediaan.noindex);
            }
        }

        [Fact]
        public void InventorySearchThatMatchesNothingLeavesNothingToPick()
        {
            MakeData();
            // This sentinel shows whether a failed pick writes to the shared static field.
            frmPopUpPersediaan.noindex = "before";
            using (var form = new frmPopUpPersediaan())
            {
                form.RunDataPersediaan("1-2");
                Get<TextBox>(form, "txtCari").Text = "zzz";
                Get<ButtonImg>(form, "btnCari").PerformClick();
                Assert.Equal(0, form.dataGridView1.Rows.Count);
                // With the grid empty, OK neither closes the dialog nor changes noindex.
                Get<ButtonImg>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("before", frmPopUpPersediaan.noindex);
            }
        }

        [Fact]
        public void EnterOnAnEmptySearchPicksTheCurrentItem()
        {
            MakeData();
            using (var form = new frmPopUpPersediaan())
            {
                form.RunDataPersediaan("1-2");
                // Enter with an empty search box picks the current row at once, which is the first
                // item, 1-1.
                Press(form, "txtCari_KeyDown", Keys.Return);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("1-1", frmPopUpPersediaan.noindex);
            }
        }

        [Fact]
        public void UnitPickListFiltersNarrowsAndHandsBackTheUnit()
        {
            MakeData();
            using (var form = new frmPopUpPersediaan())
            {
                // BTL is a base unit like PCS, so the unfiltered list has three rows and the
                // ISSATUANDASAR filter leaves two.
                TestDb.Run("insert into UOM (NOINDEX, INDEXTABLE, KODE, NAMA, ISSATUANDASAR) values ('1-3', 3, 'BTL', 'Botol', 1)");
                Assert.Null(TestDb.CloseMessageBox(() => form.RunDataSatuan("")));
                Assert.Equal(3, form.dataGridView1.Rows.Count);
                form.RunDataSatuan("ISSATUANDASAR = 1");
                Assert.Equal(2, form.dataGridView1.Rows.Count);
                Get<TextBox>(form, "txtCari").Text = "bt";
                // Enter with 'bt' narrows the list to BTL. A second Enter with the same text picks
                // that single remaining row and gives key 1-3.
                Press(form, "txtCari_KeyDown", Keys.Return);
                Assert.Equal(1, form.dataGridView1.Rows.Count);
                Press(form, "txtCari_KeyDown", Keys.Return);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("1-3", frmPopUpPersediaan.noindex);
            }
        }

        [Fact]
        public void PurchasePickListFiltersAsTheUserTypesAndHandsBackTheJournal()
        {
            MakeData();
            using (var form = new frmDataPopUp())
            {
                // The first load passes 1 and 2020 as extra arguments, and typing into it runs
                // inside CloseMessageBox. The list is then reloaded with only the first argument,
                // which shows both purchases.
                form.RunDaftarPembelian("-1", 1, 2020);
                Assert.Null(TestDb.CloseMessageBox(() => Get<TextBox>(form, "txtCari").Text = "gula"));
                form.RunDaftarPembelian("-1");
                var grid = Get<DataGridView>(form, "dataGridView1");
                Assert.Equal(2, grid.Rows.Count);
                // Setting the text filters at once, with no Enter or button, and leaves only the
                // purchase on journal 1-5.
                Get<TextBox>(form, "txtCari").Text = "beras";
                Assert.Equal(1, grid.Rows.Count);
                Get<ButtonImg>(form, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("1-5", frmDataPopUp.resultKey);
            }
        }

        [Fact]
        public void MainWindowShowsTheKeyThatAPickListHandedBack()
        {
            MakeData();
            using (var main = new frmMain())
            {
                // PilihPembelian does not return until its pick list closes. A timer ticking on
                // the message loop therefore clicks OK on the instance held by
                // FormRegistry.DataPopUp after 300 ms.
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Get<ButtonImg>(FormRegistry.DataPopUp, "btnOk").PerformClick();
                };
                timer.Start();
                main.PilihPembelian(null, EventArgs.Empty);
                // With no search text the current row is the 1-6 purchase, and the main window
                // shows that key in its result label.
                Assert.Equal("Pembelian: 1-6", main.lbHasil.Text);
            }
        }

        [Fact]
        public void DataScreensOpen()
        {
            MakeData();
            // Only opening is checked: each form must be visible after Show and is closed before
            // the next.
            foreach (Form form in new Form[] { new frmDataPersediaanSimple(), new frmDataKelompokPersediaan() })
            {
                form.Show();
                Assert.True(form.Visible);
                form.Close();
            }
        }
    }
}
