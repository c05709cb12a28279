/*
 * Shows a modal picker that lists either inventory items for one warehouse or units of measure,
 * and hands the chosen row's key back through the static noindex property. A caller runs one of
 * the Run methods to build and fill the grid, then shows the form. OK stores the key and closes
 * with DialogResult.OK, while Batal or Escape closes with Cancel. The inventory modes fill unbound
 * columns row by row, so searching queries again. The unit mode binds the grid to bsDataPopup, so
 * searching only filters rows already loaded. The isSearch flag tells the form-level Enter handler
 * whether the search box has focus.
 */
namespace BriviVan.Data_Master
{
    using FirebirdSql.Data.FirebirdClient;
    using Bravivia;
    using BriviVan.Components;
    using RallaRen;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Derives from frmStandar, which supplies panel20001, panel10001 and lbInfoDataMaster,
    /// referenced here but not declared.
    /// </summary>
    public class frmPopUpPersediaan : frmStandar
    {
        private ToolTip toolTip1;
        /// <summary>
        /// Static, so every instance and the caller share it; it holds the key of the last row
        /// accepted with OK and keeps that value after a Cancel.
        /// </summary>
        private static string _noindex;
        /// <summary>
        /// Static warehouse key written by RunDataPersediaan and read later by btnCari_Click and
        /// GetDataTable, so a search queries the warehouse of the last Run call.
        /// </summary>
        private static string _gudang;
        /// <summary>
        /// Receives the unit table in RunDataSatuan; bsDataPopup binds to its "Table1" member.
        /// </summary>
        private DataSet dsDataPopUp = new DataSet();
        private BindingSource bsDataPopup;
        public DataGridView dataGridView1;
        private DataGridViewTextBoxColumn NOINDEX;
        private DataGridViewTextBoxColumn Kode;
        private DataGridViewTextBoxColumn Nama;
        private DataGridViewTextBoxColumn Kelompok;
        private Panel pnlFilter;
        private Button button2;
        private Button btnUpdate;
        private Panel panel18;
        private Panel pnlEditButtonKasBank;
        private ButtonImg btnTutup;
        private Panel panel58;
        private ButtonImg btnCari;
        private TextBox txtCari;
        private ButtonImg pnlSeparator_KasBank;
        private ButtonImg btnHapus;
        private ButtonImg btnEdit;
        private ButtonImg btnBaru;
        private ToolStrip toolStrip10;
        private ToolStripButton toolStripButton60;
        private ToolStripButton toolStripButton61;
        private ToolStripButton toolStripButton62;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton63;
        private ToolStripButton toolStripButton64;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButton65;
        private ToolStripButton toolStripButton66;
        private int JumlahKlik = 0;
        /// <summary>
        /// Set to 1 by the Run overload without a search text and to 2 by the overload with one;
        /// RunDataSatuan leaves it unchanged.
        /// </summary>
        private int RunType = 0;
        private string NamaGrid = "";
        private ButtonImg btnOk;
        /// <summary>
        /// True while txtCari has focus, so the form-level Enter handler leaves Enter to
        /// txtCari_KeyDown instead of accepting the row at once.
        /// </summary>
        private bool isSearch = false;
        /// <summary>
        /// When not empty, this is combined with AND into the BindingSource filter and passed to
        /// CariData.Persediaan as an extra condition.
        /// </summary>
        private string ColumnFilter = "";
        private IContainer components = null;

        /// <summary>
        /// Read by the caller after the dialog returns OK to get the chosen row's key.
        /// </summary>
        public static string noindex
        {
            get { return _noindex; }
            set { _noindex = value; }
        }

        /// <summary>
        /// Shared warehouse key; see _gudang.
        /// </summary>
        public static string gudang
        {
            get { return _gudang; }
            set { _gudang = value; }
        }

        /// <summary>
        /// The tooltip is created before SetLayout2 because SetLayout2 hooks the hover handlers
        /// that use it. SetLayout2 themes the controls that InitializeComponent has just made.
        /// </summary>
        public frmPopUpPersediaan()
        {
            this.InitializeComponent();
            this.toolTip1 = new ToolTip();
            this.SetLayout2(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnBaru_Click(object sender, EventArgs e)
        {
            // Opens the group dialog modally and disposes it afterwards; the grid is not reloaded
            // when it closes.
            using (frmDataKelompokPersediaan persediaan = new frmDataKelompokPersediaan())
                persediaan.ShowDialog();
        }

        /// <summary>
        /// Two search paths: a bound grid (unit mode) is filtered in memory, and an unbound grid
        /// (inventory mode, where SetDataGridPersediaan cleared DataSource) is refilled from a new
        /// query.
        /// </summary>
        private void btnCari_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.DataSource != null)
            {
                this.CariDataGrid();
                return;
            }
            // InsertDataGrid only appends, so the old rows must be cleared first, or results from
            // earlier searches would pile up.
            this.dataGridView1.Rows.Clear();
            // Uses the static warehouse key, mode 0, the current search text and ColumnFilter, the
            // same arguments RunDataPersediaan uses except for the text.
            DataTable persediaan = Bravivia.CariData.Persediaan(gudang, 0, this.txtCari.Text, this.ColumnFilter);
            this.InsertDataGrid(this.dataGridView1, persediaan);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        private void btnHapus_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.RowCount <= 0)
            {
            }
        }

