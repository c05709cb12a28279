using System.ComponentModel;

namespace RallaRen
{
    partial class frmDataKelompokPersediaan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonImg1 = new BriviVan.Components.ButtonImg();
            this.btnKode = new BriviVan.Components.ButtonImg();
            this.txtGudang = new System.Windows.Forms.TextBox();
            this.iNVENTORYGROUPBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.gbAkuntansi = new System.Windows.Forms.GroupBox();
            this.btnReturPenjualan = new BriviVan.Components.ButtonImg();
            this.btnReturPembelian = new BriviVan.Components.ButtonImg();
            this.btnHargaPokok = new BriviVan.Components.ButtonImg();
            this.btnPenjualan = new BriviVan.Components.ButtonImg();
            this.btnPersediaan = new BriviVan.Components.ButtonImg();
            this.txtReturPenjualan = new System.Windows.Forms.TextBox();
            this.lbReturPenjualan = new System.Windows.Forms.Label();
            this.txtReturPembelian = new System.Windows.Forms.TextBox();
            this.lbReturPembelian = new System.Windows.Forms.Label();
            this.txtPersediaan = new System.Windows.Forms.TextBox();
            this.lbPersediaan = new System.Windows.Forms.Label();
            this.txtPendapatan = new System.Windows.Forms.TextBox();
            this.lbPenjualan = new System.Windows.Forms.Label();
            this.txtHargaPokok = new System.Windows.Forms.TextBox();
            this.lbHargaPokok = new System.Windows.Forms.Label();
            this.txtSatuan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNama = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbAverage = new System.Windows.Forms.RadioButton();
            this.rbLIFO = new System.Windows.Forms.RadioButton();
            this.rbFIFO = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbJasa = new System.Windows.Forms.RadioButton();
            this.rbPersediaan = new System.Windows.Forms.RadioButton();
            this.cbRakitan = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnBatal = new System.Windows.Forms.Button();
            this.btnSimpan = new System.Windows.Forms.Button();
            this.panel20001.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonImg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iNVENTORYGROUPBindingSource)).BeginInit();
            this.gbAkuntansi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReturPenjualan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReturPembelian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHargaPokok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPenjualan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPersediaan)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel20001
            // 
            this.panel20001.Size = new System.Drawing.Size(447, 60);
            // 
            // panel10001
            // 
            this.panel10001.Size = new System.Drawing.Size(407, 2);
            // 
            // lbInfoDataMaster
            // 
            this.lbInfoDataMaster.Location = new System.Drawing.Point(163, 14);
            // 
            // buttonImg1
            // 
            this.buttonImg1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonImg1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonImg1.DownImage = null;
            this.buttonImg1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.buttonImg1.HoverImage = null;
            this.buttonImg1.Location = new System.Drawing.Point(176, 135);
            this.buttonImg1.Name = "buttonImg1";
            this.buttonImg1.NormalImage = null;
            this.buttonImg1.Size = new System.Drawing.Size(22, 22);
            this.buttonImg1.TabIndex = 146;
            this.buttonImg1.TabStop = false;
            this.buttonImg1.Tag = "600";
            this.buttonImg1.Text = "Cari";
            // 
            // btnKode
            // 
            this.btnKode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKode.DownImage = null;
            this.btnKode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnKode.HoverImage = null;
            this.btnKode.Location = new System.Drawing.Point(176, 111);
            this.btnKode.Name = "btnKode";
            this.btnKode.NormalImage = null;
            this.btnKode.Size = new System.Drawing.Size(22, 22);
            this.btnKode.TabIndex = 145;
            this.btnKode.TabStop = false;
            this.btnKode.Tag = "600";
            this.btnKode.Text = "Cari";
            // 
            // txtGudang
            // 
            this.txtGudang.BackColor = System.Drawing.SystemColors.Window;
            this.txtGudang.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "GUDANG", true));
            this.txtGudang.Location = new System.Drawing.Point(64, 135);
            this.txtGudang.Name = "txtGudang";
            this.txtGudang.ReadOnly = true;
            this.txtGudang.Size = new System.Drawing.Size(109, 22);
            this.txtGudang.TabIndex = 140;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 139;
            this.label4.Text = "Gudang :";
            // 
            // gbAkuntansi
            // 
            this.gbAkuntansi.Controls.Add(this.btnReturPenjualan);
            this.gbAkuntansi.Controls.Add(this.btnReturPembelian);
            this.gbAkuntansi.Controls.Add(this.btnHargaPokok);
            this.gbAkuntansi.Controls.Add(this.btnPenjualan);
            this.gbAkuntansi.Controls.Add(this.btnPersediaan);
            this.gbAkuntansi.Controls.Add(this.txtReturPenjualan);
            this.gbAkuntansi.Controls.Add(this.lbReturPenjualan);
            this.gbAkuntansi.Controls.Add(this.txtReturPembelian);
            this.gbAkuntansi.Controls.Add(this.lbReturPembelian);
            this.gbAkuntansi.Controls.Add(this.txtPersediaan);
            this.gbAkuntansi.Controls.Add(this.lbPersediaan);
            this.gbAkuntansi.Controls.Add(this.txtPendapatan);
            this.gbAkuntansi.Controls.Add(this.lbPenjualan);
            this.gbAkuntansi.Controls.Add(this.txtHargaPokok);
            this.gbAkuntansi.Controls.Add(this.lbHargaPokok);
            this.gbAkuntansi.Location = new System.Drawing.Point(7, 199);
            this.gbAkuntansi.Name = "gbAkuntansi";
            this.gbAkuntansi.Size = new System.Drawing.Size(429, 144);
            this.gbAkuntansi.TabIndex = 136;
            this.gbAkuntansi.TabStop = false;
            this.gbAkuntansi.Text = "Akuntansi";
            // 
            // btnReturPenjualan
            // 
            this.btnReturPenjualan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturPenjualan.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReturPenjualan.DownImage = null;
            this.btnReturPenjualan.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnReturPenjualan.HoverImage = null;
            this.btnReturPenjualan.Location = new System.Drawing.Point(317, 114);
            this.btnReturPenjualan.Name = "btnReturPenjualan";
            this.btnReturPenjualan.NormalImage = null;
            this.btnReturPenjualan.Size = new System.Drawing.Size(22, 22);
            this.btnReturPenjualan.TabIndex = 130;
            this.btnReturPenjualan.TabStop = false;
            this.btnReturPenjualan.Tag = "600";
            this.btnReturPenjualan.Text = "Cari";
            // 
            // btnReturPembelian
            // 
            this.btnReturPembelian.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturPembelian.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReturPembelian.DownImage = null;
            this.btnReturPembelian.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnReturPembelian.HoverImage = null;
            this.btnReturPembelian.Location = new System.Drawing.Point(317, 90);
            this.btnReturPembelian.Name = "btnReturPembelian";
            this.btnReturPembelian.NormalImage = null;
            this.btnReturPembelian.Size = new System.Drawing.Size(22, 22);
            this.btnReturPembelian.TabIndex = 129;
            this.btnReturPembelian.TabStop = false;
            this.btnReturPembelian.Tag = "600";
            this.btnReturPembelian.Text = "Cari";
            // 
            // btnHargaPokok
            // 
            this.btnHargaPokok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHargaPokok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHargaPokok.DownImage = null;
            this.btnHargaPokok.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnHargaPokok.HoverImage = null;
            this.btnHargaPokok.Location = new System.Drawing.Point(317, 66);
            this.btnHargaPokok.Name = "btnHargaPokok";
            this.btnHargaPokok.NormalImage = null;
            this.btnHargaPokok.Size = new System.Drawing.Size(22, 22);
            this.btnHargaPokok.TabIndex = 128;
            this.btnHargaPokok.TabStop = false;
            this.btnHargaPokok.Tag = "600";
            this.btnHargaPokok.Text = "Cari";
            // 
            // btnPenjualan
            // 
            this.btnPenjualan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPenjualan.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPenjualan.DownImage = null;
            this.btnPenjualan.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnPenjualan.HoverImage = null;
            this.btnPenjualan.Location = new System.Drawing.Point(317, 42);
            this.btnPenjualan.Name = "btnPenjualan";
            this.btnPenjualan.NormalImage = null;
            this.btnPenjualan.Size = new System.Drawing.Size(22, 22);
            this.btnPenjualan.TabIndex = 127;
            this.btnPenjualan.TabStop = false;
            this.btnPenjualan.Tag = "600";
            this.btnPenjualan.Text = "Cari";
            // 
            // btnPersediaan
            // 
            this.btnPersediaan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPersediaan.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPersediaan.DownImage = null;
            this.btnPersediaan.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnPersediaan.HoverImage = null;
            this.btnPersediaan.Location = new System.Drawing.Point(317, 18);
            this.btnPersediaan.Name = "btnPersediaan";
            this.btnPersediaan.NormalImage = null;
            this.btnPersediaan.Size = new System.Drawing.Size(22, 22);
            this.btnPersediaan.TabIndex = 126;
            this.btnPersediaan.TabStop = false;
            this.btnPersediaan.Tag = "600";
            this.btnPersediaan.Text = "Cari";
            // 
            // txtReturPenjualan
            // 
            this.txtReturPenjualan.BackColor = System.Drawing.SystemColors.Window;
            this.txtReturPenjualan.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "AKUNRETURPENJUALAN", true));
            this.txtReturPenjualan.Location = new System.Drawing.Point(106, 114);
            this.txtReturPenjualan.Name = "txtReturPenjualan";
            this.txtReturPenjualan.ReadOnly = true;
            this.txtReturPenjualan.Size = new System.Drawing.Size(208, 22);
            this.txtReturPenjualan.TabIndex = 93;
            // 
            // lbReturPenjualan
            // 
            this.lbReturPenjualan.AutoSize = true;
            this.lbReturPenjualan.Location = new System.Drawing.Point(12, 117);
            this.lbReturPenjualan.Name = "lbReturPenjualan";
            this.lbReturPenjualan.Size = new System.Drawing.Size(95, 13);
            this.lbReturPenjualan.TabIndex = 92;
            this.lbReturPenjualan.Text = "Retur Penjualan :";
            // 
            // txtReturPembelian
            // 
            this.txtReturPembelian.BackColor = System.Drawing.SystemColors.Window;
            this.txtReturPembelian.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "AKUNRETURPEMBELIAN", true));
            this.txtReturPembelian.Location = new System.Drawing.Point(106, 90);
            this.txtReturPembelian.Name = "txtReturPembelian";
            this.txtReturPembelian.ReadOnly = true;
            this.txtReturPembelian.Size = new System.Drawing.Size(208, 22);
            this.txtReturPembelian.TabIndex = 90;
            // 
            // lbReturPembelian
            // 
            this.lbReturPembelian.AutoSize = true;
            this.lbReturPembelian.Location = new System.Drawing.Point(12, 93);
            this.lbReturPembelian.Name = "lbReturPembelian";
            this.lbReturPembelian.Size = new System.Drawing.Size(97, 13);
            this.lbReturPembelian.TabIndex = 89;
            this.lbReturPembelian.Text = "Retur Pembelian :";
            // 
            // txtPersediaan
            // 
            this.txtPersediaan.BackColor = System.Drawing.SystemColors.Window;
            this.txtPersediaan.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "AKUNPERSEDIAAN", true));
            this.txtPersediaan.Location = new System.Drawing.Point(106, 18);
            this.txtPersediaan.Name = "txtPersediaan";
            this.txtPersediaan.ReadOnly = true;
            this.txtPersediaan.Size = new System.Drawing.Size(208, 22);
            this.txtPersediaan.TabIndex = 87;
            // 
            // lbPersediaan
            // 
            this.lbPersediaan.AutoSize = true;
            this.lbPersediaan.Location = new System.Drawing.Point(12, 21);
            this.lbPersediaan.Name = "lbPersediaan";
            this.lbPersediaan.Size = new System.Drawing.Size(69, 13);
            this.lbPersediaan.TabIndex = 86;
            this.lbPersediaan.Text = "Persediaan :";
            // 
            // txtPendapatan
            // 
            this.txtPendapatan.BackColor = System.Drawing.SystemColors.Window;
            this.txtPendapatan.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "AKUNPENDAPATAN", true));
            this.txtPendapatan.Location = new System.Drawing.Point(106, 42);
            this.txtPendapatan.Name = "txtPendapatan";
            this.txtPendapatan.ReadOnly = true;
            this.txtPendapatan.Size = new System.Drawing.Size(208, 22);
            this.txtPendapatan.TabIndex = 13;
            // 
            // lbPenjualan
            // 
            this.lbPenjualan.AutoSize = true;
            this.lbPenjualan.Location = new System.Drawing.Point(12, 45);
            this.lbPenjualan.Name = "lbPenjualan";
            this.lbPenjualan.Size = new System.Drawing.Size(75, 13);
            this.lbPenjualan.TabIndex = 12;
            this.lbPenjualan.Text = "Pendapatan :";
            // 
            // txtHargaPokok
            // 
            this.txtHargaPokok.BackColor = System.Drawing.SystemColors.Window;
            this.txtHargaPokok.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "AKUNHPP", true));
            this.txtHargaPokok.Location = new System.Drawing.Point(106, 66);
            this.txtHargaPokok.Name = "txtHargaPokok";
            this.txtHargaPokok.ReadOnly = true;
            this.txtHargaPokok.Size = new System.Drawing.Size(208, 22);
            this.txtHargaPokok.TabIndex = 11;
            // 
            // lbHargaPokok
            // 
            this.lbHargaPokok.AutoSize = true;
            this.lbHargaPokok.Location = new System.Drawing.Point(12, 69);
            this.lbHargaPokok.Name = "lbHargaPokok";
            this.lbHargaPokok.Size = new System.Drawing.Size(79, 13);
            this.lbHargaPokok.TabIndex = 10;
            this.lbHargaPokok.Text = "Harga Pokok :";
            // 
            // txtSatuan
            // 
            this.txtSatuan.BackColor = System.Drawing.SystemColors.Window;
            this.txtSatuan.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.iNVENTORYGROUPBindingSource, "SATUAN", true));
            this.txtSatuan.Location = new System.Drawing.Point(64, 111);
            this.txtSatuan.Name = "txtSatuan";
            this.txtSatuan.ReadOnly = true;
            this.txtSatuan.Size = new System.Drawing.Size(109, 22);
            this.txtSatuan.TabIndex = 135;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 134;
            this.label3.Text = "Satuan :";
            // 
            // txtNama
            // 
            this.txtNama.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iNVENTORYGROUPBindingSource, "NAMA", true));
            this.txtNama.Location = new System.Drawing.Point(64, 87);
            this.txtNama.Name = "txtNama";
            this.txtNama.Size = new System.Drawing.Size(250, 22);
            this.txtNama.TabIndex = 133;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "Nama :";
            // 
            // txtKode
            // 
            this.txtKode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iNVENTORYGROUPBindingSource, "KODE", true));
            this.txtKode.Location = new System.Drawing.Point(64, 63);
            this.txtKode.Name = "txtKode";
            this.txtKode.Size = new System.Drawing.Size(172, 22);
            this.txtKode.TabIndex = 131;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 130;
            this.label1.Text = "Kode :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbAverage);
            this.groupBox3.Controls.Add(this.rbLIFO);
            this.groupBox3.Controls.Add(this.rbFIFO);
            this.groupBox3.Location = new System.Drawing.Point(7, 161);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(429, 37);
            this.groupBox3.TabIndex = 138;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Metode Harga Pokok";
            // 
            // rbAverage
            // 
            this.rbAverage.AutoSize = true;
            this.rbAverage.Checked = true;
            this.rbAverage.Location = new System.Drawing.Point(116, 14);
            this.rbAverage.Name = "rbAverage";
            this.rbAverage.Size = new System.Drawing.Size(73, 17);
            this.rbAverage.TabIndex = 2;
            this.rbAverage.TabStop = true;
            this.rbAverage.Text = "AVERAGE";
            this.rbAverage.UseVisualStyleBackColor = true;
            // 
            // rbLIFO
            // 
            this.rbLIFO.AutoSize = true;
            this.rbLIFO.Location = new System.Drawing.Point(62, 14);
            this.rbLIFO.Name = "rbLIFO";
            this.rbLIFO.Size = new System.Drawing.Size(48, 17);
            this.rbLIFO.TabIndex = 1;
            this.rbLIFO.TabStop = true;
            this.rbLIFO.Text = "LIFO";
            this.rbLIFO.UseVisualStyleBackColor = true;
            // 
            // rbFIFO
            // 
            this.rbFIFO.AutoSize = true;
            this.rbFIFO.Location = new System.Drawing.Point(8, 14);
            this.rbFIFO.Name = "rbFIFO";
            this.rbFIFO.Size = new System.Drawing.Size(49, 17);
            this.rbFIFO.TabIndex = 0;
            this.rbFIFO.TabStop = true;
            this.rbFIFO.Text = "FIFO";
            this.rbFIFO.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbJasa);
            this.groupBox2.Controls.Add(this.rbPersediaan);
            this.groupBox2.Controls.Add(this.cbRakitan);
            this.groupBox2.Location = new System.Drawing.Point(328, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(108, 87);
            this.groupBox2.TabIndex = 137;
            this.groupBox2.TabStop = false;
            // 
            // rbJasa
            // 
            this.rbJasa.AutoSize = true;
            this.rbJasa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iNVENTORYGROUPBindingSource, "ISJASA", true));
            this.rbJasa.Location = new System.Drawing.Point(6, 25);
            this.rbJasa.Name = "rbJasa";
            this.rbJasa.Size = new System.Drawing.Size(46, 17);
            this.rbJasa.TabIndex = 7;
            this.rbJasa.TabStop = true;
            this.rbJasa.Text = "Jasa";
            this.rbJasa.UseVisualStyleBackColor = true;
            // 
            // rbPersediaan
            // 
            this.rbPersediaan.AutoSize = true;
            this.rbPersediaan.Checked = true;
            this.rbPersediaan.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iNVENTORYGROUPBindingSource, "ISPERSEDIAAN", true));
            this.rbPersediaan.Location = new System.Drawing.Point(6, 9);
            this.rbPersediaan.Name = "rbPersediaan";
            this.rbPersediaan.Size = new System.Drawing.Size(81, 17);
            this.rbPersediaan.TabIndex = 5;
            this.rbPersediaan.TabStop = true;
            this.rbPersediaan.Text = "Persediaan";
            this.rbPersediaan.UseVisualStyleBackColor = true;
            // 
            // cbRakitan
            // 
            this.cbRakitan.AutoSize = true;
            this.cbRakitan.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.iNVENTORYGROUPBindingSource, "ISRAKITAN", true));
            this.cbRakitan.Location = new System.Drawing.Point(6, 64);
            this.cbRakitan.Name = "cbRakitan";
            this.cbRakitan.Size = new System.Drawing.Size(65, 17);
            this.cbRakitan.TabIndex = 3;
            this.cbRakitan.Text = "Rakitan";
            this.cbRakitan.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnBatal);
            this.panel4.Controls.Add(this.btnSimpan);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 345);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(447, 38);
            this.panel4.TabIndex = 149;
            // 
            // btnBatal
            // 
            this.btnBatal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatal.Location = new System.Drawing.Point(316, 7);
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.Size = new System.Drawing.Size(62, 25);
            this.btnBatal.TabIndex = 6;
            this.btnBatal.Text = "&Batal";
            // 
            // btnSimpan
            // 
            this.btnSimpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpan.Location = new System.Drawing.Point(380, 7);
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.Size = new System.Drawing.Size(62, 25);
            this.btnSimpan.TabIndex = 5;
            this.btnSimpan.Text = "&Simpan";
            // 
            // frmDataKelompokPersediaan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 383);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.buttonImg1);
            this.Controls.Add(this.btnKode);
            this.Controls.Add(this.txtGudang);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbAkuntansi);
            this.Controls.Add(this.txtSatuan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNama);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtKode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmDataKelompokPersediaan";
            this.Text = "frmDataKelompokPersediaan";
            this.Load += new System.EventHandler(this.frmDataKelompokPersediaan_Load);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtKode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtNama, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtSatuan, 0);
            this.Controls.SetChildIndex(this.gbAkuntansi, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtGudang, 0);
            this.Controls.SetChildIndex(this.btnKode, 0);
            this.Controls.SetChildIndex(this.buttonImg1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel20001, 0);
            this.panel20001.ResumeLayout(false);
            this.panel20001.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonImg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iNVENTORYGROUPBindingSource)).EndInit();
            this.gbAkuntansi.ResumeLayout(false);
            this.gbAkuntansi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReturPenjualan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReturPembelian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHargaPokok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPenjualan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPersediaan)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BriviVan.Components.ButtonImg buttonImg1;
        private BriviVan.Components.ButtonImg btnKode;
        private System.Windows.Forms.TextBox txtGudang;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbAkuntansi;
        private BriviVan.Components.ButtonImg btnReturPenjualan;
        private BriviVan.Components.ButtonImg btnReturPembelian;
        private BriviVan.Components.ButtonImg btnHargaPokok;
        private BriviVan.Components.ButtonImg btnPenjualan;
        private BriviVan.Components.ButtonImg btnPersediaan;
        private System.Windows.Forms.TextBox txtReturPenjualan;
        private System.Windows.Forms.Label lbReturPenjualan;
        private System.Windows.Forms.TextBox txtReturPembelian;
        private System.Windows.Forms.Label lbReturPembelian;
        private System.Windows.Forms.TextBox txtPersediaan;
        private System.Windows.Forms.Label lbPersediaan;
        private System.Windows.Forms.TextBox txtPendapatan;
        private System.Windows.Forms.Label lbPenjualan;
        private System.Windows.Forms.TextBox txtHargaPokok;
        private System.Windows.Forms.Label lbHargaPokok;
        private System.Windows.Forms.TextBox txtSatuan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNama;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtKode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbAverage;
        private System.Windows.Forms.RadioButton rbLIFO;
        private System.Windows.Forms.RadioButton rbFIFO;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbJasa;
        private System.Windows.Forms.RadioButton rbPersediaan;
        private System.Windows.Forms.CheckBox cbRakitan;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnBatal;
        private System.Windows.Forms.Button btnSimpan;
        private System.Windows.Forms.BindingSource iNVENTORYGROUPBindingSource;
    }
}
