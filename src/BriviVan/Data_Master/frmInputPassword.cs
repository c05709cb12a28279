/*
 * Declares an empty form class with no members beyond Form's own.
 */
namespace BriviVan.Data_Master
{
    public class frmInputPassword : System.Windows.Forms.Form
    {
    }
}