        /// <summary>
        /// Accepts the current row. With no current row, CurrentRow is null and the exception is
        /// caught, so row 0 is used. With an empty grid nothing happens and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int currentCellAddress = 0;
            try
            {
                currentCellAddress = this.dataGridView1.CurrentRow.Index;
            }
            catch
            {
                currentCellAddress = 0;
            }
            if (this.dataGridView1.Rows.Count != 0)
            {
                try
                {
                    // Reads the cell under the column named noindex; that column is hidden in both
                    // modes but still present, so it can be read. A missing column or null value
                    // lands in the catch below.
                    noindex = this.dataGridView1.Rows[currentCellAddress].Cells["noindex"].Value.ToString();
                    // Setting DialogResult on a modal form closes it, and the caller then reads
                    // noindex.
                    base.DialogResult = DialogResult.OK;
                }
                catch (Exception exception)
                {
                    // On failure the message is shown, DialogResult stays unchanged, and the
                    // dialog remains open.
                    MessageBox.Show(exception.Message);
                }
            }
        }

        private void btnTutup_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog; noindex is not cleared, so it still holds any earlier pick.
            base.DialogResult = DialogResult.Cancel;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a DataView RowFilter expression that matches the search text anywhere in every
        /// visible string column, joined with OR.
        /// </summary>
        private void CariDataGrid()
        {
            string str = "";
            try
            {
                if (this.dataGridView1.Columns.Count > 0)
                {
                    for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
                    {
                        if (this.dataGridView1.Columns[i].Visible && (this.dataGridView1.Columns[i].ValueType == typeof(string)))
                        {
                            // Quotes are doubled, and the characters [ ] * % are each wrapped in
                            // brackets so LIKE treats them literally. For text a*b and visible
                            // string columns KODE and NAMA, this gives " OR KODE like '*a[*]b*' OR
                            // NAMA like '*a[*]b*'".
                            str = str + " OR " + this.dataGridView1.Columns[i].Name + " like '*" + System.Text.RegularExpressions.Regex.Replace(this.txtCari.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "*'";
                        }
                    }
                    // Strips the leading " OR " (four characters). If no visible string column was
                    // found, str is still empty, Remove throws, and the catch shows the message.
                    str = str.Remove(0, 4);
                }
                else
                {
                    str = this.dataGridView1.Columns[0].Name + "='" + this.txtCari.Text.Replace("'", "''") + "'";
                }
                // Example: ColumnFilter X=1 with the expression above gives "(X=1) AND (KODE like
                // ... OR NAMA like ...)".
                if (this.ColumnFilter != "")
                {
                    this.bsDataPopup.Filter = "(" + this.ColumnFilter + ") AND (" + str + ")";
                }
                else
                {
                    this.bsDataPopup.Filter = str;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Double-clicking any cell accepts the current row, the same as pressing OK.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.btnOk.PerformClick();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter inside the grid accepts the highlighted row.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOk.PerformClick();
            }
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing a letter or digit while the grid has focus moves focus back to the search box
            // so the user can keep searching.
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                this.txtCari.Focus();
            }
        }

        private void frmPopUpPersediaan_Shown(object sender, EventArgs e)
        {
            // Focuses the search box as soon as the form appears, so the user can type a search
            // without clicking first.
            this.txtCari.Focus();
        }

        /// <summary>
        /// Form-level keys. Escape cancels. Enter accepts only when the search box is not focused.
        /// F5 clears the search and runs it again, which reloads every row for the warehouse in
        /// inventory mode or resets the filter to match all non-null values in unit mode.
        /// </summary>
        private void frmPopUpPersediaan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnTutup.PerformClick();
            }
            if ((e.KeyCode == Keys.Return) && !this.isSearch)
            {
                this.btnOk.PerformClick();
            }
            if (e.KeyCode == Keys.F5)
            {
                // btnUpdate is wired to button1_Click.
                this.btnUpdate.PerformClick();
                this.txtCari.Text = "";
                this.btnCari.PerformClick();
            }
        }

        /// <summary>
        /// Builds an inventory query for the static warehouse key: active items joined to their
        /// stock row and unit code. The WHERE on STOCKPERGUDANG.GUDANG keeps only items that have a
        /// stock row for that warehouse.
        /// </summary>
        private DataTable GetDataTable()
        {
            List<string> list = new List<string>();
            list.Add("SELECT INVENTORY.NOINDEX, INVENTORY.INDEXTABLE, INVENTORY.KODE, INVENTORY.NAMA, INVENTORY.SATUAN AS IDSATUAN,  ");
            list.Add("UOM.KODE AS KODESATUAN, STOCKPERGUDANG.STOCK, STOCKPERGUDANG.GUDANG, INVENTORY.BARCODE ");
            list.Add("FROM STOCKPERGUDANG RIGHT OUTER JOIN INVENTORY ON STOCKPERGUDANG.KODEBARANG = INVENTORY.NOINDEX  ");
            list.Add("INNER JOIN UOM ON INVENTORY.IDSATUANPENGALI = UOM.NOINDEX  ");
            // A null warehouse becomes an empty string, and single quotes are doubled so the value
            // stays inside its SQL literal.
            list.Add("WHERE (STOCKPERGUDANG.GUDANG = '" + (gudang ?? "").Replace("'", "''") + "') AND (INVENTORY.ISACTIVE = 1) ");
            string commandText = "";
            foreach (string str2 in list)
            {
                commandText = commandText + str2;
            }
            // The pieces end with spaces, so joining them leaves the keywords separated.
            return FirebirdAccess.GetDataTable(commandText);
        }

        /// <summary>
        /// Appends one unbound grid row per DataRow and copies 19 fields by name. The grid must
        /// already have the columns from SetDataGridPersediaan, and dt must contain every named
        /// column, or the indexers throw.
        /// </summary>
        private void InsertDataGrid(DataGridView dgv, DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                // Rows.Add() returns the new row's index, which is used to get the row back so its
                // cells can be filled by column name.
                DataGridViewRow gridRow = dgv.Rows[dgv.Rows.Add()];
                gridRow.Cells["NOINDEX"].Value = row["NOINDEX"];
                gridRow.Cells["KODE"].Value = row["KODE"];
                gridRow.Cells["NAMA"].Value = row["NAMA"];
                gridRow.Cells["BARCODE"].Value = row["BARCODE"];
                gridRow.Cells["SATUAN"].Value = row["SATUAN"];
                gridRow.Cells["KELOMPOK"].Value = row["KELOMPOK"];
                gridRow.Cells["NAMALOKASI"].Value = row["NAMALOKASI"];
                gridRow.Cells["HARGABELI"].Value = row["HARGABELI"];
                gridRow.Cells["HARGAPOKOK"].Value = row["HARGAPOKOK"];
                gridRow.Cells["HARGAJUAL"].Value = row["HARGAJUAL"];
                gridRow.Cells["QTYONHAND"].Value = row["QTYONHAND"];
                gridRow.Cells["IDKELOMPOK"].Value = row["IDKELOMPOK"];
                gridRow.Cells["IDLOKASI"].Value = row["IDLOKASI"];
                gridRow.Cells["ISPERSEDIAAN"].Value = row["ISPERSEDIAAN"];
                gridRow.Cells["ISJASA"].Value = row["ISJASA"];
                gridRow.Cells["ISACTIVE"].Value = row["ISACTIVE"];
                gridRow.Cells["MEREK"].Value = row["MEREK"];
                gridRow.Cells["KODESUPPLIER"].Value = row["KODESUPPLIER"];
                gridRow.Cells["NAMASUPPLIER"].Value = row["NAMASUPPLIER"];
            }
        }

        /// <summary>
        /// Shows a tooltip for a themed button, chosen from its numeric Tag. Tags with no case
        /// (such as 310 for the separator, or 600) show an empty tooltip.
        /// </summary>
        private void imgbtn_MouseEnter(object sender, EventArgs e)
        {
            string str = "";
            ButtonImg img = sender as ButtonImg;
            if (img != null)
            {
                this.toolTip1.InitialDelay = 500;
                // Each ButtonImg given this handler in SetLayout2 has a numeric Tag set in
                // InitializeComponent, so the parse has a value to work on.
                switch (MyConvert.ToInt32(img.Tag.ToString()))
                {
                    case 300:
                        str = "Tambah Baru";
                        break;

                    case 301:
                        str = "Edit";
                        break;

                    case 302:
                        str = "Hapus";
                        break;

                    case 303:
                        str = "Filter";
                        break;

                    case 304:
                        str = "Update";
                        break;

                    case 305:
                        str = "Tutup";
                        break;

                    case 315:
                        str = "Cari";
                        break;

                    case 320:
                        str = "Batal";
                        break;

                    case 321:
                        str = "Ok";
                        break;
                }
                this.toolTip1.Show(str, img);
            }
        }

        /// <summary>
        /// Hides the tooltip shown for the button the pointer has left.
        /// </summary>
        private void imgbtn_MouseLeave(object sender, EventArgs e)
        {
            ButtonImg img = sender as ButtonImg;
            if (img != null)
            {
                this.toolTip1.Hide(img);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsDataPopup = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.NOINDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nama = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kelompok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.pnlEditButtonKasBank = new System.Windows.Forms.Panel();
            this.btnTutup = new BriviVan.Components.ButtonImg();
            this.panel58 = new System.Windows.Forms.Panel();
            this.btnCari = new BriviVan.Components.ButtonImg();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlSeparator_KasBank = new BriviVan.Components.ButtonImg();
            this.btnHapus = new BriviVan.Components.ButtonImg();
            this.btnEdit = new BriviVan.Components.ButtonImg();
            this.btnBaru = new BriviVan.Components.ButtonImg();
            this.toolStrip10 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton60 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton61 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton62 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton63 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton64 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton65 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton66 = new System.Windows.Forms.ToolStripButton();
            this.btnOk = new BriviVan.Components.ButtonImg();
            this.panel20001.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.panel18.SuspendLayout();
            this.pnlEditButtonKasBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTutup)).BeginInit();
            this.panel58.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCari)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSeparator_KasBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHapus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBaru)).BeginInit();
            this.toolStrip10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            this.SuspendLayout();
            // 
            // panel20001
            // 
            this.panel20001.Size = new System.Drawing.Size(537, 57);
            // 
            // panel10001
            // 
            this.panel10001.Size = new System.Drawing.Size(497, 2);
            // 
            // lbInfoDataMaster
            // 
            this.lbInfoDataMaster.Location = new System.Drawing.Point(204, 18);
            this.lbInfoDataMaster.Size = new System.Drawing.Size(128, 15);
            this.lbInfoDataMaster.Text = "Daftar Data Persediaan";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 22;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NOINDEX,
            this.Kode,
            this.Nama,
            this.Kelompok});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.Location = new System.Drawing.Point(0, 87);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(537, 330);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // NOINDEX
            // 
            this.NOINDEX.HeaderText = "NOINDEX";
            this.NOINDEX.Name = "NOINDEX";
            this.NOINDEX.ReadOnly = true;
            this.NOINDEX.Visible = false;
            // 
            // Kode
            // 
            this.Kode.HeaderText = "Kode";
            this.Kode.Name = "Kode";
            this.Kode.ReadOnly = true;
            // 
            // Nama
            // 
            this.Nama.FillWeight = 200F;
            this.Nama.HeaderText = "Nama";
            this.Nama.Name = "Nama";
            this.Nama.ReadOnly = true;
            // 
            // Kelompok
            // 
            this.Kelompok.HeaderText = "Kelompok";
            this.Kelompok.Name = "Kelompok";
            this.Kelompok.ReadOnly = true;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.button2);
            this.pnlFilter.Controls.Add(this.btnUpdate);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 57);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(537, 30);
            this.pnlFilter.TabIndex = 5;
            this.pnlFilter.Visible = false;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(376, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Filter";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(457, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.Control;
            this.panel18.Controls.Add(this.pnlEditButtonKasBank);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 417);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(537, 42);
            this.panel18.TabIndex = 14;
            this.panel18.Tag = "350";
            // 
            // pnlEditButtonKasBank
            // 
            this.pnlEditButtonKasBank.BackColor = System.Drawing.SystemColors.Control;
            this.pnlEditButtonKasBank.Controls.Add(this.btnTutup);
            this.pnlEditButtonKasBank.Controls.Add(this.panel58);
            this.pnlEditButtonKasBank.Controls.Add(this.pnlSeparator_KasBank);
            this.pnlEditButtonKasBank.Controls.Add(this.btnHapus);
            this.pnlEditButtonKasBank.Controls.Add(this.btnEdit);
            this.pnlEditButtonKasBank.Controls.Add(this.btnBaru);
            this.pnlEditButtonKasBank.Controls.Add(this.toolStrip10);
            this.pnlEditButtonKasBank.Controls.Add(this.btnOk);
            this.pnlEditButtonKasBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditButtonKasBank.Location = new System.Drawing.Point(0, 0);
            this.pnlEditButtonKasBank.Name = "pnlEditButtonKasBank";
            this.pnlEditButtonKasBank.Size = new System.Drawing.Size(537, 42);
            this.pnlEditButtonKasBank.TabIndex = 17;
            this.pnlEditButtonKasBank.Tag = "350";
            // 
            // btnTutup
            // 
            this.btnTutup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTutup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTutup.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTutup.DownImage = null;
            this.btnTutup.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnTutup.HoverImage = null;
            this.btnTutup.Location = new System.Drawing.Point(465, 0);
            this.btnTutup.Name = "btnTutup";
            this.btnTutup.NormalImage = null;
            this.btnTutup.Size = new System.Drawing.Size(36, 42);
            this.btnTutup.TabIndex = 45;
            this.btnTutup.TabStop = false;
            this.btnTutup.Tag = "320";
            this.btnTutup.Text = "Batal";
            this.btnTutup.Click += new System.EventHandler(this.btnTutup_Click);
            // 
            // panel58
            // 
            this.panel58.Controls.Add(this.btnCari);
            this.panel58.Controls.Add(this.txtCari);
            this.panel58.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel58.Location = new System.Drawing.Point(205, 0);
            this.panel58.Name = "panel58";
            this.panel58.Size = new System.Drawing.Size(110, 42);
            this.panel58.TabIndex = 43;
            this.panel58.Tag = "325";
            // 
            // btnCari
            // 
            this.btnCari.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCari.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCari.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCari.DownImage = null;
            this.btnCari.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnCari.HoverImage = null;
            this.btnCari.Location = new System.Drawing.Point(85, 0);
            this.btnCari.Name = "btnCari";
            this.btnCari.NormalImage = null;
            this.btnCari.Size = new System.Drawing.Size(25, 42);
            this.btnCari.TabIndex = 43;
            this.btnCari.TabStop = false;
            this.btnCari.Tag = "315";
            this.btnCari.Text = "Cari";
            this.btnCari.Click += new System.EventHandler(this.btnCari_Click);
            // 
            // txtCari
            // 
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCari.Location = new System.Drawing.Point(7, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(175, 15);
            this.txtCari.TabIndex = 44;
            this.txtCari.TextChanged += new System.EventHandler(this.txtCari_TextChanged);
            this.txtCari.Enter += new System.EventHandler(this.txtCari_Enter);
            this.txtCari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCari_KeyDown);
            this.txtCari.Leave += new System.EventHandler(this.txtCari_Leave);
            // 
            // pnlSeparator_KasBank
            // 
            this.pnlSeparator_KasBank.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pnlSeparator_KasBank.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSeparator_KasBank.DownImage = null;
            this.pnlSeparator_KasBank.HoverImage = null;
            this.pnlSeparator_KasBank.Location = new System.Drawing.Point(193, 0);
            this.pnlSeparator_KasBank.Name = "pnlSeparator_KasBank";
            this.pnlSeparator_KasBank.NormalImage = null;
            this.pnlSeparator_KasBank.Size = new System.Drawing.Size(12, 42);
            this.pnlSeparator_KasBank.TabIndex = 39;
            this.pnlSeparator_KasBank.TabStop = false;
            this.pnlSeparator_KasBank.Tag = "310";
            // 
            // btnHapus
            // 
            this.btnHapus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHapus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHapus.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHapus.DownImage = null;
            this.btnHapus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnHapus.HoverImage = null;
            this.btnHapus.Location = new System.Drawing.Point(124, 0);
            this.btnHapus.Name = "btnHapus";
            this.btnHapus.NormalImage = null;
            this.btnHapus.Size = new System.Drawing.Size(69, 42);
            this.btnHapus.TabIndex = 38;
            this.btnHapus.TabStop = false;
            this.btnHapus.Tag = "302";
            this.btnHapus.Text = "Delete";
            this.btnHapus.Click += new System.EventHandler(this.btnHapus_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEdit.DownImage = null;
            this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnEdit.HoverImage = null;
            this.btnEdit.Location = new System.Drawing.Point(57, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormalImage = null;
            this.btnEdit.Size = new System.Drawing.Size(67, 42);
            this.btnEdit.TabIndex = 37;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "301";
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnBaru
            // 
            this.btnBaru.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBaru.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBaru.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBaru.DownImage = null;
            this.btnBaru.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnBaru.HoverImage = null;
            this.btnBaru.Location = new System.Drawing.Point(0, 0);
            this.btnBaru.Name = "btnBaru";
            this.btnBaru.NormalImage = null;
            this.btnBaru.Size = new System.Drawing.Size(57, 42);
            this.btnBaru.TabIndex = 36;
            this.btnBaru.TabStop = false;
            this.btnBaru.Tag = "300";
            this.btnBaru.Text = "Add";
            this.btnBaru.Click += new System.EventHandler(this.btnBaru_Click);
            // 
            // toolStrip10
            // 
            this.toolStrip10.AutoSize = false;
            this.toolStrip10.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip10.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton60,
            this.toolStripButton61,
            this.toolStripButton62,
            this.toolStripSeparator1,
            this.toolStripButton63,
            this.toolStripButton64,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.toolStripButton65,
            this.toolStripButton66});
            this.toolStrip10.Location = new System.Drawing.Point(0, 0);
            this.toolStrip10.Name = "toolStrip10";
            this.toolStrip10.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip10.Size = new System.Drawing.Size(591, 41);
            this.toolStrip10.TabIndex = 0;
            this.toolStrip10.Text = "toolStrip8";
            this.toolStrip10.Visible = false;
            // 
            // toolStripButton60
            // 
            this.toolStripButton60.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton60.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton60.Name = "toolStripButton60";
            this.toolStripButton60.Size = new System.Drawing.Size(33, 38);
            this.toolStripButton60.Text = "&Baru";
            // 
            // toolStripButton61
            // 
            this.toolStripButton61.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton61.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton61.Name = "toolStripButton61";
            this.toolStripButton61.Size = new System.Drawing.Size(29, 38);
            this.toolStripButton61.Text = "&Edit";
            // 
            // toolStripButton62
            // 
            this.toolStripButton62.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton62.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton62.Name = "toolStripButton62";
            this.toolStripButton62.Size = new System.Drawing.Size(41, 38);
            this.toolStripButton62.Text = "&Hapus";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(4, 40);
            // 
            // toolStripButton63
            // 
            this.toolStripButton63.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton63.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton63.Name = "toolStripButton63";
            this.toolStripButton63.Size = new System.Drawing.Size(35, 38);
            this.toolStripButton63.Text = "&Filter";
            // 
            // toolStripButton64
            // 
            this.toolStripButton64.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton64.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton64.Name = "toolStripButton64";
            this.toolStripButton64.Size = new System.Drawing.Size(46, 38);
            this.toolStripButton64.Text = "&Update";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 38);
            this.toolStripLabel1.Text = "Cari :";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(200, 41);
            // 
            // toolStripButton65
            // 
            this.toolStripButton65.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton65.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton65.Name = "toolStripButton65";
            this.toolStripButton65.Size = new System.Drawing.Size(23, 38);
            this.toolStripButton65.Text = "toolStripButton7";
            // 
            // toolStripButton66
            // 
            this.toolStripButton66.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton66.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton66.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton66.Name = "toolStripButton66";
            this.toolStripButton66.Size = new System.Drawing.Size(39, 38);
            this.toolStripButton66.Text = "Tutup";
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnOk.HoverImage = null;
            this.btnOk.Location = new System.Drawing.Point(501, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(36, 42);
            this.btnOk.TabIndex = 44;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = "321";
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmPopUpPersediaan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 459);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.panel18);
            this.Name = "frmPopUpPersediaan";
            this.Text = "Daftar Data Persediaan";
            this.Shown += new System.EventHandler(this.frmPopUpPersediaan_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPopUpPersediaan_KeyDown);
            this.Controls.SetChildIndex(this.panel20001, 0);
            this.Controls.SetChildIndex(this.panel18, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.panel20001.ResumeLayout(false);
            this.panel20001.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.pnlEditButtonKasBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTutup)).EndInit();
            this.panel58.ResumeLayout(false);
            this.panel58.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCari)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSeparator_KasBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHapus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBaru)).EndInit();
            this.toolStrip10.ResumeLayout(false);
            this.toolStrip10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Inventory mode 1 sets the shared warehouse, titles the form with the warehouse code from
        /// the gudang table, and hides the add, edit and delete buttons. It then rebuilds the
        /// unbound columns and loads every matching row with an empty search text.
        /// </summary>
        internal void RunDataPersediaan(string Gudang)
        {
            this.RunType = 1;
            gudang = Gudang;
            this.dataGridView1.Columns.Clear();
            this.Text = "Daftar Data Persediaan";
            this.lbInfoDataMaster.Text = "Daftar Persediaan Per Gudang '" + FirebirdAccess.MyLookup("kodegudang", "gudang", "noindex", gudang) + "'";
            this.NamaGrid = "DaftarDataPersediaanPerGudang";
            this.btnBaru.Visible = false;
            this.btnEdit.Visible = false;
            this.btnHapus.Visible = false;
            this.SetDataGridPersediaan();
            // Cleared before loading because InsertDataGrid appends.
            this.dataGridView1.Rows.Clear();
            DataTable persediaan = Bravivia.CariData.Persediaan(gudang, 0, "", this.ColumnFilter);
            this.InsertDataGrid(this.dataGridView1, persediaan);
        }

        /// <summary>
        /// Inventory mode 2 works like the first overload, but the first load uses filter as the
        /// search text. isCari is not read here.
        /// </summary>
        internal void RunDataPersediaan(string Gudang, string filter, bool isCari)
        {
            this.RunType = 2;
            gudang = Gudang;
            this.dataGridView1.Columns.Clear();
            this.Text = "Daftar Data Persediaan";
            this.lbInfoDataMaster.Text = "Daftar Persediaan Per Gudang '" + FirebirdAccess.MyLookup("kodegudang", "gudang", "noindex", gudang) + "'";
            this.NamaGrid = "DaftarDataPersediaanPerGudang";
            this.btnBaru.Visible = false;
            this.btnEdit.Visible = false;
            this.btnHapus.Visible = false;
            this.SetDataGridPersediaan();
            this.dataGridView1.Rows.Clear();
            DataTable persediaan = Bravivia.CariData.Persediaan(gudang, 0, filter, this.ColumnFilter);
            this.InsertDataGrid(this.dataGridView1, persediaan);
        }

        /// <summary>
        /// Unit mode: the grid is bound through bsDataPopup to the UOM table. filter is used twice:
        /// as the SQL WHERE clause and again as the BindingSource filter. It must therefore be
        /// valid both as Firebird SQL and as a DataColumn expression.
        /// </summary>
        internal void RunDataSatuan(string filter)
        {
            this.dataGridView1.Columns.Clear();
            this.Text = "Daftar Data Satuan";
            this.lbInfoDataMaster.Text = "Daftar - Data Satuan";
            this.NamaGrid = "DaftarDataSatuan";
            this.btnBaru.Visible = false;
            this.btnEdit.Visible = false;
            this.btnHapus.Visible = false;
            // Detaches the grid before the BindingSource gets new data, so the grid rebuilds its
            // columns from the new table when rebound.
            this.dataGridView1.DataSource = null;
            this.bsDataPopup.Filter = "";
            this.bsDataPopup.DataSource = FirebirdAccess.DataTableToDataSet(FirebirdAccess.GetDataTable("SELECT NOINDEX, INDEXTABLE, KODE, NAMA, ISSATUANDASAR FROM UOM" + (filter != "" ? " WHERE " + filter : "") + "; "), this.dsDataPopUp);
            // "Table1" must match the table name that DataTableToDataSet gives the loaded table
            // inside dsDataPopUp.
            this.bsDataPopup.DataMember = "Table1";
            this.dataGridView1.DataSource = this.bsDataPopup;
            if (filter != "")
            {
                this.bsDataPopup.Filter = filter;
            }
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].Visible = false;
            }
            this.dataGridView1.Columns["KODE"].Visible = true;
            this.dataGridView1.Columns["NAMA"].Visible = true;
            this.dataGridView1.Columns["KODE"].HeaderText = "Kode";
            this.dataGridView1.Columns["NAMA"].HeaderText = "Nama";
            this.dataGridView1.Columns["KODE"].FillWeight = 100F;
            this.dataGridView1.Columns["NAMA"].FillWeight = 200F;
        }

        /// <summary>
        /// Builds the 19 unbound inventory columns that InsertDataGrid fills. DataSource is cleared
        /// first because columns cannot be added by hand while the grid is bound.
        /// </summary>
        private void SetDataGridPersediaan()
        {
            this.dataGridView1.DataSource = null;
            this.dataGridView1.Columns.Clear();
            this.dataGridView1.Columns.Add("NOINDEX", "NOINDEX");
            this.dataGridView1.Columns.Add("KODE", "KODE");
            this.dataGridView1.Columns.Add("NAMA", "NAMA");
            this.dataGridView1.Columns.Add("BARCODE", "BARCODE");
            this.dataGridView1.Columns.Add("SATUAN", "SATUAN");
            this.dataGridView1.Columns.Add("MEREK", "MEREK");
            this.dataGridView1.Columns.Add("KELOMPOK", "KELOMPOK");
            this.dataGridView1.Columns.Add("NAMALOKASI", "NAMALOKASI");
            this.dataGridView1.Columns.Add("HARGABELI", "HARGABELI");
            this.dataGridView1.Columns.Add("HARGAPOKOK", "HARGAPOKOK");
            this.dataGridView1.Columns.Add("HARGAJUAL", "HARGAJUAL");
            this.dataGridView1.Columns.Add("QTYONHAND", "QTYONHAND");
            this.dataGridView1.Columns.Add("IDKELOMPOK", "IDKELOMPOK");
            this.dataGridView1.Columns.Add("IDLOKASI", "IDLOKASI");
            this.dataGridView1.Columns.Add("ISPERSEDIAAN", "ISPERSEDIAAN");
            this.dataGridView1.Columns.Add("ISJASA", "ISJASA");
            this.dataGridView1.Columns.Add("ISACTIVE", "ISACTIVE");
            this.dataGridView1.Columns.Add("KODESUPPLIER", "KODESUPPLIER");
            this.dataGridView1.Columns.Add("NAMASUPPLIER", "NAMASUPPLIER");
            // Everything starts hidden. Program-setup flags then reveal the optional columns, and
            // NAMA, QTYONHAND and HARGAJUAL are always shown afterwards.
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].Visible = false;
            }
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupSatuan"))
            {
                this.dataGridView1.Columns["SATUAN"].Visible = true;
            }
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupMerek"))
            {
                this.dataGridView1.Columns["MEREK"].Visible = true;
            }
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupKelompok"))
            {
                this.dataGridView1.Columns["KELOMPOK"].Visible = true;
            }
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupLokasi"))
            {
                this.dataGridView1.Columns["NAMALOKASI"].Visible = true;
            }
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupKode"))
            {
                this.dataGridView1.Columns["KODE"].Visible = true;
            }
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupBarcode"))
            {
                this.dataGridView1.Columns["BARCODE"].Visible = true;
            }
            // A supplier column appears only when the general supplier flag and its own code or
            // name flag are both set.
            if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupSupplier"))
            {
                if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupSupplierKode"))
                {
                    this.dataGridView1.Columns["KODESUPPLIER"].Visible = true;
                }
                if (SetupProgram.GetBoolValueSetupProgram("Persediaan_PopupSupplierNama"))
                {
                    this.dataGridView1.Columns["NAMASUPPLIER"].Visible = true;
                }
            }
            this.dataGridView1.Columns["NAMA"].Visible = true;
            this.dataGridView1.Columns["QTYONHAND"].Visible = true;
            this.dataGridView1.Columns["HARGAJUAL"].Visible = true;
            this.dataGridView1.Columns["KODE"].HeaderText = "Kode";
            this.dataGridView1.Columns["BARCODE"].HeaderText = "Barcode";
            this.dataGridView1.Columns["NAMA"].HeaderText = "Nama";
            this.dataGridView1.Columns["SATUAN"].HeaderText = "Satuan";
            this.dataGridView1.Columns["QTYONHAND"].HeaderText = "Stock";
            this.dataGridView1.Columns["HARGAJUAL"].HeaderText = "Harga Jual";
            this.dataGridView1.Columns["KELOMPOK"].HeaderText = "Kelompok";
            this.dataGridView1.Columns["MEREK"].HeaderText = "Merek";
            this.dataGridView1.Columns["NAMALOKASI"].HeaderText = "Lokasi";
            this.dataGridView1.Columns["KODESUPPLIER"].HeaderText = "Supplier";
            this.dataGridView1.Columns["NAMASUPPLIER"].HeaderText = "Supplier";
            this.dataGridView1.Columns["KODE"].FillWeight = 100F;
            this.dataGridView1.Columns["BARCODE"].FillWeight = 100F;
            this.dataGridView1.Columns["NAMA"].FillWeight = 200F;
            this.dataGridView1.Columns["SATUAN"].FillWeight = 100F;
            this.dataGridView1.Columns["QTYONHAND"].FillWeight = 100F;
            this.dataGridView1.Columns["HARGAJUAL"].FillWeight = 100F;
            this.dataGridView1.Columns["KELOMPOK"].FillWeight = 100F;
            this.dataGridView1.Columns["MEREK"].FillWeight = 100F;
            this.dataGridView1.Columns["NAMALOKASI"].FillWeight = 100F;
            this.dataGridView1.Columns["KODESUPPLIER"].FillWeight = 75F;
            this.dataGridView1.Columns["NAMASUPPLIER"].FillWeight = 100F;
            // Stock and selling price are right-aligned and use the same display format from
            // MyFunction.FormatCurr.
            this.dataGridView1.Columns["QTYONHAND"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["QTYONHAND"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["QTYONHAND"].DefaultCellStyle.Format = MyFunction.FormatCurr();
            this.dataGridView1.Columns["HARGAJUAL"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["HARGAJUAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["HARGAJUAL"].DefaultCellStyle.Format = MyFunction.FormatCurr();
        }

        /// <summary>
        /// Walks the control tree recursively and themes controls from files under
        /// Variables.AppThemes. The type checks use exact types, so subclasses of Panel or
        /// DataGridView are passed over. It is called once from the constructor, and each call
        /// would hook another pair of hover handlers.
        /// </summary>
        private void SetLayout2(Control ctrl)
        {
            IniFile file = new IniFile(Variables.AppThemes + @"\Color.ini");
            IniFile file2 = new IniFile(Variables.AppThemes + @"\Configure.ini");
            this.panel10001.BackgroundImage = new Bitmap(Variables.AppThemes + "/DataPopup/garis-popUp.png");
            foreach (Control control in ctrl.Controls)
            {
                if (control.GetType() == typeof(Label))
                {
                    control.BackColor = Color.Transparent;
                    control.SendToBack();
                }
                if (control.GetType() == typeof(Panel))
                {
                    // Panels tagged 350 (the bottom button bars) are set to 35 pixels high and
                    // take their colour from the PanelEditFrontData key in Color.ini.
                    if (control.Tag == "350")
                    {
                        control.Height = 35;
                        control.BackColor = MyFunction.HexStringToColor("#" + file.IniReadValue("Color", "PanelEditFrontData"));
                    }
                    // The panel tagged 325 holds the search box; its width follows the background
                    // image so the box fits the artwork.
                    if (control.Tag == "325")
                    {
                        control.BackgroundImage = new Bitmap(Variables.AppThemes + "/FrontData/Button/bgCari.png");
                        control.Width = control.BackgroundImage.Width;
                        control.BackColor = MyFunction.HexStringToColor("#" + file.IniReadValue("Color", "PanelEditFrontData"));
                    }
                }
                if (control.GetType() == typeof(DataGridView))
                {
                    DataGridView dgv = (DataGridView)control;
                    ComponentConfig.DataGridView_List(dgv);
                }
                if (control.GetType() == typeof(ButtonImg))
                {
                    ButtonImg img = (ButtonImg)control;
                    control.MouseEnter += new EventHandler(this.imgbtn_MouseEnter);
                    control.MouseLeave += new EventHandler(this.imgbtn_MouseLeave);
                    // Each tagged ButtonImg loses its text and gets normal, hover and pressed
                    // images; its width then follows the normal image.
                    if (img.Tag == "300")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/Baru_Normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/Baru_Hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/Baru_Down.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "301")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/Edit_Normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/Edit_Hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/Edit_Down.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "302")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/Hapus_Normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/Hapus_Hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/Hapus_Down.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "320")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/Batal_Normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/Batal_Hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/Batal_Down.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "321")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/Ok_Normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/Ok_Hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/Ok_Down.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "310")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/FrontData/Button/Separator.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "315")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/cari_Normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/cari_Hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/cari_Down.png");
                        img.Width = img.NormalImage.Width;
                    }
                    if (img.Tag == "600")
                    {
                        img.Text = "";
                        img.NormalImage = new Bitmap(Variables.AppThemes + "/DataPopup/search_normal.png");
                        img.HoverImage = new Bitmap(Variables.AppThemes + "/DataPopup/search_hover.png");
                        img.DownImage = new Bitmap(Variables.AppThemes + "/DataPopup/search_down.png");
                        img.Width = img.NormalImage.Width;
                    }
                }
                // Recurses into every control, including the ones just handled, so nested panels
                // and their buttons are themed as well.
                this.SetLayout2(control);
            }
        }

        private void txtCari_Enter(object sender, EventArgs e)
        {
            // Marks the search box as focused so the form-level Enter handler stands aside.
            this.isSearch = true;
        }

        /// <summary>
        /// Enter on an empty box accepts the current row. Enter when the grid holds exactly one row
        /// accepts it even with text typed. Any other Enter with text runs a search. Up and Down
        /// move focus into the grid.
        /// </summary>
        private void txtCari_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (this.txtCari.Text == ""))
            {
                this.btnOk.PerformClick();
            }
            else if ((e.KeyCode == Keys.Return) && (this.dataGridView1.Rows.Count == 1))
            {
                this.btnOk.PerformClick();
            }
            else if ((e.KeyCode == Keys.Return) && (this.txtCari.Text != ""))
            {
                this.btnCari.PerformClick();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.dataGridView1.Focus();
            }
            if (e.KeyCode == Keys.Up)
            {
                this.dataGridView1.Focus();
            }
        }

        private void txtCari_Leave(object sender, EventArgs e)
        {
            // Cleared on leaving, so Enter in the grid or elsewhere accepts through the form
            // handler again.
            this.isSearch = false;
        }

        private void txtCari_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
