using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.Pomocnicze
{
    /// <summary>
    /// The window shown while the program starts (the databases open); the main window hides it
    /// when it is shown.
    /// </summary>
    public partial class frmSplash : KryptonForm
    {
        public frmSplash()
        {
            InitializeComponent();
            labelName.Text = Application.ProductName;
            labelVersion.Text = Application.ProductVersion;
        }
    }
}
