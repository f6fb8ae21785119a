/*
 * Checks the XML signature in a license, given either as text or as a file path, against each
 * stored certificate. Both public methods load the document with external resolution off and
 * whitespace kept, take the first Signature element, and return true as soon as one certificate
 * verifies it. They return false when none does and throw when there is no signature element.
 * Malformed XML also ends in an exception.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;


namespace lfcvs
{
    /// <summary>
    /// Klasa sluzaca do weryfikacji podpisu.
    /// </summary>
    public static class SignatureValidator
    {
        /// <summary>
        /// Sprawdza podpis dokumentu.
        /// </summary>
        /// <param name="license">Tresc licencji do sprawdzenia.</param>
        public static bool VerifyXmlString(string license)
        {
            if (license == null)
                throw new ArgumentNullException("license");

            // First, verify that the signature is valid
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are never fetched while loading.
            xmlDocument.XmlResolver = null;
            // The signed digest covers the exact whitespace, so dropping it would change the
            // canonical bytes and make CheckSignature fail.
            xmlDocument.PreserveWhitespace = true;
            xmlDocument.LoadXml(license);

            SignedXml signedXml = new SignedXml(xmlDocument);

            // GetElementsByTagName matches the qualified name. The "ds:" prefixed form is tried
            // first, then the unprefixed form, and only the first match is checked.
            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("ds:Signature");
            if (nodeList.Count == 0)
                nodeList = xmlDocument.GetElementsByTagName("Signature");
            if (nodeList.Count == 0)
                throw new SignatureNotFoundException("Dokument nie jest podpisany elektronicznie!");


            signedXml.LoadXml((XmlElement)nodeList[0]);


            // Rebuilds the certificate array on every call, so its contents always come from
            // CertData.
            CertDataEx.InitCertData();
            for (int i = 0; i < CertDataEx.CertDataStr.Length; ++i)
            {
                // The certificate is held as Base64 text; it is decoded to its DER bytes, the form
                // that X509Certificate2 loads.
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(CertDataEx.CertDataStr[i]));
                
                // With verifySignatureOnly set to true, only the signature is checked against the
                // certificate's public key; the certificate's chain and validity dates are not.
                // For a file signed with the index-1 key, i=0 returns false and i=1 returns true.
                if (signedXml.CheckSignature(cert, true))
                    return true;
            }
            // Reached only when no stored certificate verifies the signature.
            return false;
            
        }

        /// <summary>
        /// Sprawdza podpis dokumentu.
        /// </summary>
        /// <param name="FileName">Plik do sprawdzenia.</param>
        public static bool VerifyXmlFile(string FileName)
        {
            if (FileName == null)
                throw new ArgumentNullException("FileName");

            // First, verify that the signature is valid
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.PreserveWhitespace = true;
            xmlDocument.Load(FileName);

            SignedXml signedXml = new SignedXml(xmlDocument);

            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("ds:Signature");
            if (nodeList.Count == 0)
                nodeList = xmlDocument.GetElementsByTagName("Signature");
            if (nodeList.Count == 0)
                throw new SignatureNotFoundException("Dokument nie jest podpisany elektronicznie!");


            signedXml.LoadXml((XmlElement)nodeList[0]);


            CertDataEx.InitCertData();
            for (int i = 0; i < CertDataEx.CertDataStr.Length; ++i)
            {
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(CertDataEx.CertDataStr[i]));

                if (signedXml.CheckSignature(cert, true))
                    return true;
            }
            return false;

        }

        private static X509Certificate2 GetCertificate()
        {
            return new X509Certificate2(Convert.FromBase64String(CertData.GetData()));
        }
    }
}
