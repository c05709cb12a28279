/*
 * Builds the main window as a flow of buttons followed by a result label. Three buttons each
 * create a fresh pick-list form, store it in FormRegistry, fill it, show it modally and, when it
 * closes with OK, copy a static field of that form's class into the label. The other two buttons
 * open data screens modally. Because ShowDialog blocks, the static field is read only after the
 * user has finished picking.
 */
using System;
using System.Windows.Forms;
using Bravivia;
using BriviVan.Data_Master;

namespace RallaRen
{
    /// <summary>
    /// Main window: one button a screen, and the key that the last pick-list handed back.
    /// </summary>
    public class frmMain : Form
    {
        internal Label lbHasil = new Label();

        public frmMain()
        {
            // The title is built once here, from Variables.DefaultGudangName as it stands when the
            // form is constructed.
            this.Text = Variables.AppName + " - " + Variables.DefaultGudangName;
            this.ClientSize = new System.Drawing.Size(560, 120);
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            AddButton(panel, "Persediaan", PilihPersediaan);
            AddButton(panel, "Satuan", PilihSatuan);
            AddButton(panel, "Pembelian", PilihPembelian);
            AddButton(panel, "Data Persediaan", delegate { new frmDataPersediaanSimple().ShowDialog(this); });
            AddButton(panel, "Kelompok Persediaan", delegate { new frmDataKelompokPersediaan().ShowDialog(this); });
            this.lbHasil.AutoSize = true;
            // Breaks the flow after the last button added, so the label placed next starts its own
            // row; this must run after every AddButton call.
            panel.SetFlowBreak(panel.Controls[panel.Controls.Count - 1], true);
            panel.Controls.Add(this.lbHasil);
            this.Controls.Add(panel);
        }

        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            panel.Controls.Add(button);
        }

        internal void PilihPersediaan(object sender, EventArgs e)
        {
            FormRegistry.PopUpPersediaan = new frmPopUpPersediaan();
            FormRegistry.PopUpPersediaan.RunDataPersediaan(Variables.DefaultGudang);
            // The picked key is read from a static field of the class, not from the instance just
            // shown.
            if (FormRegistry.PopUpPersediaan.ShowDialog(this) == DialogResult.OK)
                this.lbHasil.Text = "Persediaan: " + frmPopUpPersediaan.noindex;
        }

        internal void PilihSatuan(object sender, EventArgs e)
        {
            FormRegistry.PopUpPersediaan = new frmPopUpPersediaan();
            FormRegistry.PopUpPersediaan.RunDataSatuan("ISSATUANDASAR = 1");
            if (FormRegistry.PopUpPersediaan.ShowDialog(this) == DialogResult.OK)
                this.lbHasil.Text = "Satuan: " + frmPopUpPersediaan.noindex;
        }

        internal void PilihPembelian(object sender, EventArgs e)
        {
            FormRegistry.DataPopUp = new frmDataPopUp();
            FormRegistry.DataPopUp.RunDaftarPembelian("-1");
            if (FormRegistry.DataPopUp.ShowDialog(this) == DialogResult.OK)
                this.lbHasil.Text = "Pembelian: " + frmDataPopUp.resultKey;
        }
    }
}
