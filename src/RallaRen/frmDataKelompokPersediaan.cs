/*
 * Form whose designer-built controls bind to a record's KODE, NAMA, SATUAN, GUDANG and account
 * fields; its Load handler adds nothing.
 */
using System;
using System.Windows.Forms;

namespace RallaRen
{
    public partial class frmDataKelompokPersediaan : BriviVan.frmStandar
    {
        public frmDataKelompokPersediaan()
        {
            // Creates the controls and their bindings, which must exist before the form loads.
            InitializeComponent();
        }

        private void frmDataKelompokPersediaan_Load(object sender, EventArgs e)
        {

        }
    }
}
