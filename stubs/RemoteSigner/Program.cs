// Stand-in for the remote signing server that PDFDigitalSigner's four-argument form talks to.
// "mono RemoteSigner.exe PORT" listens on 127.0.0.1:PORT. Each POST to /CHANNEL carries a PDF;
// it is signed through PDFSignDll with the certificate named CHANNEL from this user's personal
// store, and the signed PDF is the answer. A certificate or document that cannot be loaded gets
// an error status.
using System;
using System.IO;
using System.Net;
using PDFSignDll;

namespace RemoteSigner
{
    static class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    MemoryStream body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    string channel = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));

                    PDFSign objPDFSign = new PDFSign();
                    objPDFSign.LoadPDFDocument(body.ToArray());
                    objPDFSign.DigitalSignatureCertificate = objPDFSign.LoadCertificate(false, DigitalCertificateSearchCriteria.SearchByAutomatic, channel, DigitalCertificateScope.SearchInPersonalCertificateStore);
                    byte[] signed = objPDFSign.ApplyDigitalSignature();

                    context.Response.StatusCode = 200;
                    context.Response.OutputStream.Write(signed, 0, signed.Length);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }
    }
}
