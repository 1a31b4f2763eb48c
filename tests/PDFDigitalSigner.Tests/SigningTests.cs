/*
 * End-to-end signing tests that build fresh PDFs and write ini settings. Each file is signed
 * through the console executable, the in-process PDFSignerDLL entry points, the settings window or
 * the remote signing server. iTextSharp then checks that exactly one valid signature by the test
 * certificate covers the file. Failing runs must leave the PDF byte-for-byte unchanged. The
 * constructor makes sure the certificate is installed, and Dispose deletes both ini files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;
using static PDFDigitalSigner.Tests.TestEnvironment;

namespace PDFDigitalSigner.Tests
{
    public class SigningTests : IDisposable
    {
        public SigningTests()
        {
            InstallCertificate();
        }

        public void Dispose()
        {
            File.Delete(HostSettings);
            File.Delete(ExeSettings);
        }

        [Fact]
        public void ConsoleSignsTheFileInPlaceAndLeavesItUnchangedOnFailure()
        {
            string pdf = MakePdf(PageSize.A4);
            WriteSettings(ExeSettings, CertLine, ImageLine, "Left=50", "Top=100", "Width=200", "Height=60", "Signing Reason=Approved");
            Assert.Equal(0, RunSigner("\"" + pdf + "\""));
            PdfReader reader = new PdfReader(pdf);
            string name = AssertSignedByTestCertificate(reader);
            Assert.Equal("Approved", reader.AcroFields.VerifySignature(name).Reason);
            // Positions are page, left, bottom, right and top. On an A4 page 842 high, Top=100 and
            // Height=60 give a top of 842-100=742 and a bottom of 682, and Left=50 plus Width=200
            // gives a right edge of 250.
            Assert.Equal(new float[] { 1, 50, 682, 250, 742 }, reader.AcroFields.GetFieldPositions(name));

            // One setting set has an empty image path and the other names a certificate that is
            // not in the store; both must exit with 255 and leave the file as it was.
            string[][] failing = { new[] { CertLine, "Image Path=" }, new[] { "Certificate Name=Nobody", ImageLine } };
            foreach (string[] settings in failing)
            {
                pdf = MakePdf(PageSize.A4);
                byte[] before = File.ReadAllBytes(pdf);
                WriteSettings(ExeSettings, settings);
                Assert.Equal(Failure, RunSigner("\"" + pdf + "\""));
                Assert.Equal(before, File.ReadAllBytes(pdf));
            }
        }

        static PdfReader SignWith(params string[] settings)
        {
            // Pages 595, 842 and 792 points high.
            string pdf = MakePdf(PageSize.A5, PageSize.A4, PageSize.Letter);
            // These are the shared defaults; the extra settings are appended under the same
            // [Common] header.
            WriteSettings(HostSettings, CertLine, ImageLine, "Left=10", "Top=20", "Width=100", "Height=30");
            File.AppendAllLines(HostSettings, settings);
            Assert.True(PDFSignerDLL.PDFSignerDLL.Sign(pdf));
            return new PdfReader(pdf);
        }

        static float[] StampPosition(PdfReader reader)
        {
            return reader.AcroFields.GetFieldPositions(AssertSignedByTestCertificate(reader));
        }

        [Fact]
        public void StampStandsOnTheChosenPageMeasuredFromThatPagesTop()
        {
            // Page 2 is A4, 842 high, so Top=20 gives a top of 822 and a bottom of 792, and
            // Left=10 with Width=100 spans 10 to 110.
            Assert.Equal(new float[] { 2, 10, 792, 110, 822 }, StampPosition(SignWith("Page=2")));
            // Signature to Last Page moves the stamp to page 3, which is Letter and 792 high,
            // giving 772 and 742.
            Assert.Equal(new float[] { 3, 10, 742, 110, 772 }, StampPosition(SignWith("Page=2", "Signature to Last Page=1")));
            // An invisible signature has a zero rectangle on page 1.
            Assert.Equal(new float[] { 1, 0, 0, 0, 0 }, StampPosition(SignWith("Signature is Visible=0")));

            PdfReader reader = SignWith("Page=2", "Signature to Last Page=1", "Signature to All Pages=1");
            // With all pages set, the field lands on page 1, which is A5 and 595 high, giving 575
            // and 545.
            Assert.Equal(new float[] { 1, 10, 545, 110, 575 }, StampPosition(reader));
            for (int page = 2; page <= 3; page++)
            {
                // The other pages get the stamp drawn at page 1's coordinates (10, 545), not
                // recomputed for their own heights.
                Assert.Contains("1 0 0 1 10 545 cm", Encoding.ASCII.GetString(reader.GetPageContent(page)));
            }
        }

        [Fact]
        public void TestSignSignsWithTheAppliedSettings()
        {
            string pdf = MakePdf(PageSize.A4);
            using (frmSettings form = new frmSettings())
            {
                form.Show();
                Find(form, "cmbCert").Text = CertName;
                // Apply saves the certificate and image to the host ini, which the following
                // Sign(path) reads.
                Find(form, "txtImagePath").Text = ImageLine.Substring("Image Path=".Length);
                ((System.Windows.Forms.Button)Find(form, "cmdApply")).PerformClick();
            }

            Assert.True(PDFSignerDLL.PDFSignerDLL.Sign(pdf));
            AssertSignedByTestCertificate(new PdfReader(pdf));
            // A missing file makes local signing return false.
            Assert.False(PDFSignerDLL.PDFSignerDLL.Sign(pdf + ".missing"));
        }

        [Fact]
        public void RemoteSigningGoesThroughTheSigningServer()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            // Binding port 0 and releasing it picks a port that is free at that moment for the
            // server to use.
            free.Stop();

            string pdf = MakePdf(PageSize.A4);
            byte[] before = File.ReadAllBytes(pdf);
            // Nothing listens yet, so the remote form must fail and leave the file unchanged.
            Assert.Equal(Failure, RunSigner("\"" + pdf + "\" 127.0.0.1 " + port + " \"" + CertName + "\""));
            Assert.Equal(before, File.ReadAllBytes(pdf));

            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(OutDir, "RemoteSigner.exe") + "\" " + port);
            info.UseShellExecute = false;
            using (Process server = Process.Start(info))
            {
                try
                {
                    // Polls up to 100 times, 100 ms apart (about 10 seconds), until the server
                    // accepts connections.
                    for (int i = 0; i < 100 && !Listening(port); i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                    // A channel that names no certificate in the store must end in exit code 255
                    // and leave the file unchanged.
                    Assert.Equal(Failure, RunSigner("\"" + pdf + "\" 127.0.0.1 " + port + " Nobody"));
                    Assert.Equal(before, File.ReadAllBytes(pdf));

                    Assert.Equal(0, RunSigner("\"" + pdf + "\" 127.0.0.1 " + port + " \"" + CertName + "\""));
                    AssertSignedByTestCertificate(new PdfReader(pdf));
                }
                finally
                {
                    // Killing the server in finally ends its endless loop even when an assertion
                    // fails.
                    server.Kill();
                }
            }
        }

        static bool Listening(int port)
        {
            try
            {
                // A connect that succeeds means the listener is up, and a refused one throws
                // SocketException.
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
