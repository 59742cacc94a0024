/*
 * Window listing which COM-port lines drive and read the DAC.
 */
using System.Windows.Forms;

namespace Stereo_DAC_PORT_DLL
{
    public partial class Form_Interface : Form
    {
        public Form_Interface()
        {
            InitializeComponent();
        }
    }
}
