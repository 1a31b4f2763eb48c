namespace PDFDigitalSigner
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.lblCertName = new System.Windows.Forms.Label();
            this.lblCardPin = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblBy = new System.Windows.Forms.Label();
            this.lblImage = new System.Windows.Forms.Label();
            this.txtBy = new System.Windows.Forms.TextBox();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.txtLoc = new System.Windows.Forms.TextBox();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.txtImagePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.chkAllPages = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.chkRightToLeft = new System.Windows.Forms.CheckBox();
            this.cmdApply = new System.Windows.Forms.Button();
            this.chkLastPage = new System.Windows.Forms.CheckBox();
            this.cmbCert = new System.Windows.Forms.ComboBox();
            this.btnSign = new System.Windows.Forms.Button();
            this.grTestSign = new System.Windows.Forms.GroupBox();
            this.btnBrowsePDF = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.grSignVisible = new System.Windows.Forms.GroupBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.btnAbout = new System.Windows.Forms.Button();
            this.rbBackground = new System.Windows.Forms.RadioButton();
            this.rbAndText = new System.Windows.Forms.RadioButton();
            this.rbNoText = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.grTestSign.SuspendLayout();
            this.grSignVisible.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCertName
            // 
            this.lblCertName.AutoSize = true;
            this.lblCertName.Location = new System.Drawing.Point(12, 29);
            this.lblCertName.Name = "lblCertName";
            this.lblCertName.Size = new System.Drawing.Size(91, 13);
            this.lblCertName.TabIndex = 0;
            this.lblCertName.Text = "Certificate Name :";
            // 
            // lblCardPin
            // 
            this.lblCardPin.AutoSize = true;
            this.lblCardPin.Location = new System.Drawing.Point(12, 55);
            this.lblCardPin.Name = "lblCardPin";
            this.lblCardPin.Size = new System.Drawing.Size(56, 13);
            this.lblCardPin.TabIndex = 1;
            this.lblCardPin.Text = "Card PIN :";
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(17, 29);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(31, 13);
            this.lblLeft.TabIndex = 2;
            this.lblLeft.Text = "Left :";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(143, 29);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(32, 13);
            this.lblTop.TabIndex = 3;
            this.lblTop.Text = "Top :";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(17, 55);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(44, 13);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "Width : ";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(143, 55);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(44, 13);
            this.lblHeight.TabIndex = 5;
            this.lblHeight.Text = "Height :";
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(19, 129);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(38, 13);
            this.lblPage.TabIndex = 6;
            this.lblPage.Text = "Page :";
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(19, 216);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(88, 13);
            this.lblReason.TabIndex = 7;
            this.lblReason.Text = "Signing Reason :";
            this.lblReason.Click += new System.EventHandler(this.lblReason_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(19, 242);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(92, 13);
            this.lblLocation.TabIndex = 8;
            this.lblLocation.Text = "Signing Location :";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(19, 268);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(105, 13);
            this.lblInfo.TabIndex = 9;
            this.lblInfo.Text = "Contact Information :";
            // 
            // lblBy
            // 
            this.lblBy.AutoSize = true;
            this.lblBy.Location = new System.Drawing.Point(19, 294);
            this.lblBy.Name = "lblBy";
            this.lblBy.Size = new System.Drawing.Size(61, 13);
            this.lblBy.TabIndex = 10;
            this.lblBy.Text = "Signed By :";
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(301, 29);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(86, 13);
            this.lblImage.TabIndex = 12;
            this.lblImage.Text = "Image File Path :";
            // 
            // txtBy
            // 
            this.txtBy.Location = new System.Drawing.Point(130, 291);
            this.txtBy.Name = "txtBy";
            this.txtBy.Size = new System.Drawing.Size(131, 20);
            this.txtBy.TabIndex = 15;
            this.txtBy.TextChanged += new System.EventHandler(this.txtBy_TextChanged);
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(130, 265);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(131, 20);
            this.txtInfo.TabIndex = 14;
            this.txtInfo.TextChanged += new System.EventHandler(this.txtInfo_TextChanged);
            // 
            // txtLoc
            // 
            this.txtLoc.Location = new System.Drawing.Point(130, 239);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(131, 20);
            this.txtLoc.TabIndex = 13;
            this.txtLoc.TextChanged += new System.EventHandler(this.txtLoc_TextChanged);
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(130, 213);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(131, 20);
            this.txtReason.TabIndex = 12;
            this.txtReason.TextChanged += new System.EventHandler(this.txtReason_TextChanged);
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(130, 126);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(131, 20);
            this.txtPage.TabIndex = 9;
            this.txtPage.TextChanged += new System.EventHandler(this.txtPage_TextChanged);
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(195, 52);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(64, 20);
            this.txtHeight.TabIndex = 7;
            this.txtHeight.Text = "100";
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(64, 52);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(64, 20);
            this.txtWidth.TabIndex = 6;
            this.txtWidth.Text = "100";
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(195, 26);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(64, 20);
            this.txtTop.TabIndex = 5;
            this.txtTop.Text = "50";
            this.txtTop.TextChanged += new System.EventHandler(this.txtTop_TextChanged);
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(64, 26);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(64, 20);
            this.txtLeft.TabIndex = 4;
            this.txtLeft.Text = "50";
            this.txtLeft.TextChanged += new System.EventHandler(this.txtLeft_TextChanged);
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new System.Drawing.Point(123, 52);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(131, 20);
            this.txtPIN.TabIndex = 1;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            // 
            // txtImagePath
            // 
            this.txtImagePath.Location = new System.Drawing.Point(393, 26);
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.Size = new System.Drawing.Size(260, 20);
            this.txtImagePath.TabIndex = 20;
            this.txtImagePath.TextChanged += new System.EventHandler(this.txtImagePath_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(662, 26);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(25, 20);
            this.btnBrowse.TabIndex = 19;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(307, 52);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(380, 344);
            this.pbImage.TabIndex = 27;
            this.pbImage.TabStop = false;
            // 
            // chkVisible
            // 
            this.chkVisible.AutoSize = true;
            this.chkVisible.Checked = true;
            this.chkVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVisible.Location = new System.Drawing.Point(15, 81);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Size = new System.Drawing.Size(113, 17);
            this.chkVisible.TabIndex = 16;
            this.chkVisible.Text = "Signature is visible";
            this.chkVisible.UseVisualStyleBackColor = true;
            this.chkVisible.CheckedChanged += new System.EventHandler(this.chkVisible_CheckedChanged);
            // 
            // chkAllPages
            // 
            this.chkAllPages.AutoSize = true;
            this.chkAllPages.Location = new System.Drawing.Point(130, 152);
            this.chkAllPages.Name = "chkAllPages";
            this.chkAllPages.Size = new System.Drawing.Size(130, 17);
            this.chkAllPages.TabIndex = 10;
            this.chkAllPages.Text = "Signature to All Pages";
            this.chkAllPages.UseVisualStyleBackColor = true;
            this.chkAllPages.CheckedChanged += new System.EventHandler(this.chkAllPages_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(451, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(532, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkRightToLeft
            // 
            this.chkRightToLeft.AutoSize = true;
            this.chkRightToLeft.Location = new System.Drawing.Point(22, 91);
            this.chkRightToLeft.Name = "chkRightToLeft";
            this.chkRightToLeft.Size = new System.Drawing.Size(151, 17);
            this.chkRightToLeft.TabIndex = 8;
            this.chkRightToLeft.Text = "RightToLeft Text Direction";
            this.chkRightToLeft.UseVisualStyleBackColor = true;
            this.chkRightToLeft.CheckedChanged += new System.EventHandler(this.chkRightToLeft_CheckedChanged);
            // 
            // cmdApply
            // 
            this.cmdApply.Location = new System.Drawing.Point(612, 520);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(75, 23);
            this.cmdApply.TabIndex = 21;
            this.cmdApply.Text = "Apply";
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // chkLastPage
            // 
            this.chkLastPage.AutoSize = true;
            this.chkLastPage.Location = new System.Drawing.Point(130, 175);
            this.chkLastPage.Name = "chkLastPage";
            this.chkLastPage.Size = new System.Drawing.Size(134, 17);
            this.chkLastPage.TabIndex = 11;
            this.chkLastPage.Text = "Signature to Last Page";
            this.chkLastPage.UseVisualStyleBackColor = true;
            this.chkLastPage.CheckedChanged += new System.EventHandler(this.chkLastPage_CheckedChanged);
            // 
            // cmbCert
            // 
            this.cmbCert.FormattingEnabled = true;
            this.cmbCert.Location = new System.Drawing.Point(123, 25);
            this.cmbCert.Name = "cmbCert";
            this.cmbCert.Size = new System.Drawing.Size(130, 21);
            this.cmbCert.Sorted = true;
            this.cmbCert.TabIndex = 0;
            this.cmbCert.SelectedIndexChanged += new System.EventHandler(this.cmbCert_SelectedIndexChanged);
            // 
            // btnSign
            // 
            this.btnSign.Location = new System.Drawing.Point(590, 16);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(75, 23);
            this.btnSign.TabIndex = 30;
            this.btnSign.Text = "Sign";
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // grTestSign
            // 
            this.grTestSign.Controls.Add(this.btnBrowsePDF);
            this.grTestSign.Controls.Add(this.btnSign);
            this.grTestSign.Controls.Add(this.txtPath);
            this.grTestSign.Location = new System.Drawing.Point(14, 459);
            this.grTestSign.Name = "grTestSign";
            this.grTestSign.Size = new System.Drawing.Size(674, 55);
            this.grTestSign.TabIndex = 31;
            this.grTestSign.TabStop = false;
            this.grTestSign.Text = "Test Sign";
            // 
            // btnBrowsePDF
            // 
            this.btnBrowsePDF.Location = new System.Drawing.Point(551, 16);
            this.btnBrowsePDF.Name = "btnBrowsePDF";
            this.btnBrowsePDF.Size = new System.Drawing.Size(33, 23);
            this.btnBrowsePDF.TabIndex = 31;
            this.btnBrowsePDF.Text = "...";
            this.btnBrowsePDF.UseVisualStyleBackColor = true;
            this.btnBrowsePDF.Click += new System.EventHandler(this.btnBrowsePDF_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(16, 19);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(529, 20);
            this.txtPath.TabIndex = 30;
            // 
            // grSignVisible
            // 
            this.grSignVisible.Controls.Add(this.chkDate);
            this.grSignVisible.Controls.Add(this.txtBy);
            this.grSignVisible.Controls.Add(this.lblLeft);
            this.grSignVisible.Controls.Add(this.chkLastPage);
            this.grSignVisible.Controls.Add(this.lblTop);
            this.grSignVisible.Controls.Add(this.lblWidth);
            this.grSignVisible.Controls.Add(this.chkRightToLeft);
            this.grSignVisible.Controls.Add(this.lblHeight);
            this.grSignVisible.Controls.Add(this.lblPage);
            this.grSignVisible.Controls.Add(this.lblReason);
            this.grSignVisible.Controls.Add(this.chkAllPages);
            this.grSignVisible.Controls.Add(this.lblLocation);
            this.grSignVisible.Controls.Add(this.lblInfo);
            this.grSignVisible.Controls.Add(this.lblBy);
            this.grSignVisible.Controls.Add(this.txtInfo);
            this.grSignVisible.Controls.Add(this.txtLoc);
            this.grSignVisible.Controls.Add(this.txtLeft);
            this.grSignVisible.Controls.Add(this.txtReason);
            this.grSignVisible.Controls.Add(this.txtTop);
            this.grSignVisible.Controls.Add(this.txtPage);
            this.grSignVisible.Controls.Add(this.txtWidth);
            this.grSignVisible.Controls.Add(this.txtHeight);
            this.grSignVisible.Location = new System.Drawing.Point(15, 101);
            this.grSignVisible.Name = "grSignVisible";
            this.grSignVisible.Size = new System.Drawing.Size(276, 352);
            this.grSignVisible.TabIndex = 32;
            this.grSignVisible.TabStop = false;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(24, 322);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(73, 17);
            this.chkDate.TabIndex = 17;
            this.chkDate.Text = "Sign Date";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(15, 520);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 23);
            this.btnAbout.TabIndex = 33;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // rbBackground
            // 
            this.rbBackground.AutoSize = true;
            this.rbBackground.Checked = true;
            this.rbBackground.Location = new System.Drawing.Point(307, 402);
            this.rbBackground.Name = "rbBackground";
            this.rbBackground.Size = new System.Drawing.Size(133, 17);
            this.rbBackground.TabIndex = 34;
            this.rbBackground.TabStop = true;
            this.rbBackground.Text = "Image As  Background";
            this.rbBackground.UseVisualStyleBackColor = true;
            this.rbBackground.CheckedChanged += new System.EventHandler(this.rbBackground_CheckedChanged);
            // 
            // rbAndText
            // 
            this.rbAndText.AutoSize = true;
            this.rbAndText.Location = new System.Drawing.Point(307, 419);
            this.rbAndText.Name = "rbAndText";
            this.rbAndText.Size = new System.Drawing.Size(100, 17);
            this.rbAndText.TabIndex = 35;
            this.rbAndText.Text = "Image And Text";
            this.rbAndText.UseVisualStyleBackColor = true;
            this.rbAndText.CheckedChanged += new System.EventHandler(this.rbAndText_CheckedChanged);
            // 
            // rbNoText
            // 
            this.rbNoText.AutoSize = true;
            this.rbNoText.Location = new System.Drawing.Point(307, 436);
            this.rbNoText.Name = "rbNoText";
            this.rbNoText.Size = new System.Drawing.Size(120, 17);
            this.rbNoText.TabIndex = 36;
            this.rbNoText.Text = "Image With No Text";
            this.rbNoText.UseVisualStyleBackColor = true;
            this.rbNoText.CheckedChanged += new System.EventHandler(this.rbNoText_CheckedChanged);
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 555);
            this.Controls.Add(this.rbNoText);
            this.Controls.Add(this.rbAndText);
            this.Controls.Add(this.rbBackground);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.grSignVisible);
            this.Controls.Add(this.chkVisible);
            this.Controls.Add(this.grTestSign);
            this.Controls.Add(this.cmbCert);
            this.Controls.Add(this.cmdApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtImagePath);
            this.Controls.Add(this.txtPIN);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.lblCardPin);
            this.Controls.Add(this.lblCertName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSettings";
            this.Text = "PDFSigner Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.grTestSign.ResumeLayout(false);
            this.grTestSign.PerformLayout();
            this.grSignVisible.ResumeLayout(false);
            this.grSignVisible.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCertName;
        private System.Windows.Forms.Label lblCardPin;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblBy;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.TextBox txtBy;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.TextBox txtLoc;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.TextBox txtImagePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.CheckBox chkAllPages;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.CheckBox chkRightToLeft;
        private System.Windows.Forms.Button cmdApply;
        private System.Windows.Forms.CheckBox chkLastPage;
        private System.Windows.Forms.ComboBox cmbCert;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.GroupBox grTestSign;
        private System.Windows.Forms.Button btnBrowsePDF;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.GroupBox grSignVisible;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.RadioButton rbBackground;
        private System.Windows.Forms.RadioButton rbAndText;
        private System.Windows.Forms.RadioButton rbNoText;
    }
}
