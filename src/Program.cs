/*
 * Runs as a PDF signing tool whose mode depends on the command-line arguments. With no arguments
 * it shows the settings form. With four arguments it hands a file to a remote signing call. With
 * "i" or "u" it adds or removes a shell menu entry for PDF files. Any other first argument is
 * taken as a file path, which is signed with settings read from PDFSigner.ini. LoadSettings fills
 * the static fields that the one-argument SignDoc reads, so it must run first. Main returns 0 on
 * success and -1 on failure.
 */
using System;
using System.Windows.Forms;
using FileOps;
using PDFSignDll;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Security.Cryptography.X509Certificates;

namespace PDFDigitalSigner
{
    static class Program
    {
        /// <summary>
        /// Every setting is kept as the raw string from the ini file and is converted only where
        /// SignDoc uses it, so a malformed number shows up as a failed signing rather than a load
        /// error.
        /// </summary>
        static string sCertName;
        static string sPIN;
        static string sLeft;
        static string sTop;
        static string sWidth;
        static string sHeight;
        static string sImagePath;
        static string sPage;
        static string sReason;
        static string sLoc;
        static string sInfo;
        static string sBy;
        static string sBasic;
        static string sPos;
        static string sRightToLeft;
        static string sVisible;
        static string sAllPages;
        static string sLastPage;
        static string sSucMsg;
        static string sFailMsg;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, and the settings form
        /// runs on this thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            bool Ret;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Execution as Form
            if (args.Length == 0)
            {
                Application.Run(new frmSettings());
            }
            //Execution as Console
            else
            {
                // The argument count is tested before the "i" and "u" keywords, so "i" followed by
                // three more arguments is treated as remote signing. The third argument must parse
                // as UInt32, and this call sits outside any try.
                if (args.Length == 4) //remote signing
                {
                    Ret = SignDoc(args[0], args[1], Convert.ToUInt32(args[2]), args[3]);

                    if (!Ret)
                    {
                        return -1;
                    }
                }
                else if (args[0] == "i")
                {
                    Ret = RegProg();

                    if (!Ret)
                    {
                        return -1;
                    }
                }
                else if (args[0] == "u")
                {
                    Ret = UnregProg();

                    if (!Ret)
                    {
                        return -1;
                    }
                }
                else
                {
                    // SignDoc(string) reads the static fields, so they must be loaded before it is
                    // called.
                    LoadSettings();
                    Ret = SignDoc(args[0]);

                    if (!Ret)
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Fails if nothing is read for ".pdf". Otherwise it deletes the whole PDFDigitalSigner
        /// subtree under that key's shell, which takes the command subkey with it.
        /// </summary>
        static bool UnregProg()
        {
            bool Ret;

            try
            {
                RegUtility RU = new RegUtility();
                string RootValue;

                RootValue = RU.Read(".pdf");
                if (RootValue == null || RootValue == "")
                {
                    return false;
                }

                Ret = RU.DeleteSubKeyTree(RootValue + "\\shell\\" + "PDFDigitalSigner");
                if (!Ret)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the same key path that UnprotectPIN's caller chain expects to find: the entry for
        /// ".pdf" gives a root name, and the verb is written under root\shell\PDFDigitalSigner. Any
        /// exception, or a failed write, gives false.
        /// </summary>
        static bool RegProg()
        {
            bool Ret;

            try
            {
                RegUtility RU = new RegUtility();
                string RootValue;

                RootValue = RU.Read(".pdf");
                if (RootValue == null || RootValue == "")
                {
                    return false;
                }

                string ExecutablePath = Application.ExecutablePath;

                // This write creates the verb key with its display text. The command subkey is
                // written next, below it.
                Ret = RU.Write(RootValue + "\\shell\\" + "PDFDigitalSigner", "Digitally Sign File");
                if (!Ret)
                {
                    return false;
                }

                // The executable's path and "%1" are quoted so paths with spaces arrive whole. The
                // menu entry therefore runs the one-argument path, which signs using PDFSigner.ini.
                Ret = RU.Write(RootValue + "\\shell\\" + "PDFDigitalSigner\\command", "\"" + ExecutablePath + "\" \"%1\"");
                if (!Ret)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static void LoadSettings()
        {
            // The path comes from the executable's folder, not the working directory, so a run
            // from the shell menu finds the same ini file as the settings form.
            string SettingsPath = Application.StartupPath + "\\PDFSigner.ini";

            sCertName = INIUtility.INIRead(SettingsPath, "Common", "Certificate Name", "");
            // The PIN is decrypted once, at load time. From then on sPIN holds the usable value.
            sPIN = UnprotectPIN(INIUtility.INIRead(SettingsPath, "Common", "Card PIN", ""));
            // Missing keys fall back to a 50 by 50 box at 0,0 on page 1, visible, with neither
            // all-pages nor last-page set.
            sLeft = INIUtility.INIRead(SettingsPath, "Common", "Left", "0");
            sTop = INIUtility.INIRead(SettingsPath, "Common", "Top", "0");
            sWidth = INIUtility.INIRead(SettingsPath, "Common", "Width", "50");
            sHeight = INIUtility.INIRead(SettingsPath, "Common", "Height", "50");
            sImagePath = INIUtility.INIRead(SettingsPath, "Common", "Image Path", "");
            sPage = INIUtility.INIRead(SettingsPath, "Common", "Page", "1");
            sReason = INIUtility.INIRead(SettingsPath, "Common", "Signing Reason", "");
            sLoc = INIUtility.INIRead(SettingsPath, "Common", "Signing Location", "");
            sInfo = INIUtility.INIRead(SettingsPath, "Common", "Signer Contact Information", "");
            sBy = INIUtility.INIRead(SettingsPath, "Common", "Signed By", "");
            sBasic = INIUtility.INIRead(SettingsPath, "Common", "Basic Signature Position", "");
            sPos = INIUtility.INIRead(SettingsPath, "Common", "Signature Position", "");
            sRightToLeft = INIUtility.INIRead(SettingsPath, "Common", "RightToLeft", "");
            sVisible = INIUtility.INIRead(SettingsPath, "Common", "Signature is Visible", "1");
            sAllPages = INIUtility.INIRead(SettingsPath, "Common", "Signature to All Pages", "0");
            sLastPage = INIUtility.INIRead(SettingsPath, "Common", "Signature to Last Page", "0");

            sSucMsg = INIUtility.INIRead(SettingsPath, "Common", "Successful Sign Message", "");
            sFailMsg = INIUtility.INIRead(SettingsPath, "Common", "Failed Sign Message", "");
        }        

        // The card PIN is saved in PDFSigner.ini encrypted for the current user (Base64 of
        // ProtectedData). A value that does not decrypt, as a PIN saved in plain text before, is
        // used as it stands.
        internal static string UnprotectPIN(string sStored)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(sStored), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return sStored;
            }
        }

        /// <summary>
        /// Passes everything to PDFSignerDLL.Sign and returns its result unchanged. No settings are
        /// loaded for this path.
        /// </summary>
        static bool SignDoc(string DocIn, string host, uint port, string channel)
        {
            return PDFSignerDLL.PDFSignerDLL.Sign(DocIn, host, port, channel);
        }

        internal static bool SignDoc(string sFilePath)
        {
            try
            {
                // Both the outer and inner catch return false, so every failure, from construction
                // to the final reload, becomes a false result.
                PDFSign objPDFSign = new PDFSign();

                try
                {
                    // The whole file is read into memory before signing, because the same path is
                    // overwritten with the signed bytes later.
                    objPDFSign.LoadPDFDocument(File.ReadAllBytes(sFilePath));
                    // The certificate is looked up by sCertName in the personal certificate store.
                    objPDFSign.DigitalSignatureCertificate = objPDFSign.LoadCertificate(false, DigitalCertificateSearchCriteria.SearchByAutomatic, sCertName, DigitalCertificateScope.SearchInPersonalCertificateStore);
                    objPDFSign.SigningReason = sReason;
                    objPDFSign.SigningLocation = sLoc;

                    // All-pages takes precedence over last-page, which takes precedence over
                    // sPage. For example, if both flags are "1", the signature goes on all pages
                    // and the last-page setting is ignored.
                    if (sAllPages == "1")
                    {
                        objPDFSign.SignatureToAllPages = true;
                    }
                    else if (sLastPage == "1")
                    {
                        objPDFSign.SignaturePage = objPDFSign.DocumentProperties.NumberOfPages;
                    }
                    else
                    {
                        // The page number must parse as Int32, or the inner catch returns false.
                        objPDFSign.SignaturePage = Convert.ToInt32(sPage);
                    }

                    Point p = objPDFSign.DocumentProperties.DocumentPageSize(objPDFSign.SignaturePage);
                    // PDF page coordinates start at the bottom-left, while Top in the settings is
                    // measured down from the top edge, so y = page height - Top - Height. With an
                    // 842-high page, Top 100 and Height 50, y is 692. The size of the signed page
                    // is used. Each value must fit Int16, or the conversion throws and signing
                    // fails.
                    objPDFSign.SignaturePosition = new Rectangle(Convert.ToInt16(sLeft), p.Y - Convert.ToInt16(sTop) - Convert.ToInt16(sHeight), Convert.ToInt16(sWidth), Convert.ToInt16(sHeight));
                    // The image file is read even when the signature is set invisible below. An
                    // empty or missing path therefore throws here, and signing fails.
                    objPDFSign.SignatureImage = File.ReadAllBytes(sImagePath);
                    objPDFSign.SignatureImagePosition = SignatureImageType.Left;
                    // The visible text combines the certificate's simple name, the local time
                    // formatted as yyyy.MM.dd HH:mm, and the signing reason, with CR LF between
                    // the parts.
                    objPDFSign.SignatureText = "Signed by:" + objPDFSign.DigitalSignatureCertificate.GetNameInfo(X509NameType.SimpleName, false) + "\r\nDate:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm") + "\r\nReason:" + objPDFSign.SigningReason;
                    objPDFSign.VisibleSignature = (sVisible == "1");
                    if (sRightToLeft == "1")
                    {
                        objPDFSign.TextDirection = TextDirection.RightToLeft;
                    }
                    else
                    {
                        objPDFSign.TextDirection = TextDirection.LeftToRight;
                    }

                    // The PIN has to be set before ApplyDigitalSignature, which signs with the
                    // loaded certificate.
                    objPDFSign.SmartCardPIN = sPIN;
                    // The original file is replaced only after ApplyDigitalSignature returns. If
                    // signing throws, the input file is left as it was.
                    File.WriteAllBytes(sFilePath, objPDFSign.ApplyDigitalSignature());
                    // The signed file is read back into the object. If this step throws, the
                    // result is false even though the signed file has already been written.
                    objPDFSign.LoadPDFDocument(File.ReadAllBytes(sFilePath));

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
