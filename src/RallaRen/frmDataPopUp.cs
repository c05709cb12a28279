/*
 * Shows a pop-up list of purchase journal entries and returns the key of the row the user picks. A
 * caller runs one of the RunDaftarPembelian overloads, which queries Firebird, loads the rows into
 * dsDataPopUp and binds them through bsDataPopup to the grid, leaving only date, reference,
 * description and total visible. Typing in txtCari rebuilds bsDataPopup.Filter over the visible
 * string columns. Ok, Enter or a double-click copies the first cell of the current row into the
 * static resultKey and sets DialogResult to OK. The constructor themes the controls by walking the
 * control tree and picking images by Tag.
 */
namespace RallaRen
{
    using BriviVan;
    using BriviVan.Components;
    using Bravivia;
    using System; 
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// panel10001, panel20001 and lbInfoDataMaster are not declared here, so they come from the
    /// frmStandar base class.
    /// </summary>
    public class frmDataPopUp : frmStandar
    {
        private ToolTip toolTip1;
        /// <summary>
        /// Sits between the loaded table and the grid. Its Filter is what the search handlers
        /// rewrite, and its position is what the Up and Down keys move.
        /// </summary>
        private BindingSource bsDataPopup = new BindingSource() ;
        /// <summary>
        /// One DataSet kept for the form's lifetime and passed to each load; the grid binds to its
        /// table named Table1.
        /// </summary>
        private DataSet dsDataPopUp = new DataSet();
        /// <summary>
        /// Mirrors txtCari.Text on every change of the search box.
        /// </summary>
        private string CariNama = "";
        /// <summary>
        /// Set to "DaftarPembelian" by both loaders.
        /// </summary>
        private string NamaGrid = "";
        /// <summary>
        /// True only while txtCari has focus, set by its Enter and Leave handlers.
        /// </summary>
        private bool isSearch = false;
        /// <summary>
        /// Optional base filter. When it is non-empty, the search handlers AND it with the text
        /// filter; when it is empty, the text filter is used alone.
        /// </summary>
        private string ColumnFilter = "";
        private Panel panel18;
        private Panel pnlEditButtonKasBank;
        private ButtonImg btnTutup;
        private ButtonImg btnOk;
        private Panel panel58;
        private ButtonImg btnCari;
        private TextBox txtCari;
        private ButtonImg pnlSeparator_KasBank;
        private ButtonImg btnHapus;
        private ButtonImg btnEdit;
        private ButtonImg btnBaru;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn NOINDEX;
        private DataGridViewTextBoxColumn Kode;
        private DataGridViewTextBoxColumn Nama;
        private DataGridViewTextBoxColumn Kelompok;

        /// <summary>
        /// Static, so one value is shared by every instance. It keeps the last pick until another
        /// Ok overwrites it, including across a later Cancel.
        /// </summary>
        private static string _resultKey;

