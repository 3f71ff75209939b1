/*
 * Borderless centred form with wait cursor; only designer layout, no behaviour.
 */
using System.Windows.Forms;

namespace myVideoDB
{
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
