using System.Drawing;
using System.Windows.Forms;

namespace BriviVan
{
    /// <summary>
    /// Base window of the data screens: a header panel (panel20001) at the top holding the
    /// title label (lbInfoDataMaster) and the line under it (panel10001). The screens size these
    /// in their InitializeComponent, so they exist before it runs.
    /// </summary>
    public class frmStandar : Form
    {
        protected Panel panel20001;
        protected Panel panel10001;
        protected Label lbInfoDataMaster;

        public frmStandar()
        {
            this.panel20001 = new Panel();
            this.panel10001 = new Panel();
            this.lbInfoDataMaster = new Label();
            this.panel20001.Dock = DockStyle.Top;
            this.panel20001.Name = "panel20001";
            this.panel10001.Location = new Point(20, 48);
            this.panel10001.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel10001.Name = "panel10001";
            this.lbInfoDataMaster.AutoSize = true;
            this.lbInfoDataMaster.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.lbInfoDataMaster.Name = "lbInfoDataMaster";
            this.panel20001.Controls.Add(this.lbInfoDataMaster);
            this.panel20001.Controls.Add(this.panel10001);
            this.Controls.Add(this.panel20001);
            this.KeyPreview = true;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
