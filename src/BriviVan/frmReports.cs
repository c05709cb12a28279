/*
 * Declares another empty form class that adds nothing to Form.
 */
namespace BriviVan
{
    public class frmReports : System.Windows.Forms.Form
    {
    }
}
