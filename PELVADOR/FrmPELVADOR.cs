/*
 * Form hosting the panel and viewer controls that CA drives.
 */
using System.Windows.Forms;

namespace PELVADOR
{
    public partial class FrmPELVADOR : Form
    {
        public FrmPELVADOR()
        {
            InitializeComponent();
        }
    }
}
