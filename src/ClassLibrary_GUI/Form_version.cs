/*
 * Shows the application's product version in label_version, which is set only after
 * InitializeComponent has created the label.
 */
using System.Windows.Forms;

namespace ClassLibrary_GUI
{
    /// <summary>
    /// 版本信息
    /// </summary>
    public partial class Form_version : Form
    {
        public Form_version()
        {
            InitializeComponent();
            label_version.Text = "软件版本: " + Application.ProductVersion;
        }
    }
}
