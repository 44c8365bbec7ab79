using System.Windows.Forms;

namespace ClassLibrary_communication
{
    /// <summary>
    /// Created by Class_communication and never shown.
    /// </summary>
    public partial class Form_wait : Form
    {
        public Form_wait()
        {
            InitializeComponent();
        }
    }
}
