/*
 * Tests the registry verb through the built executable's 'i' and 'u' arguments, and tests the INI
 * helpers directly.
 */
using System.IO;
using FileOps;
using Microsoft.Win32;
using Xunit;
using static PDFDigitalSigner.Tests.TestEnvironment;

namespace PDFDigitalSigner.Tests
{
    public class FileOpsTests
    {
        [Fact]
        public void InstallAddsTheVerbToThePdfClassAndUninstallRemovesIt()
        {
            // The false argument avoids a throw when .pdf is already absent; with no .pdf class,
            // install must exit with 255.
            Registry.ClassesRoot.DeleteSubKeyTree(".pdf", false);
            Assert.Equal(Failure, RunSigner("i"));

            // Pointing .pdf at a test class name checks that the verb is written under whichever
            // class .pdf names.
            using (RegistryKey pdf = Registry.ClassesRoot.CreateSubKey(".pdf"))
            {
                pdf.SetValue("", "PDFSignerTest.Document");
            }
            Assert.Equal(0, RunSigner("i"));
            using (RegistryKey verb = Registry.ClassesRoot.OpenSubKey("PDFSignerTest.Document\\shell\\PDFDigitalSigner"))
            {
                Assert.Equal("Digitally Sign File", verb.GetValue(""));
                // Both the executable path and %1 are quoted, so paths with spaces stay single
                // arguments.
                Assert.Equal("\"" + Path.Combine(OutDir, "PDFDigitalSigner.exe") + "\" \"%1\"", verb.OpenSubKey("command").GetValue(""));
            }

            Assert.Equal(0, RunSigner("u"));
            Assert.Null(Registry.ClassesRoot.OpenSubKey("PDFSignerTest.Document\\shell\\PDFDigitalSigner"));
            // Uninstall removes only the verb, so the test deletes the class and .pdf keys itself.
            Registry.ClassesRoot.DeleteSubKeyTree("PDFSignerTest.Document");
            Registry.ClassesRoot.DeleteSubKeyTree(".pdf");
        }

        [Fact]
        public void IniReadFallsBackToTheDefaultAndIniWriteReplacesInPlace()
        {
            string file = Path.Combine(Path.GetTempPath(), "PDFSignerTest.ini");
            File.Delete(file);
            Assert.Equal("d", INIUtility.INIRead(file, "Common", "Left", "d"));

            INIUtility.INIWrite(file, "Common", "Left", "10");
            INIUtility.INIWrite(file, "Other", "Top", "20");
            Assert.Equal("d", INIUtility.INIRead(file, "Missing", "Left", "d"));
            // Top was written to Other, so a lookup of Top in Common falls back to the default.
            Assert.Equal("d", INIUtility.INIRead(file, "Common", "Top", "d"));

            INIUtility.INIWrite(file, "Common", "Left", "30");
            Assert.Equal("30", INIUtility.INIRead(file, "COMMON", "left", "d"));
            // The rewrite kept Left=30 on its original line and Other after Common, and the lookup
            // with different case still found it.
            Assert.Equal(new[] { "[Common]", "Left=30", "[Other]", "Top=20" }, File.ReadAllLines(file));
        }
    }
}