        public static string resultKey
        {
            get { return frmDataPopUp._resultKey; }
            set { frmDataPopUp._resultKey = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because both following calls touch the controls it
        /// creates. SetLayout2 reaches dataGridView1 again as a child of the form and applies
        /// DataGridView_List to it a second time.
        /// </summary>
        public frmDataPopUp()
        {
            this.InitializeComponent();
            Bravivia.ComponentConfig.DataGridView_List(dataGridView1);
            SetLayout2(this);
        }

        private void imgbtn_MouseEnter(object sender, EventArgs e)
        {
        }
        private void imgbtn_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recursive: for each child it styles by exact type, then descends into it. For example,
        /// the walk goes form, panel18, pnlEditButtonKasBank, btnOk. GetType() == typeof(...) skips
        /// subclasses. Tag is an object, so each Tag == "..." test is a reference comparison with
        /// the literal. It matches only because the designer assigns the same literal strings; a
        /// Tag built at run time with equal text would not match.
        /// </summary>
        private void SetLayout2(Control ctrl)
        {
            // Theme colours are read from Color.ini under the theme folder, as hex digits without
            // the leading '#', which the code prepends.
            Bravivia.IniFile iniColor = new Bravivia.IniFile(Bravivia.Variables.AppThemes + "\\Color.ini");
            var iniConfigure = new IniFile(Bravivia.Variables.AppThemes + "\\Configure.ini");

            panel10001.BackgroundImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/garis-popUp.png");

            foreach (Control c in ctrl.Controls)
            {
                if (c.GetType() == typeof(Label))
                {
                    c.BackColor = Color.Transparent;

                    // Sends labels behind their siblings so themed panels and buttons are not
                    // covered.
                    c.SendToBack();
                }
                if (c.GetType() == typeof(Panel))
                {
                    // panel18 and pnlEditButtonKasBank both carry "350". panel18 is docked at the
                    // bottom and shrinks from 42 to 35 pixels. pnlEditButtonKasBank fills panel18,
                    // so its height follows.
                    if (c.Tag == "350")
                    {
                        c.Height = 35;
                        c.BackColor = MyFunction.HexStringToColor("#" + iniColor.IniReadValue("Color", "PanelEditFrontData"));
                    }

                    if (c.Tag == "325")
                    {
                        // The search panel's width is set to its background image's width, so the
                        // image controls the size of the search area.
                        c.BackgroundImage = new Bitmap(Bravivia.Variables.AppThemes + "/FrontData/Button/bgCari.png");
                        c.Width = c.BackgroundImage.Width;
                        c.BackColor = MyFunction.HexStringToColor("#" + iniColor.IniReadValue("Color", "PanelEditFrontData"));
                    }
                }

                if (c.GetType() == typeof(DataGridView))
                {
                    DataGridView d = (DataGridView)c;
                    Bravivia.ComponentConfig.DataGridView_List(d);
                }

                if (c.GetType() == typeof(ButtonImg))
                {
                    ButtonImg b = (ButtonImg)c;
                    // Every ButtonImg gets these handlers, but both handlers are empty; hover
                    // visuals come from HoverImage.
                    c.MouseEnter += new EventHandler(imgbtn_MouseEnter);
                    c.MouseLeave += new EventHandler(imgbtn_MouseLeave);

                    if (b.Tag == "300")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Baru_Normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Baru_Hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Baru_Down.png");
                        // Each image button takes its width from its normal image and clears its
                        // text, so the theme files decide the toolbar's layout.
                        b.Width = b.NormalImage.Width;
                    }

                    if (b.Tag == "301")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Edit_Normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Edit_Hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Edit_Down.png");
                        b.Width = b.NormalImage.Width;
                    }

                    if (b.Tag == "302")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Hapus_Normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Hapus_Hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Hapus_Down.png");
                        b.Width = b.NormalImage.Width;
                    }

                    if (b.Tag == "320")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Batal_Normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Batal_Hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Batal_Down.png");
                        b.Width = b.NormalImage.Width;
                    }

                    if (b.Tag == "321")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Ok_Normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Ok_Hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/Ok_Down.png");
                        b.Width = b.NormalImage.Width;
                    }

                    if (b.Tag == "310")
                    {
                        b.Text = "";
                        // The separator is only drawn; it gets no hover or down image.
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/FrontData/Button/Separator.png");
                        b.Width = b.NormalImage.Width;
                    }

