/*
 * Drives the settings window in-process. It checks the defaults, checks that an edit enables Apply
 * and disables Sign until applied, and checks that Apply saves to the host's ini without the PIN
 * while a new window still shows the PIN. It also checks that About opens the About box and OK
 * closes it. Dispose deletes the ini, so the next test starts from defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PDFDigitalSigner.Tests.TestEnvironment;

namespace PDFDigitalSigner.Tests
{
    public class SettingsWindowTests : IDisposable
    {
        public void Dispose()
        {
            File.Delete(HostSettings);
        }

        [Fact]
        public void ApplySavesTheChangedFieldAndANewWindowShowsIt()
        {
            // With no ini, the window shows its defaults, such as width 50.
            File.Delete(HostSettings);
            using (frmSettings form = new frmSettings())
            {
                form.Show();
                Assert.Equal("50", Find(form, "txtWidth").Text);
                Assert.False(Find(form, "cmdApply").Enabled);

                Find(form, "txtReason").Text = "Approved";
                Find(form, "txtPIN").Text = "1234";
                // A stamp image that has since been moved must not keep the window from opening.
                Find(form, "txtImagePath").Text = Path.Combine(OutDir, "moved.png");
                Assert.True(Find(form, "cmdApply").Enabled);
                // Sign stays disabled while changes are unapplied, and Apply enables it again.
                Assert.False(Find(form, "btnSign").Enabled);
                ((Button)Find(form, "cmdApply")).PerformClick();
                Assert.True(Find(form, "btnSign").Enabled);
            }

            Assert.Contains("Signing Reason=Approved", File.ReadAllLines(HostSettings));
            // The PIN is absent from the ini, yet the second window shows it, so it is kept
            // outside that file.
            Assert.DoesNotContain("1234", File.ReadAllText(HostSettings));
            using (frmSettings form = new frmSettings())
            {
                form.Show();
                Assert.Equal("Approved", Find(form, "txtReason").Text);
                Assert.Equal("1234", Find(form, "txtPIN").Text);
            }
        }

        [Fact]
        public void AboutOpensTheAboutBoxAndOKClosesIt()
        {
            using (frmSettings form = new frmSettings())
            {
                form.Show();
                ((Button)Find(form, "btnAbout")).PerformClick();
                AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
                Assert.Equal("PDFDigitalSigner", Find(about, "lblProductName").Text);
                Assert.Equal("Version 1.0.0.0", Find(about, "lblVersion").Text);

                ((Button)Find(about, "btnOK")).PerformClick();
                // A form shown modelessly is disposed on Close, which is what IsDisposed checks
                // after OK.
                Assert.True(about.IsDisposed);
            }
        }
    }
}
