/*
 * Shows an About dialog whose title and labels are filled from the executing assembly's name and
 * version, and closes it when OK is clicked.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PDFDigitalSigner
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            AssemblyName Name = Assembly.GetExecutingAssembly().GetName();
            this.Text = "About " + Name.Name;
            lblProductName.Text = Name.Name;
            lblVersion.Text = "Version " + Name.Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
