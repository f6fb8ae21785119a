/*
 * Entry points marked for COM-style marshaling, with strings as BStr and the result object as an
 * interface. The two GetLicenseData methods deserialize a license into OsozEdiLic without checking
 * its signature and let their exceptions reach the caller. The two Check methods run
 * SignatureValidator and report the result as a bool plus a message, turning any exception into a
 * false result.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;

namespace lfcvs
{
    public static class Exports
    {
        /// <summary>
        /// FileMode.Open throws when the file does not exist. ReadToDescendant matches the
        /// qualified name "licencja", so a prefixed root is not found, and Deserialize then fails
        /// on the reader left at end of input.
        /// </summary>
        public static void GetLicenseData(
            [MarshalAs(UnmanagedType.BStr)] string fileName,
            [MarshalAs(UnmanagedType.Interface)] out IOsozEdiLic instance)
        {
            instance = null;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                using (XmlTextReader xmlTextReader = new XmlTextReader(fileStream))
                {
                    xmlTextReader.XmlResolver = null;
                    xmlTextReader.ReadToDescendant(@"licencja");
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(OsozEdiLic));
                    instance = (OsozEdiLic)xmlSerializer.Deserialize(xmlTextReader);
                    xmlTextReader.Close();
                }
                fileStream.Close();
            }
        }

        /// <summary>
        /// Does the same as GetLicenseData but reads from the string passed in.
        /// </summary>
        public static void GetLicenseDataString(
           [MarshalAs(UnmanagedType.BStr)] string license,
           [MarshalAs(UnmanagedType.Interface)] out IOsozEdiLic instance)
        {
            instance = null;
            using (TextReader stringReader = new StringReader(license))
            {
                using (XmlTextReader xmlTextReader = new XmlTextReader(stringReader))
                {
                    xmlTextReader.XmlResolver = null;
                    xmlTextReader.ReadToDescendant(@"licencja");
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(OsozEdiLic));
                    instance = (OsozEdiLic)xmlSerializer.Deserialize(xmlTextReader);
                    xmlTextReader.Close();
                }
                stringReader.Close();
            }
        }

        /// <summary>
        /// The result has three outcomes. A valid signature gives true with "OK". A failed check
        /// gives false with a fixed message. An exception, such as a missing signature or bad XML,
        /// gives false with that exception's Message.
        /// </summary>
        public static bool CheckLicenseString(
            [MarshalAs(UnmanagedType.BStr)] string license,
            [MarshalAs(UnmanagedType.BStr)] out string message)
        {
            message = "OK";
            try
            {
                bool result = SignatureValidator.VerifyXmlString(license);
                if (!result)
                {
                    message = "Niepoprawny plik licencji";
                }
                return result;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gives the same three outcomes as CheckLicenseString, but for a file path.
        /// </summary>
        public static bool CheckLicense(
            [MarshalAs(UnmanagedType.BStr)] string fileName,
            [MarshalAs(UnmanagedType.BStr)] out string message)
        {
            message = "OK";
            try
            {
                bool result = SignatureValidator.VerifyXmlFile(fileName);
                if (!result)
                {
                    message = "Niepoprawny plik licencji";
                }
                return result;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