                    if (b.Tag == "315")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/cari_Normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/cari_Hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/cari_Down.png");
                        b.Width = b.NormalImage.Width;
                    }

                
                    if (b.Tag == "600")
                    {
                        b.Text = "";
                        b.NormalImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/search_normal.png");
                        b.HoverImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/search_hover.png");
                        b.DownImage = new Bitmap(Bravivia.Variables.AppThemes + "/DataPopup/search_down.png");
                        b.Width = b.NormalImage.Width;
                    }
                }

                // Recurses after styling, so controls nested at any depth are reached.
                SetLayout2(c);
            }
        }

        /// <summary>
        /// Builds SQL for purchase journals: GENJUR rows with KELTRANS 3 joined to PEMBELIAN on the
        /// journal number, newest date first. "-1" means every supplier. Any other id is quoted
        /// with single quotes doubled, so "12" adds AND (PEMBELIAN.IDSUPPLIER = '12'). A null id
        /// does not equal "-1" and becomes '', which filters on an empty supplier id.
        /// </summary>
        private string qryDaftarPembelian(string idSupplier)
        {
            var sIdSupplier = (idSupplier ?? "").Replace("'", "''");
            var query = new System.Collections.Generic.List<string>();

            query.Add("SELECT GENJUR.NOINDEX, GENJUR.INDEXTABLE, GENJUR.KELTRANS, GENJUR.DEPTID, GENJUR.TANGGAL, GENJUR.NOREF, GENJUR.KETERANGAN, ");
            query.Add("GENJUR.ISEDITED, GENJUR.USERINPUT, GENJUR.USEREDIT, GENJUR.TANGGAL_EDIT, PEMBELIAN.TOTAL_PEMBELIAN ");
            query.Add("FROM GENJUR INNER JOIN PEMBELIAN ON GENJUR.NOINDEX = PEMBELIAN.NOJURNAL ");
            if (idSupplier == "-1")
                query.Add("WHERE (GENJUR.KELTRANS = 3) ORDER BY genjur.tanggal DESC, genjur.indextable desc");
            else
                query.Add("WHERE (GENJUR.KELTRANS = 3) AND (PEMBELIAN.IDSUPPLIER = '" + sIdSupplier + "') ORDER BY genjur.tanggal DESC, genjur.indextable desc");

            // Each fragment ends with a space, so plain concatenation yields one valid statement.
            var sql = "";
            foreach (var q in query)
            {
                sql += q;
            }
            return sql;
        }

        /// <summary>
        /// Same query as the one-argument overload, plus an inclusive date range on GENJUR.TANGGAL.
        /// The range is written as year-month-day text built from each date's parts and compared as
        /// a quoted literal.
        /// </summary>
        private string qryDaftarPembelian(string idSupplier, DateTime dtDari, DateTime dtHingga)
        {
            var sDariTanggal = dtDari.Year.ToString() + "-" + MyFunction.GetNoJurnal(dtDari.Month, "00") + "-" + MyFunction.GetNoJurnal(dtDari.Day, "00");
            var sHinggaTanggal = dtHingga.Year.ToString() + "-" + MyFunction.GetNoJurnal(dtHingga.Month, "00") + "-" + MyFunction.GetNoJurnal(dtHingga.Day, "00");
            var sIdSupplier = (idSupplier ?? "").Replace("'", "''");

            var query = new System.Collections.Generic.List<string>();

            query.Add("SELECT GENJUR.NOINDEX, GENJUR.INDEXTABLE, GENJUR.KELTRANS, GENJUR.DEPTID, GENJUR.TANGGAL, GENJUR.NOREF, GENJUR.KETERANGAN, ");
            query.Add("GENJUR.ISEDITED, GENJUR.USERINPUT, GENJUR.USEREDIT, GENJUR.TANGGAL_EDIT, PEMBELIAN.TOTAL_PEMBELIAN ");
            query.Add("FROM GENJUR INNER JOIN PEMBELIAN ON GENJUR.NOINDEX = PEMBELIAN.NOJURNAL ");
            if (idSupplier == "-1")
                query.Add("WHERE (GENJUR.KELTRANS = 3) AND (GENJUR.TANGGAL >= '" + sDariTanggal + "' AND GENJUR.TANGGAL <= '" + sHinggaTanggal + "') ORDER BY genjur.tanggal DESC, genjur.indextable desc");
            else
                query.Add("WHERE (GENJUR.KELTRANS = 3) AND (GENJUR.TANGGAL >= '" + sDariTanggal + "' AND GENJUR.TANGGAL <= '" + sHinggaTanggal + "') AND (PEMBELIAN.IDSUPPLIER = '" + sIdSupplier + "') ORDER BY genjur.tanggal DESC, genjur.indextable desc");

            var sql = "";
            foreach (var q in query)
            {
                sql += q;
            }
            return sql;
        }

        /// <summary>
        /// Loads all purchases, or one supplier's purchases, into the grid. Columns.Clear removes
        /// the designer columns (NOINDEX, Kode, Nama, Kelompok) so the grid's columns come from the
        /// query. btnOk reads cell 0, which is the query's first column, GENJUR.NOINDEX. It stays
        /// hidden but becomes resultKey.
        /// </summary>
        internal void RunDaftarPembelian(string idSupplier)
        {
            this.dataGridView1.Columns.Clear();

            this.Text = "Daftar Order Pembelian";
            // Only a specific supplier id triggers the name lookup in Cards for the caption.
            if (idSupplier == "-1")
                this.lbInfoDataMaster.Text = "Daftar Pembelian";
            else
                this.lbInfoDataMaster.Text = "Daftar Pembelian - " + FirebirdAccess.MyLookup("Nama", "Cards", "Noindex", idSupplier);

            NamaGrid = "DaftarPembelian";

            // Add, Edit and Delete are hidden because this list is only for picking.
            this.btnBaru.Visible = false;
            this.btnEdit.Visible = false;
            this.btnHapus.Visible = false;

            // -------------------------------------------------------------------
            // Populate Field Area
            // -------------------------------------------------------------------

            // Tampilkan records
            this.dataGridView1.DataSource = null;
            // The filter is cleared before rebinding so a search from an earlier load cannot hide
            // the new rows.
            bsDataPopup.Filter = "";
            bsDataPopup.DataSource = FirebirdAccess.DataTableToDataSet(FirebirdAccess.GetDataTable(qryDaftarPembelian(idSupplier)), dsDataPopUp);
            bsDataPopup.DataMember = "Table1";
            this.dataGridView1.DataSource = bsDataPopup;

            // Hides every generated column, then re-shows only the four wanted ones. Each of those
            // names must exist in the query result, or the indexer yields null and the property
            // set throws.
            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].Visible = false;
            }

            this.dataGridView1.Columns["TANGGAL"].Visible = true;
            this.dataGridView1.Columns["NOREF"].Visible = true;
            this.dataGridView1.Columns["KETERANGAN"].Visible = true;
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].Visible = true;

            this.dataGridView1.Columns["TANGGAL"].HeaderText = "Tanggal";
            this.dataGridView1.Columns["NOREF"].HeaderText = "No.Ref";
            this.dataGridView1.Columns["KETERANGAN"].HeaderText = "Keterangan";
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].HeaderText = "Total";

            // The weights share the filled width 1:1:2:1, so a 500-pixel grid gives description
            // 200 and each other column 100.
            this.dataGridView1.Columns["TANGGAL"].FillWeight = 100F;
            this.dataGridView1.Columns["NOREF"].FillWeight = 100F;
            this.dataGridView1.Columns["KETERANGAN"].FillWeight = 200F;
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].FillWeight = 100F;

            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].DefaultCellStyle.Format = MyFunction.FormatCurr();
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Loads one calendar month. periodeBulan must be 1 to 12, or the DateTime constructor
        /// throws. The range runs from day 1 to the day given by GetTanggalAkhirBulan for that
        /// month and year. For month 3 of any year, dtDari is the 1st of March.
        /// </summary>
        internal void RunDaftarPembelian(string idSupplier, int periodeBulan, int periodeTahun)
        {
            var dtDari = new DateTime(periodeTahun, periodeBulan, 1);
            var dtHingga = new DateTime(periodeTahun, periodeBulan, Bravivia.Accounting.GetTanggalAkhirBulan(periodeBulan, periodeTahun));

            this.dataGridView1.Columns.Clear();

            this.Text = "Daftar Order Pembelian";
            if (idSupplier == "-1")
                this.lbInfoDataMaster.Text = "Daftar Pembelian";
            else
                this.lbInfoDataMaster.Text = "Daftar Pembelian - " + FirebirdAccess.MyLookup("Nama", "Cards", "Noindex", idSupplier);

            NamaGrid = "DaftarPembelian";

            this.btnBaru.Visible = false;
            this.btnEdit.Visible = false;
            this.btnHapus.Visible = false;

            // -------------------------------------------------------------------
            // Populate Field Area
            // -------------------------------------------------------------------

            // Tampilkan records
            this.dataGridView1.DataSource = null;
            bsDataPopup.Filter = "";
            bsDataPopup.DataSource = FirebirdAccess.DataTableToDataSet(FirebirdAccess.GetDataTable(qryDaftarPembelian(idSupplier, dtDari, dtHingga)), dsDataPopUp);
            bsDataPopup.DataMember = "Table1";
            this.dataGridView1.DataSource = bsDataPopup;

            for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
            {
                this.dataGridView1.Columns[i].Visible = false;
            }

            
            // With no rows, this stops with every column hidden, so the grid shows nothing and the
            // headers and format below are never applied.
            if (bsDataPopup.Count == 0)
                return;

            this.dataGridView1.Columns["TANGGAL"].Visible = true;
            this.dataGridView1.Columns["NOREF"].Visible = true;
            this.dataGridView1.Columns["KETERANGAN"].Visible = true;
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].Visible = true;

            this.dataGridView1.Columns["TANGGAL"].HeaderText = "Tanggal";
            this.dataGridView1.Columns["NOREF"].HeaderText = "No.Ref";
            this.dataGridView1.Columns["KETERANGAN"].HeaderText = "Keterangan";
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].HeaderText = "Total";

            this.dataGridView1.Columns["TANGGAL"].FillWeight = 100F;
            this.dataGridView1.Columns["NOREF"].FillWeight = 100F;
            this.dataGridView1.Columns["KETERANGAN"].FillWeight = 200F;
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].FillWeight = 100F;

            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].DefaultCellStyle.Format = MyFunction.FormatCurr();
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.Columns["TOTAL_PEMBELIAN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Picks the current row, or row 0 when CurrentRow is null and the access throws. It does
        /// nothing when the grid is empty. Any failure reading the cell is shown in a message box
        /// and leaves DialogResult unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int nrow;

            try
            {
                nrow = this.dataGridView1.CurrentRow.Index;
            }
            catch
            {
                nrow = 0;
            }

            if (this.dataGridView1.Rows.Count == 0)
                return;

            try
            {
                var oColumn1 = dataGridView1.Rows[nrow].Cells[0];

                // Cell 0 holds the NOINDEX column from the loaders' query; its text becomes the
                // static resultKey before the OK result is set.
                resultKey = oColumn1.Value.ToString();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.Message);
            }
        }

        private void btnTutup_Click(object sender, EventArgs e)
        {
            // Cancelling leaves resultKey holding whatever an earlier OK stored.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnCari_Click(object sender, EventArgs e)
        {
            var sFilter = "";
            try
            {
                // Single quotes are doubled so the text stays inside the filter's quoted literal,
                // and [ ] * % are bracketed so they match as themselves. The * wildcards make it
                // a contains match.
                var sCari = System.Text.RegularExpressions.Regex.Replace(this.txtCari.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]");
                if (this.dataGridView1.Columns.Count > 0)
                {
                    for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
                    {
                        if (this.dataGridView1.Columns[i].Visible && this.dataGridView1.Columns[i].ValueType == typeof(string))
                        {
                            sFilter = sFilter + " OR " + this.dataGridView1.Columns[i].Name + " like '*" + sCari + "*'";
                        }
                    }
                    // With no visible string column there is nothing to search and the filter
                    // stays as it is. Otherwise strips the leading " OR ". For example, with
                    // visible string columns NOREF and KETERANGAN and the text ab, the result is
                    // NOREF like '*ab*' OR KETERANGAN like '*ab*'.
                    if (sFilter == "")
                        return;
                    sFilter = sFilter.Remove(0, 4);
                }
                else
                {
                    sFilter = this.dataGridView1.Columns[0].Name + "='" + sCari + "'";
                }

                // Combines with ColumnFilter. For example, with ColumnFilter X and the text filter
                // Y, the result is (X) AND (Y).
                if (ColumnFilter != "")
                    bsDataPopup.Filter = "(" + ColumnFilter + ") AND (" + sFilter + ")";
                else
                    bsDataPopup.Filter = sFilter;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtCari_Enter(object sender, EventArgs e)
        {
            this.isSearch = true;
        }

        private void txtCari_Leave(object sender, EventArgs e)
        {
            this.isSearch = false;
        }

        /// <summary>
        /// Enter on an empty box, or with exactly one row left, picks the current row. Otherwise
        /// Enter applies the search again. Up and Down move the binding position and give the grid
        /// focus, so the arrows browse results without leaving the keyboard.
        /// </summary>
        private void txtCari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtCari.Text == "")
                    this.btnOk.PerformClick();
                else if (this.dataGridView1.Rows.Count == 1)
                    this.btnOk.PerformClick();
                else if (e.KeyCode == Keys.Return && this.txtCari.Text != "")
                    this.btnCari.PerformClick();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.dataGridView1.Focus();
                this.bsDataPopup.MoveNext();
            }
            if (e.KeyCode == Keys.Up)
            {
                this.dataGridView1.Focus();
                this.bsDataPopup.MovePrevious();
            }
        }

        /// <summary>
        /// Builds the same filter as btnCari_Click on every keystroke, so the list narrows while
        /// typing. Errors in building or applying the filter are shown in a message box instead of
        /// propagating.
        /// </summary>
        private void txtCari_TextChanged(object sender, EventArgs e)
        {
            var sFilter = "";
            this.CariNama = this.txtCari.Text;

            try
            {
                var sCari = System.Text.RegularExpressions.Regex.Replace(this.txtCari.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]");
                if (this.dataGridView1.Columns.Count > 0)
                {

                    for (int i = 0; i < this.dataGridView1.Columns.Count; i++)
                    {
                        if (this.dataGridView1.Columns[i].Visible && this.dataGridView1.Columns[i].ValueType == typeof(string))
                        {
                            sFilter = sFilter + " OR " + this.dataGridView1.Columns[i].Name + " like '*" + sCari + "*'";
                        }
                    }
                    if (sFilter == "")
                        return;
                    sFilter = sFilter.Remove(0, 4);
                }
                else
                {
                    sFilter = this.dataGridView1.Columns[0].Name + "='" + sCari + "'";
                }

                if(ColumnFilter != "")
                    bsDataPopup.Filter = "(" + ColumnFilter + ") AND (" + sFilter + ")";
                else
                    bsDataPopup.Filter = sFilter;
                
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter in the grid takes the same path as the Ok button.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnOk.PerformClick();
        }

        /// <summary>
        /// A double-click on any cell, header or data, runs the Ok path, which uses the current
        /// row.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOk.PerformClick();
        }

        /// <summary>
        /// A letter or digit typed in the grid moves focus to the search box so the next keys go
        /// into the search text.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (Char.IsLetterOrDigit(c))
                this.txtCari.Focus();
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, the Tag values set here ("300" to "321" on buttons, "325" and "350" on
        /// panels) are the keys SetLayout2 matches to choose theme images and colours. The four
        /// columns defined here are discarded by the loaders' Columns.Clear.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel18 = new System.Windows.Forms.Panel();
            this.pnlEditButtonKasBank = new System.Windows.Forms.Panel();
            this.btnTutup = new BriviVan.Components.ButtonImg();
            this.btnOk = new BriviVan.Components.ButtonImg();
            this.panel58 = new System.Windows.Forms.Panel();
            this.btnCari = new BriviVan.Components.ButtonImg();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlSeparator_KasBank = new BriviVan.Components.ButtonImg();
            this.btnHapus = new BriviVan.Components.ButtonImg();
            this.btnEdit = new BriviVan.Components.ButtonImg();
            this.btnBaru = new BriviVan.Components.ButtonImg();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.NOINDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nama = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kelompok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel20001.SuspendLayout();
            this.panel18.SuspendLayout();
            this.pnlEditButtonKasBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTutup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            this.panel58.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCari)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSeparator_KasBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHapus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBaru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel20001
            // 
            this.panel20001.Size = new System.Drawing.Size(684, 60);
            // 
            // panel10001
            // 
            this.panel10001.Size = new System.Drawing.Size(644, 2);
            // 
            // lbInfoDataMaster
            // 
            this.lbInfoDataMaster.Location = new System.Drawing.Point(282, 14);
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.Control;
            this.panel18.Controls.Add(this.pnlEditButtonKasBank);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 419);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(684, 42);
            this.panel18.TabIndex = 14;
            this.panel18.Tag = "350";
            // 
            // pnlEditButtonKasBank
            // 
            this.pnlEditButtonKasBank.BackColor = System.Drawing.SystemColors.Control;
            this.pnlEditButtonKasBank.Controls.Add(this.btnTutup);
            this.pnlEditButtonKasBank.Controls.Add(this.btnOk);
            this.pnlEditButtonKasBank.Controls.Add(this.panel58);
            this.pnlEditButtonKasBank.Controls.Add(this.pnlSeparator_KasBank);
            this.pnlEditButtonKasBank.Controls.Add(this.btnHapus);
            this.pnlEditButtonKasBank.Controls.Add(this.btnEdit);
            this.pnlEditButtonKasBank.Controls.Add(this.btnBaru);
            this.pnlEditButtonKasBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditButtonKasBank.Location = new System.Drawing.Point(0, 0);
            this.pnlEditButtonKasBank.Name = "pnlEditButtonKasBank";
            this.pnlEditButtonKasBank.Size = new System.Drawing.Size(684, 42);
            this.pnlEditButtonKasBank.TabIndex = 17;
            this.pnlEditButtonKasBank.Tag = "350";
            // 
            // btnTutup
            // 
            this.btnTutup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTutup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTutup.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTutup.DownImage = null;
            this.btnTutup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnTutup.HoverImage = null;
            this.btnTutup.Location = new System.Drawing.Point(612, 0);
            this.btnTutup.Name = "btnTutup";
            this.btnTutup.NormalImage = null;
            this.btnTutup.Size = new System.Drawing.Size(36, 42);
            this.btnTutup.TabIndex = 45;
            this.btnTutup.TabStop = false;
            this.btnTutup.Tag = "320";
            this.btnTutup.Text = "Batal";
            this.btnTutup.Click += new System.EventHandler(this.btnTutup_Click);
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOk.HoverImage = null;
            this.btnOk.Location = new System.Drawing.Point(648, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(36, 42);
            this.btnOk.TabIndex = 44;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = "321";
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            this.btnCari.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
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
            this.btnHapus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHapus.HoverImage = null;
            this.btnHapus.Location = new System.Drawing.Point(124, 0);
            this.btnHapus.Name = "btnHapus";
            this.btnHapus.NormalImage = null;
            this.btnHapus.Size = new System.Drawing.Size(69, 42);
            this.btnHapus.TabIndex = 38;
            this.btnHapus.TabStop = false;
            this.btnHapus.Tag = "302";
            this.btnHapus.Text = "Delete";
            // 
            // btnEdit
            // 
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEdit.DownImage = null;
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnEdit.HoverImage = null;
            this.btnEdit.Location = new System.Drawing.Point(57, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormalImage = null;
            this.btnEdit.Size = new System.Drawing.Size(67, 42);
            this.btnEdit.TabIndex = 37;
            this.btnEdit.TabStop = false;
            this.btnEdit.Tag = "301";
            this.btnEdit.Text = "Edit";
            // 
            // btnBaru
            // 
            this.btnBaru.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBaru.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBaru.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBaru.DownImage = null;
            this.btnBaru.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnBaru.HoverImage = null;
            this.btnBaru.Location = new System.Drawing.Point(0, 0);
            this.btnBaru.Name = "btnBaru";
            this.btnBaru.NormalImage = null;
            this.btnBaru.Size = new System.Drawing.Size(57, 42);
            this.btnBaru.TabIndex = 36;
            this.btnBaru.TabStop = false;
            this.btnBaru.Tag = "300";
            this.btnBaru.Text = "Add";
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
            this.dataGridView1.Location = new System.Drawing.Point(0, 60);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(684, 359);
            this.dataGridView1.TabIndex = 15;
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
            // frmDataPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel18);
            this.Name = "frmDataPopUp";
            this.Text = "Data Popup";
            this.Controls.SetChildIndex(this.panel20001, 0);
            this.Controls.SetChildIndex(this.panel18, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.panel20001.ResumeLayout(false);
            this.panel20001.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.pnlEditButtonKasBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTutup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            this.panel58.ResumeLayout(false);
            this.panel58.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCari)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSeparator_KasBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHapus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBaru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
