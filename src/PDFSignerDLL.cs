/*
 * Offers two signing entry points that return true or false: one reloads Program's settings and
 * signs the file locally, and the other posts the file's bytes over HTTP to host:port/channel and
 * overwrites the file with the reply.
 */
using System;
using System.IO;
using System.Net;
using PDFDigitalSigner;

namespace PDFSignerDLL
{
    public static class PDFSignerDLL
    {
        public static bool Sign(string sFilePath)
        {
            Program.LoadSettings();
            return Program.SignDoc(sFilePath);
        }

        public static bool Sign(string sFilePath, string host, uint port, string channel)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    byte[] signed = client.UploadData("http://" + host + ":" + port + "/" + Uri.EscapeDataString(channel), File.ReadAllBytes(sFilePath));
                    // UploadData throws on an error status, so the file is rewritten only after a
                    // successful reply.
                    File.WriteAllBytes(sFilePath, signed);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
