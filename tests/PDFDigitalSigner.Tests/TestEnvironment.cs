/*
 * Shared helpers and constants for the tests. They give the paths of the two ini files, install
 * the certificate once per process and look up controls. They also run processes with output
 * drained, write [Common] settings, build multi-page PDFs and assert a single valid signature. The
 * assembly attribute turns off parallel test runs, since the tests share ini files, registry keys,
 * the certificate store and Application.OpenForms.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFDigitalSigner.Tests
{
    static class TestEnvironment
    {
        public const string CertName = "PDFSigner Test";
        // Main's -1, as an exit code reaches another process here.
        public const int Failure = 255;
        public static readonly string OutDir = AppDomain.CurrentDomain.BaseDirectory;
        // The window and PDFSignerDLL.Sign(path) read the ini beside the running executable, here
        // the test host; the built PDFDigitalSigner.exe reads the one in OutDir.
        public static readonly string HostSettings = Path.Combine(Application.StartupPath, "PDFSigner.ini");
        public static readonly string ExeSettings = Path.Combine(OutDir, "PDFSigner.ini");
        /// <summary>
        /// This flag is static, so the certificate is imported only once per process, though every
        /// SigningTests instance calls InstallCertificate.
        /// </summary>
        static bool s_Installed;

        public static void InstallCertificate()
        {
            if (s_Installed)
            {
                return;
            }

            string pfx = Path.Combine(OutDir, "data", "test.pfx");
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(new X509Certificate2(pfx, "test"));
            store.Close();
            // After the .NET store add, certmgr is run on the same pfx with the password test and
            // must exit with 0.
            Assert.Equal(0, Run("certmgr", "-importKey -c -p test My \"" + pfx + "\""));
            s_Installed = true;
        }

        public static Control Find(Form form, string name)
        {
            // The search includes nested controls, and Single throws unless exactly one control
            // has the name.
            return form.Controls.Find(name, true).Single();
        }

        public static int Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // MONO_IOMAP=all makes Mono in the child process tolerate differences in path case and
            // separators.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(info))
            {
                // Draining the redirected output before WaitForExit keeps a full pipe from
                // stalling the child.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        public static int RunSigner(string arguments)
        {
            return Run("mono", "\"" + Path.Combine(OutDir, "PDFDigitalSigner.exe") + "\" " + arguments);
        }

        public static readonly string CertLine = "Certificate Name=" + CertName;
        public static readonly string ImageLine = "Image Path=" + Path.Combine(OutDir, "data", "test.png");

        public static void WriteSettings(string file, params string[] lines)
        {
            // The file is rewritten from scratch, with a [Common] header followed by the given
            // lines.
            File.WriteAllLines(file, new[] { "[Common]" });
            File.AppendAllLines(file, lines);
        }

        public static string MakePdf(params Rectangle[] pageSizes)
        {
            // A GUID name keeps every PDF separate, and the files stay in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                Document doc = new Document(pageSizes[0]);
                PdfWriter.GetInstance(doc, file);
                doc.Open();
                foreach (Rectangle size in pageSizes)
                {
                    doc.SetPageSize(size);
                    // NewPage on the still-empty first page adds nothing, so the file gets one
                    // page per size, each in the size set just before it.
                    doc.NewPage();
                    doc.Add(new Paragraph("Page"));
                }
                doc.Close();
            }
            return path;
        }

        // The one signature of the file: it verifies, covers the whole document and is by the
        // test certificate. Returns its field name.
        public static string AssertSignedByTestCertificate(PdfReader reader)
        {
            AcroFields fields = reader.AcroFields;
            // Single fails unless the file holds exactly one signature.
            Assert.Single(fields.GetSignatureNames());
            string name = fields.GetSignatureNames()[0];
            PdfPkcs7 pkcs7 = fields.VerifySignature(name);
            Assert.True(pkcs7.Verify());
            // Covering the whole document means nothing was appended after the signature.
            Assert.True(fields.SignatureCoversWholeDocument(name));
            Assert.Contains("CN=" + CertName, pkcs7.SigningCertificate.SubjectDN.ToString());
            return name;
        }
    }
}
