// Stand-in for the third-party PDFSignDll signing library, which no package registry serves.
// It holds only the members that PDFDigitalSigner calls and hands the PDF and signature work on
// to iTextSharp.LGPLv2.Core. There is no card reader here and a software key needs no PIN, so
// SmartCardPIN is only kept.
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Security;

namespace PDFSignDll
{
    public enum DigitalCertificateSearchCriteria
    {
        SearchByAutomatic
    }

    public enum DigitalCertificateScope
    {
        SearchInPersonalCertificateStore
    }

    public enum SignatureImageType
    {
        Left
    }

    public enum TextDirection
    {
        LeftToRight,
        RightToLeft
    }

    public class DocumentProperties
    {
        PdfReader m_Reader;

        public DocumentProperties(PdfReader Reader)
        {
            m_Reader = Reader;
        }

        public int NumberOfPages
        {
            get { return m_Reader.NumberOfPages; }
        }

        public Point DocumentPageSize(int Page)
        {
            iTextSharp.text.Rectangle Size = m_Reader.GetPageSize(Page);
            return new Point((int)Size.Width, (int)Size.Height);
        }
    }

    public class PDFSign
    {
        byte[] m_Document;

        public PDFSign()
        {
            SignaturePage = 1;
        }

        public DocumentProperties DocumentProperties { get; private set; }
        public X509Certificate2 DigitalSignatureCertificate { get; set; }
        public string SigningReason { get; set; }
        public string SigningLocation { get; set; }
        public int SignaturePage { get; set; }
        public bool SignatureToAllPages { get; set; }
        public bool VisibleSignature { get; set; }
        public Rectangle SignaturePosition { get; set; }
        public byte[] SignatureImage { get; set; }
        public SignatureImageType SignatureImagePosition { get; set; }
        public string SignatureText { get; set; }
        public TextDirection TextDirection { get; set; }
        public string SmartCardPIN { get; set; }

        public void LoadPDFDocument(byte[] Document)
        {
            m_Document = Document;
            DocumentProperties = new DocumentProperties(new PdfReader(Document));
        }

        public X509Certificate2 LoadCertificate(bool Prompt, DigitalCertificateSearchCriteria Criteria, string Name, DigitalCertificateScope Scope)
        {
            X509Store store = new X509Store(StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates)
            {
                if (cert.GetNameInfo(X509NameType.DnsName, false) == Name)
                {
                    return cert;
                }
            }

            throw new CryptographicException("No certificate named \"" + Name + "\" in the personal store.");
        }

        public byte[] ApplyDigitalSignature()
        {
            if (!DigitalSignatureCertificate.HasPrivateKey)
            {
                throw new CryptographicException("The certificate has no private key.");
            }

            PdfReader reader = new PdfReader(m_Document);
            MemoryStream output = new MemoryStream();
            PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
            PdfSignatureAppearance appearance = stamper.SignatureAppearance;
            appearance.SetCrypto(DotNetUtilities.GetKeyPair(DigitalSignatureCertificate.PrivateKey).Private, new[] { DotNetUtilities.FromX509Certificate(DigitalSignatureCertificate) }, null, PdfSignatureAppearance.WincerSigned);
            appearance.Reason = SigningReason;
            appearance.Location = SigningLocation;

            if (VisibleSignature)
            {
                Rectangle r = SignaturePosition;
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height), SignaturePage, null);
                appearance.SignatureGraphic = iTextSharp.text.Image.GetInstance(SignatureImage);
                appearance.Render = PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
                appearance.Layer2Text = SignatureText;
                appearance.Acro6Layers = true;
                appearance.RunDirection = (TextDirection == TextDirection.RightToLeft) ? PdfWriter.RUN_DIRECTION_RTL : PdfWriter.RUN_DIRECTION_LTR;

                if (SignatureToAllPages)
                {
                    PdfTemplate stamp = appearance.GetAppearance();
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        if (i != SignaturePage)
                        {
                            stamper.GetOverContent(i).AddTemplate(stamp, r.X, r.Y);
                        }
                    }
                }
            }

            stamper.Close();
            return output.ToArray();
        }
    }
}
