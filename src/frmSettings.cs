/*
 * Edits the signing settings kept in PDFSigner.ini next to the executable and lets the user run a
 * test signature with them. On load, LoadSettings fills the certificate list from the current
 * user's certificate store and copies each INI key into its control; SaveSettings writes every
 * control back under the "Common" section. A single dirty flag, m_bChanged, links the two: every
 * edit handler sets it, while loading, OK and Apply clear it. ChangeButtonsStatus turns that flag
 * into button states, so saving is offered only when something changed and the test Sign button
 * only when nothing is unsaved.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using PDFSignerDLL;
using FileOps;

namespace PDFDigitalSigner
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Dirty flag: true once any setting control has been edited since the last load or save.
        /// It is read only by ChangeButtonsStatus.
        /// </summary>
        bool m_bChanged;

        public frmSettings()
        {            
            InitializeComponent();
        }
        private void lblReason_Click(object sender, EventArgs e)
        {
                        
        }
      
        /// <summary>
        /// Same pattern as the other edit handlers: mark the settings dirty, then refresh which
        /// buttons are usable.
        /// </summary>
        private void txtReason_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                dlgOpenFile.Title = "Open Image";
                dlgOpenFile.Filter = "";
                // The filter string is description|pattern pairs joined by "|"; the twelve
                // placeholders hold six pairs, giving five image types plus "All Files".
                dlgOpenFile.Filter = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}",
                    "JPEG Files (*.JPG;*.JPEG;*.JPE;*.JFIF)", "*.JPG;*.JPEG;*.JPE;*.JFIF",
                    "BMP Files (*.BMP;*.DIB;*.RLE)", "*.BMP;*.DIB;*.RLE",
                    "GIF Files (*.GIF)", "*.GIF",
                    "TIFF Files (*.TIF;*.TIFF)", "*.TIF;*.TIFF",
                    "PNG Files (*.PNG)", "*.PNG",
                    "All Files (*.*)", "*.*");
                            
                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {
                    pbImage.SizeMode = PictureBoxSizeMode.Zoom;
                    // The new bitmap is assigned before the old one is disposed, so the PictureBox
                    // never holds a disposed image.
                    Image imgOld = pbImage.Image;
                    pbImage.Image = new Bitmap(dlgOpenFile.FileName);
                    if (imgOld != null)
                    {
                        imgOld.Dispose();
                    }
                    // Setting the path text fires txtImagePath_TextChanged, which marks the
                    // settings dirty.
                    txtImagePath.Text = dlgOpenFile.FileName;

                }
            }
            catch (Exception ex)
            {
                // Reached when, for example, the chosen file cannot be read as an image by the
                // Bitmap constructor; the current picture and path are left as they were.
                MessageBox.Show(ex.Message);    
            }
            
        }

        /// <summary>
        /// Saves and clears the dirty flag before closing. Compare btnCancel_Click, which closes
        /// without saving.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveSettings();

            m_bChanged = false;
            ChangeButtonsStatus();

            this.Close();
        }

        /// <summary>
        /// Setting control values here fires their TextChanged and CheckedChanged handlers, which
        /// set m_bChanged; frmSettings_Load clears the flag after this returns.
        /// </summary>
        private void LoadSettings()
        {
            cmbCert.Items.Clear();

            // X509Store with only a location opens that location's personal ("My") store.
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                // Each certificate is listed by its DNS-type name; FindStringExact keeps
                // certificates that share a name to a single entry.
                String name = cert.GetNameInfo(X509NameType.DnsName, false);
                if (cmbCert.FindStringExact(name) == -1)
                {
                    cmbCert.Items.Add(name);
                }
            }
           
            // SaveSettings builds the same path; the two must stay identical or saved values will
            // not be read back.
            string sSettingsFile=Application.StartupPath + "\\PDFSigner.ini";

            // The saved name is set as text, so it appears even if no certificate in the list has
            // that name.
            cmbCert.Text = INIUtility.INIRead(sSettingsFile, "Common", "Certificate Name", "");
            // The stored PIN is the Base64 text of DPAPI bytes that SaveSettings protects for the
            // current Windows user.
            txtPIN.Text = Program.UnprotectPIN(INIUtility.INIRead(sSettingsFile, "Common", "Card PIN", ""));
            // The fallback values apply only when a key is missing; they replace the 50/100
            // defaults set by the designer.
            txtLeft.Text = INIUtility.INIRead(sSettingsFile, "Common", "Left", "0");
            txtTop.Text = INIUtility.INIRead(sSettingsFile, "Common", "Top", "0");
            txtWidth.Text = INIUtility.INIRead(sSettingsFile, "Common", "Width", "50");
            txtHeight.Text = INIUtility.INIRead(sSettingsFile, "Common", "Height", "50");

            txtImagePath.Text = INIUtility.INIRead(sSettingsFile, "Common", "Image Path", "");
            // The picture is loaded only when the stored path names an existing file; otherwise
            // the path text is kept and the picture is left unchanged.
            if (File.Exists(txtImagePath.Text)) // there is an image in path
            {
                pbImage.SizeMode = PictureBoxSizeMode.Zoom;
                pbImage.Image = new Bitmap(txtImagePath.Text);
            }

            txtPage.Text = INIUtility.INIRead(sSettingsFile, "Common", "Page", "1");
            txtReason.Text = INIUtility.INIRead(sSettingsFile, "Common", "Signing Reason", "");
            txtLoc.Text = INIUtility.INIRead(sSettingsFile, "Common", "Signing Location", "");
            txtInfo.Text = INIUtility.INIRead(sSettingsFile, "Common", "Signer Contact Information", "");
            txtBy.Text = INIUtility.INIRead(sSettingsFile, "Common", "Signed By", "");
            
            // Flags are stored as "1" or "0"; any other value, including a missing key, reads as
            // unchecked here.
            if (INIUtility.INIRead(sSettingsFile, "Common", "Signing Date", "") == "1")
            {
                chkDate.Checked=true;
            }
            else
            {
                chkDate.Checked=false;
            }
            
            if (INIUtility.INIRead(sSettingsFile, "Common", "RightToLeft", "") == "1")
            {
                chkRightToLeft.Checked = true;
            }
            else
            {
                chkRightToLeft.Checked = false;
            }

            // Unlike the other flags, a missing key defaults to "1", so the signature is visible
            // unless explicitly turned off.
            if (INIUtility.INIRead(sSettingsFile, "Common", "Signature is Visible", "1") == "1")
            {
                chkVisible.Checked = true;
            }
            else
            {
                chkVisible.Checked = false;
            }

            // The Enabled values are set explicitly because CheckedChanged fires only when Checked
            // actually changes; if the box already had this value, the handler would not run.
            if (INIUtility.INIRead(sSettingsFile, "Common", "Signature to All Pages", "0") == "1")
            {
                chkAllPages.Checked = true;
                txtPage.Enabled = false;
                lblPage.Enabled = false;
                chkLastPage.Enabled = false;
            }
            else
            {
                chkAllPages.Checked = false;
                txtPage.Enabled = true;
                lblPage.Enabled = true;
                chkLastPage.Enabled = true;
            }

            // Runs after the all-pages block so it can override it. In the else branch, the page
            // field follows chkAllPages: with all-pages "1" and last-page "0", the page field
            // stays disabled rather than being re-enabled here.
            if (INIUtility.INIRead(sSettingsFile, "Common", "Signature to Last Page", "0") == "1")
            {
                chkLastPage.Checked = true;
                chkAllPages.Enabled = false;
                txtPage.Enabled = false;
                lblPage.Enabled = false;
            }
            else
            {
                chkLastPage.Checked = false;
                chkAllPages.Enabled = true;
                txtPage.Enabled = !chkAllPages.Checked;
                lblPage.Enabled = !chkAllPages.Checked;
            }

            // Codes match SaveSettings: "1" image and text, "2" image with no text, anything else
            // (including missing) image as background.
            string sSigPos = INIUtility.INIRead(sSettingsFile, "Common", "Signature Image Position", "0");
            switch (sSigPos)
            {
                case "1":
                    rbAndText.Checked = true;
                    break;
                case "2":
                    rbNoText.Checked = true;
                    break;
                default:
                    // The three radio buttons share the form as their container, so checking one
                    // clears the other two.
                    rbBackground.Checked = true;
                    break;
            }

        }

        /// <summary>
        /// Writes every key on each call, whether or not its control was edited.
        /// </summary>
        private void SaveSettings()
        {
            string sSettingsFile = Application.StartupPath + "\\PDFSigner.ini";

            INIUtility.INIWrite(sSettingsFile, "Common", "Certificate Name", cmbCert.Text);
            // The PIN is UTF-8 encoded, protected with DPAPI for the current Windows user, then
            // stored as Base64 text; only that same user can reverse it.
            INIUtility.INIWrite(sSettingsFile, "Common", "Card PIN", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(txtPIN.Text), null, DataProtectionScope.CurrentUser)));
            INIUtility.INIWrite(sSettingsFile, "Common", "Left", txtLeft.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Top", txtTop.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Width", txtWidth.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Height", txtHeight.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Image Path", txtImagePath.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Page", txtPage.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Signing Reason", txtReason.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Signing Location", txtLoc.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Signer Contact Information", txtInfo.Text);
            INIUtility.INIWrite(sSettingsFile, "Common", "Signed By", txtBy.Text);

            if (chkDate.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signing Date", "1");
            }
            else
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signing Date", "0");
            }

            if (chkRightToLeft.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "RightToLeft", "1");
            }
            else
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "RightToLeft", "0");
            }

            if (chkVisible.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature is Visible", "1");
            }
            else
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature is Visible", "0");
            }

            if (chkAllPages.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature to All Pages", "1");
            }
            else
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature to All Pages", "0");
            }

            if (chkLastPage.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature to Last Page", "1");
            }
            else
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature to Last Page", "0");
            }

            // Writes 0, 1 or 2 for the three radio buttons; if neither of the first two is
            // checked, "2" is written.
            if (rbBackground.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature Image Position", "0");
            }
            else if(rbAndText.Checked)
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature Image Position", "1");
            }
            else
            {
                INIUtility.INIWrite(sSettingsFile, "Common", "Signature Image Position", "2");
            }
        }

        /// <summary>
        /// Sign is the inverse of Apply and OK: a test signature is allowed only when there are no
        /// unsaved edits, and saving only when there are some.
        /// </summary>
        private void ChangeButtonsStatus()
        {
            btnSign.Enabled = !m_bChanged;
            cmdApply.Enabled = m_bChanged;
            btnOK.Enabled = m_bChanged;
        }

        /// <summary>
        /// The flag is cleared after LoadSettings because filling the controls triggers the edit
        /// handlers, which would otherwise leave the form marked dirty with nothing changed.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            LoadSettings();
            m_bChanged = false;
            ChangeButtonsStatus();
        }

        /// <summary>
        /// All-pages and last-page are mutually exclusive: checking either disables the other and
        /// the page number field.
        /// </summary>
        private void chkAllPages_CheckedChanged(object sender, EventArgs e)
        {
            bool bEna = chkAllPages.Checked; 
            txtPage.Enabled = !bEna;
            lblPage.Enabled = !bEna;
            chkLastPage.Enabled = !bEna;
            
            m_bChanged = true;
            ChangeButtonsStatus();
        }
       
        private void chkRightToLeft_CheckedChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            SaveSettings();
            m_bChanged = false;
            ChangeButtonsStatus();
           
        }

        /// <summary>
        /// Unsaved edits are discarded; the INI file keeps its last saved values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Mirror of chkAllPages_CheckedChanged with the roles of the two boxes swapped.
        /// </summary>
        private void chkLastPage_CheckedChanged(object sender, EventArgs e)
        {
            bool bEna = chkLastPage.Checked;
            txtPage.Enabled = !bEna;
            lblPage.Enabled = !bEna;
            chkAllPages.Enabled = !bEna;

            m_bChanged = true;
            ChangeButtonsStatus();
        }

        /// <summary>
        /// The chosen PDF path is only used for the test signature; txtPath has no change handler,
        /// so picking a file does not mark the settings dirty.
        /// </summary>
        private void btnBrowsePDF_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "PDF Files|*.pdf";
            dlg.Title = "Select a PDF File";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Signs the file named in txtPath and reports only success or failure. The button is
        /// enabled only when there are no unsaved edits, so the form's values have already been
        /// written to the INI file.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            bool bRes = PDFSignerDLL.PDFSignerDLL.Sign(txtPath.Text);
            if (bRes)
            {
                MessageBox.Show("The document signed successfully!");
            }
            else
            {
                MessageBox.Show("An error occurred during the signing process.");
            }
        }

        private void chkVisible_CheckedChanged(object sender, EventArgs e)
        {
            bool bEna = chkVisible.Checked;
            // Disabling the group box also disables every control inside it, so all position and
            // text fields are locked when the signature is not visible.
            grSignVisible.Enabled = bEna;

            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // Opened without a modal dialog, so each click opens another About window.
            AboutBox frmAbout = new AboutBox();
            frmAbout.Show();
        }

        private void cmbCert_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtImagePath_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtPIN_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtLeft_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtTop_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtHeight_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtPage_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtLoc_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtInfo_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void txtBy_TextChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void rbBackground_CheckedChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void rbAndText_CheckedChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }

        private void rbNoText_CheckedChanged(object sender, EventArgs e)
        {
            m_bChanged = true;
            ChangeButtonsStatus();
        }
    }
}
