/*
 * Shows a fixed dialog with the given title as both caption and label, plus the running assembly's
 * version, closed by OK or Enter.
 */
using System.Reflection;
using System.Windows.Forms;

namespace MBRtuMaster
{
    //關於程式
    public partial class AboutBox1 : Form
    {
        public AboutBox1(string title)
        {
            InitializeComponent();
            Text = title;
            lblTitle.Text = title;
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
