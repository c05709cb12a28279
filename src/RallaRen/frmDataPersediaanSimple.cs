/*
 * Builds a fixed-layout Windows Forms dialog for entering one inventory item: code, name, group,
 * unit, warehouse, item kind, costing method and prices. The constructor builds every control, and
 * Dispose releases the container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriviVan;
using BriviVan.Components;
using FirebirdSql.Data.FirebirdClient;

namespace RallaRen
{
    public class frmDataPersediaanSimple : frmStandar
    {
        #region "Visual Studio Generate"
        private Panel panel4;
        private Button btnBatal;
        private Button btnSimpan;
        private ButtonImg buttonImg3;
        private ButtonImg buttonImg1;
        private ButtonImg btnKode;
        private TextBox txtGudang;
        private Label label6;
        private TextBox txtSatuan;
        private Label label7;
        private TextBox txtKelompokPersediaan;
        private TextBox txtNamaPersediaan;
        private TextBox txtKodePersediaan;
        private Label label4;
        private Label label2;
        private Label label1;
        private GroupBox groupBox2;
        private CheckBox cbSerial;
        private RadioButton rbJasa;
        /// <summary>
        /// Non-Persediaan starts hidden, so only Persediaan and Jasa show as item kinds.
        /// </summary>
        private RadioButton rbNonPersediaan;
        private RadioButton rbPersediaan;
        private CheckBox cbRakitan;
        private CheckBox cbKonsinyasi;
        private CheckBox cbExDate;
        private GroupBox groupBox1;
        /// <summary>
        /// Average starts checked, as do Persediaan and Rakitan.
        /// </summary>
        private RadioButton rbAverage;
        private RadioButton rbLIFO;
        private RadioButton rbFIFO;
        private GroupBox gbInfoHarga;
        /// <summary>
        /// Both price boxes start as "0.00".
        /// </summary>
        private TextBox txtHargaBeli;
        private TextBox txtHargaJual;
        private Label lbHargaJual;
        private Label lbInfoHargaPokok;
        private Label lbHPP;
        private Label lbHargaBeliTerakhir;

        /// <summary>
        /// Never assigned here, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmDataPersediaanSimple()
        {
            // Also resizes panel20001, panel10001 and lbInfoDataMaster, which frmStandar declares.
            // The base constructor runs first, so those controls already exist.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whatever the disposing flag, so the base form always cleans up.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new Panel();
            this.btnBatal = new Button();
            this.btnSimpan = new Button();
            this.buttonImg3 = new BriviVan.Components.ButtonImg();
            this.buttonImg1 = new BriviVan.Components.ButtonImg();
            this.btnKode = new BriviVan.Components.ButtonImg();
            this.txtGudang = new TextBox();
            this.label6 = new Label();
            this.txtSatuan = new TextBox();
            this.label7 = new Label();
            this.txtKelompokPersediaan = new TextBox();
            this.txtNamaPersediaan = new TextBox();
            this.txtKodePersediaan = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbSerial = new System.Windows.Forms.CheckBox();
            this.rbJasa = new System.Windows.Forms.RadioButton();
            this.rbNonPersediaan = new System.Windows.Forms.RadioButton();
            this.cbRakitan = new System.Windows.Forms.CheckBox();
            this.cbKonsinyasi = new System.Windows.Forms.CheckBox();
            this.cbExDate = new System.Windows.Forms.CheckBox();
            this.rbPersediaan = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAverage = new System.Windows.Forms.RadioButton();
            this.rbLIFO = new System.Windows.Forms.RadioButton();
            this.rbFIFO = new System.Windows.Forms.RadioButton();
            this.gbInfoHarga = new GroupBox();
            this.txtHargaBeli = new TextBox();
            this.txtHargaJual = new TextBox();
            this.lbHargaJual = new System.Windows.Forms.Label();
            this.lbInfoHargaPokok = new System.Windows.Forms.Label();
            this.lbHPP = new System.Windows.Forms.Label();
            this.lbHargaBeliTerakhir = new System.Windows.Forms.Label();
            this.panel20001.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonImg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonImg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKode)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbInfoHarga.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel20001
            // 
            this.panel20001.Size = new System.Drawing.Size(380, 60);
            // 
            // panel10001
            // 
            this.panel10001.Size = new System.Drawing.Size(360 - 20, 2);
            // 
            // lbInfoDataMaster
            // 
            this.lbInfoDataMaster.Location = new System.Drawing.Point(130, 14);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.panel4.Controls.Add(this.btnBatal);
            this.panel4.Controls.Add(this.btnSimpan);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 313);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(380, 38);
            this.panel4.TabIndex = 150;
            // 
            // btnBatal
            // 
            this.btnBatal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatal.Location = new System.Drawing.Point(249, 7);
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.Size = new System.Drawing.Size(62, 25);
            this.btnBatal.TabIndex = 6;
            this.btnBatal.Text = "&Batal";
            // 
            // btnSimpan
            // 
            this.btnSimpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpan.Location = new System.Drawing.Point(313, 7);
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.Size = new System.Drawing.Size(62, 25);
            this.btnSimpan.TabIndex = 5;
            this.btnSimpan.Text = "&Simpan";
            // 
            // buttonImg3
            // 
            this.buttonImg3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonImg3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonImg3.DownImage = null;
            this.buttonImg3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.buttonImg3.HoverImage = null;
            this.buttonImg3.Location = new System.Drawing.Point(348, 114);
            this.buttonImg3.Name = "buttonImg3";
            this.buttonImg3.NormalImage = null;
            this.buttonImg3.Size = new System.Drawing.Size(22, 22);
            this.buttonImg3.TabIndex = 165;
            this.buttonImg3.TabStop = false;
            this.buttonImg3.Tag = "600";
            this.buttonImg3.Text = "Cari";
            // 
            // buttonImg1
            // 
            this.buttonImg1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonImg1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonImg1.DownImage = null;
            this.buttonImg1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.buttonImg1.HoverImage = null;
            this.buttonImg1.Location = new System.Drawing.Point(348, 162);
            this.buttonImg1.Name = "buttonImg1";
            this.buttonImg1.NormalImage = null;
            this.buttonImg1.Size = new System.Drawing.Size(22, 22);
            this.buttonImg1.TabIndex = 164;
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
            this.btnKode.Location = new System.Drawing.Point(348, 138);
            this.btnKode.Name = "btnKode";
            this.btnKode.NormalImage = null;
            this.btnKode.Size = new System.Drawing.Size(22, 22);
            this.btnKode.TabIndex = 163;
            this.btnKode.TabStop = false;
            this.btnKode.Tag = "600";
            this.btnKode.Text = "Cari";
            // 
            // txtGudang
            // 
            this.txtGudang.BackColor = System.Drawing.SystemColors.Window;
            this.txtGudang.Location = new System.Drawing.Point(71, 162);
            this.txtGudang.Name = "txtGudang";
            this.txtGudang.ReadOnly = true;
            this.txtGudang.Size = new System.Drawing.Size(274, 22);
            this.txtGudang.TabIndex = 162;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 161;
            this.label6.Text = "Gudang :";
            // 
            // txtSatuan
            // 
            this.txtSatuan.BackColor = System.Drawing.SystemColors.Window;
            this.txtSatuan.Location = new System.Drawing.Point(71, 138);
            this.txtSatuan.Name = "txtSatuan";
            this.txtSatuan.ReadOnly = true;
            this.txtSatuan.Size = new System.Drawing.Size(274, 22);
            this.txtSatuan.TabIndex = 160;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 159;
            this.label7.Text = "Satuan :";
            // 
            // txtKelompokPersediaan
            // 
            this.txtKelompokPersediaan.BackColor = System.Drawing.SystemColors.Window;
            this.txtKelompokPersediaan.Location = new System.Drawing.Point(71, 114);
            this.txtKelompokPersediaan.Name = "txtKelompokPersediaan";
            this.txtKelompokPersediaan.ReadOnly = true;
            this.txtKelompokPersediaan.Size = new System.Drawing.Size(274, 22);
            this.txtKelompokPersediaan.TabIndex = 154;
            // 
            // txtNamaPersediaan
            // 
            this.txtNamaPersediaan.Location = new System.Drawing.Point(71, 90);
            this.txtNamaPersediaan.Name = "txtNamaPersediaan";
            this.txtNamaPersediaan.Size = new System.Drawing.Size(299, 22);
            this.txtNamaPersediaan.TabIndex = 152;
            // 
            // txtKodePersediaan
            // 
            this.txtKodePersediaan.Location = new System.Drawing.Point(71, 66);
            this.txtKodePersediaan.Name = "txtKodePersediaan";
            this.txtKodePersediaan.Size = new System.Drawing.Size(299, 22);
            this.txtKodePersediaan.TabIndex = 151;
            //
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 158;
            this.label4.Text = "Kelompok :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 156;
            this.label2.Text = "Nama : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 155;
            this.label1.Text = "Kode :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbSerial);
            this.groupBox2.Controls.Add(this.rbJasa);
            this.groupBox2.Controls.Add(this.rbNonPersediaan);
            this.groupBox2.Controls.Add(this.rbPersediaan);
            this.groupBox2.Controls.Add(this.cbRakitan);
            this.groupBox2.Controls.Add(this.cbKonsinyasi);
            this.groupBox2.Controls.Add(this.cbExDate);
            this.groupBox2.Location = new System.Drawing.Point(229, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(143, 110);
            this.groupBox2.TabIndex = 166;
            this.groupBox2.TabStop = false;
            // 
            // cbSerial
            // 
            this.cbSerial.AutoSize = true;
            this.cbSerial.Location = new System.Drawing.Point(6, 75);
            this.cbSerial.Name = "cbSerial";
            this.cbSerial.Size = new System.Drawing.Size(113, 17);
            this.cbSerial.TabIndex = 4;
            this.cbSerial.Text = "Pakai Nomor Seri";
            this.cbSerial.UseVisualStyleBackColor = true;
            // 
            // rbJasa
            // 
            this.rbJasa.AutoSize = true;
            this.rbJasa.Location = new System.Drawing.Point(6, 25);
            this.rbJasa.Name = "rbJasa";
            this.rbJasa.Size = new System.Drawing.Size(46, 17);
            this.rbJasa.TabIndex = 1;
            this.rbJasa.TabStop = true;
            this.rbJasa.Text = "Jasa";
            this.rbJasa.UseVisualStyleBackColor = true;
            // 
            // rbNonPersediaan
            // 
            this.rbNonPersediaan.AutoSize = true;
            this.rbNonPersediaan.Location = new System.Drawing.Point(6, 42);
            this.rbNonPersediaan.Name = "rbNonPersediaan";
            this.rbNonPersediaan.Size = new System.Drawing.Size(107, 17);
            this.rbNonPersediaan.TabIndex = 3;
            this.rbNonPersediaan.TabStop = true;
            this.rbNonPersediaan.Text = "Non-Persediaan";
            this.rbNonPersediaan.UseVisualStyleBackColor = true;
            this.rbNonPersediaan.Visible = false;
            // 
            // cbRakitan
            // 
            this.cbRakitan.Checked = true;
            this.cbRakitan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRakitan.Location = new System.Drawing.Point(6, 59);
            this.cbRakitan.Name = "cbRakitan";
            this.cbRakitan.Size = new System.Drawing.Size(115, 17);
            this.cbRakitan.TabIndex = 3;
            this.cbRakitan.Text = "Rakitan";
            this.cbRakitan.UseVisualStyleBackColor = true;
            // 
            // cbKonsinyasi
            // 
            this.cbKonsinyasi.AutoSize = true;
            this.cbKonsinyasi.Location = new System.Drawing.Point(6, 112);
            this.cbKonsinyasi.Name = "cbKonsinyasi";
            this.cbKonsinyasi.Size = new System.Drawing.Size(80, 17);
            this.cbKonsinyasi.TabIndex = 5;
            this.cbKonsinyasi.Text = "Konsinyasi";
            this.cbKonsinyasi.UseVisualStyleBackColor = true;
            // 
            // cbExDate
            // 
            this.cbExDate.AutoSize = true;
            this.cbExDate.Location = new System.Drawing.Point(6, 91);
            this.cbExDate.Name = "cbExDate";
            this.cbExDate.Size = new System.Drawing.Size(135, 17);
            this.cbExDate.TabIndex = 6;
            this.cbExDate.Text = "Tanggal Kadaluwarsa";
            this.cbExDate.UseVisualStyleBackColor = true;
            // 
            // rbPersediaan
            // 
            this.rbPersediaan.AutoSize = true;
            this.rbPersediaan.Checked = true;
            this.rbPersediaan.Location = new System.Drawing.Point(6, 9);
            this.rbPersediaan.Name = "rbPersediaan";
            this.rbPersediaan.Size = new System.Drawing.Size(81, 17);
            this.rbPersediaan.TabIndex = 0;
            this.rbPersediaan.TabStop = true;
            this.rbPersediaan.Text = "Persediaan";
            this.rbPersediaan.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbAverage);
            this.groupBox1.Controls.Add(this.rbLIFO);
            this.groupBox1.Controls.Add(this.rbFIFO);
            this.groupBox1.Location = new System.Drawing.Point(12, 190);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 37);
            this.groupBox1.TabIndex = 167;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Metode Harga Pokok";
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
            // gbInfoHarga
            // 
            this.gbInfoHarga.Controls.Add(this.txtHargaBeli);
            this.gbInfoHarga.Controls.Add(this.txtHargaJual);
            this.gbInfoHarga.Controls.Add(this.lbHargaJual);
            this.gbInfoHarga.Controls.Add(this.lbInfoHargaPokok);
            this.gbInfoHarga.Controls.Add(this.lbHPP);
            this.gbInfoHarga.Controls.Add(this.lbHargaBeliTerakhir);
            this.gbInfoHarga.Location = new System.Drawing.Point(12, 228);
            this.gbInfoHarga.Name = "gbInfoHarga";
            this.gbInfoHarga.Size = new System.Drawing.Size(211, 76);
            this.gbInfoHarga.TabIndex = 168;
            this.gbInfoHarga.TabStop = false;
            this.gbInfoHarga.Text = "Informasi Harga";
            // 
            // txtHargaBeli
            // 
            this.txtHargaBeli.Location = new System.Drawing.Point(114, 12);
            this.txtHargaBeli.Name = "txtHargaBeli";
            this.txtHargaBeli.Size = new System.Drawing.Size(93, 22);
            this.txtHargaBeli.TabIndex = 250;
            this.txtHargaBeli.Text = "0.00";
            this.txtHargaBeli.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHargaJual
            // 
            this.txtHargaJual.Location = new System.Drawing.Point(114, 49);
            this.txtHargaJual.Name = "txtHargaJual";
            this.txtHargaJual.Size = new System.Drawing.Size(93, 22);
            this.txtHargaJual.TabIndex = 251;
            this.txtHargaJual.Text = "0.00";
            this.txtHargaJual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbHargaJual
            // 
            this.lbHargaJual.AutoSize = true;
            this.lbHargaJual.Location = new System.Drawing.Point(6, 52);
            this.lbHargaJual.Name = "lbHargaJual";
            this.lbHargaJual.Size = new System.Drawing.Size(67, 13);
            this.lbHargaJual.TabIndex = 136;
            this.lbHargaJual.Text = "Harga Jual :";
            // 
            // lbInfoHargaPokok
            // 
            this.lbInfoHargaPokok.Location = new System.Drawing.Point(116, 34);
            this.lbInfoHargaPokok.Name = "lbInfoHargaPokok";
            this.lbInfoHargaPokok.Size = new System.Drawing.Size(92, 13);
            this.lbInfoHargaPokok.TabIndex = 133;
            this.lbInfoHargaPokok.Text = "0.00";
            this.lbInfoHargaPokok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHPP
            // 
            this.lbHPP.AutoSize = true;
            this.lbHPP.Location = new System.Drawing.Point(6, 34);
            this.lbHPP.Name = "lbHPP";
            this.lbHPP.Size = new System.Drawing.Size(79, 13);
            this.lbHPP.TabIndex = 132;
            this.lbHPP.Text = "Harga Pokok :";
            // 
            // lbHargaBeliTerakhir
            // 
            this.lbHargaBeliTerakhir.AutoSize = true;
            this.lbHargaBeliTerakhir.Location = new System.Drawing.Point(6, 20);
            this.lbHargaBeliTerakhir.Name = "lbHargaBeliTerakhir";
            this.lbHargaBeliTerakhir.Size = new System.Drawing.Size(110, 13);
            this.lbHargaBeliTerakhir.TabIndex = 130;
            this.lbHargaBeliTerakhir.Text = "Harga Beli Terakhir :";
            // 
            // frmDataPersediaanSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 351);
            this.Controls.Add(this.gbInfoHarga);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonImg3);
            this.Controls.Add(this.buttonImg1);
            this.Controls.Add(this.btnKode);
            this.Controls.Add(this.txtGudang);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSatuan);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtKelompokPersediaan);
            this.Controls.Add(this.txtNamaPersediaan);
            this.Controls.Add(this.txtKodePersediaan);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel4);
            this.Name = "frmDataPersediaanSimple";
            this.Text = "frmDataPersediaanSimple";
            this.Controls.SetChildIndex(this.panel20001, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtKodePersediaan, 0);
            this.Controls.SetChildIndex(this.txtNamaPersediaan, 0);
            this.Controls.SetChildIndex(this.txtKelompokPersediaan, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtSatuan, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtGudang, 0);
            this.Controls.SetChildIndex(this.btnKode, 0);
            this.Controls.SetChildIndex(this.buttonImg1, 0);
            this.Controls.SetChildIndex(this.buttonImg3, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.gbInfoHarga, 0);
            this.panel20001.ResumeLayout(false);
            this.panel20001.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonImg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonImg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnKode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbInfoHarga.ResumeLayout(false);
            this.gbInfoHarga.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
