/*
 * Tests the signature check through Exports.CheckLicense, Exports.CheckLicenseString and
 * SignatureValidator.VerifyXmlString. A licence signed here under a fresh RSA key must be refused
 * with the invalid-file message by both the string check and the file check. An unsigned licence
 * gets the not-signed message, and VerifyXmlString throws SignatureNotFoundException for it.
 * Malformed XML and a missing file must give some message other than OK.
 */
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using lfcvs;
using Xunit;

namespace lfcvs.Tests
{
    /// <summary>
    /// The signature check. No licence signed with one of the two certificates exists here, so
    /// every licence below must be refused.
    /// </summary>
    public class PodpisTests
    {
        /// <summary>
        /// The same minimal licence as in the reading tests; it carries no Signature element.
        /// </summary>
        private const string Niepodpisana = @"<licencja xmlns=""http://www.mitaria.pl/ks""><id-lic>9</id-lic></licencja>";

        /// <summary>
        /// Signs the licence with an enveloped XML signature under a key that the test makes.
        /// </summary>
        private static string PodpiszWlasnymKluczem()
        {
            XmlDocument dokument = new XmlDocument();
            // Whitespace is kept so the content signed here matches the text written out by
            // OuterXml.
            dokument.PreserveWhitespace = true;
            dokument.LoadXml(Niepodpisana);
            // The key is made per call and its public key is known to no verifier. A refusal
            // therefore shows the check requires particular certificates, not merely a signature
            // that is valid in itself.
            using (RSA klucz = RSA.Create(2048))
            {
                SignedXml signedXml = new SignedXml(dokument);
                signedXml.SigningKey = klucz;
                // An empty URI references the whole document. The enveloped transform leaves the
                // Signature element out of the digest, so it can be appended after signing.
                Reference reference = new Reference("");
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signedXml.AddReference(reference);
                signedXml.ComputeSignature();
                dokument.DocumentElement.AppendChild(dokument.ImportNode(signedXml.GetXml(), true));
            }
            return dokument.OuterXml;
        }

        [Fact]
        public void ObcyPodpisJestOdrzucany()
        {
            string licencja = PodpiszWlasnymKluczem();
            // The signed text is also written to a temporary file to cover CheckLicense. The
            // finally block deletes that file even when an assertion fails.
            string plik = Path.GetTempFileName();
            try
            {
                File.WriteAllText(plik, licencja);
                string message;

                Assert.False(Exports.CheckLicenseString(licencja, out message));
                Assert.Equal("Niepoprawny plik licencji", message);
                Assert.False(Exports.CheckLicense(plik, out message));
                Assert.Equal("Niepoprawny plik licencji", message);
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void NiepodpisanaLicencjaJestOdrzucana()
        {
            string message;

            Assert.False(Exports.CheckLicenseString(Niepodpisana, out message));
            Assert.Equal("Dokument nie jest podpisany elektronicznie!", message);
            Assert.Throws<SignatureNotFoundException>(() => SignatureValidator.VerifyXmlString(Niepodpisana));
        }

        [Fact]
        public void ZlyXmlIBrakPlikuDajaKomunikatWyjatku()
        {
            string message;

            // The root element is never closed, so this is malformed XML. The test checks only
            // that the message is not OK, not its wording.
            Assert.False(Exports.CheckLicenseString("<licencja>", out message));
            Assert.NotEqual("OK", message);
            // A file name expected not to exist in the temp folder.
            Assert.False(Exports.CheckLicense(Path.Combine(Path.GetTempPath(), "brak-licencji.xml"), out message));
            Assert.NotEqual("OK", message);
        }
    }
}
