/*
 * Maps the licencja XML root onto an object that Exports fills with XmlSerializer and hands to
 * callers as IOsozEdiLic. The public properties mirror the XML elements, and the ones for nested
 * elements stay null when the element is absent. The interface properties create an empty object
 * on first read, so callers going through IOsozEdiLic get non-null values. The options and modules
 * views also wrap this instance in a cached helper object, after first making sure its container
 * exists.
 */
using System;
using System.Xml.Serialization;

namespace lfcvs
{
    /// <summary>
    /// The root name and namespace must match the file. Every child element uses the same
    /// namespace, and an element in a different namespace is skipped by XmlSerializer, which leaves
    /// the property at its default: null, 0 or DateTime.MinValue.
    /// </summary>
    [XmlRoot(ElementName = "licencja", Namespace = "http://www.mitaria.pl/ks")]
    public class OsozEdiLic : IOsozEdiLic
    {
        /// <summary>
        /// Cached helper built on the first read of IOsozEdiLic.OpcjeLicencji. It holds a reference
        /// to this instance.
        /// </summary>
        [XmlIgnore]
        private OpcjeLicencji opcjeLicencji;
        /// <summary>
        /// Cached helper for IOsozEdiLic.ModulyLicencji, built on first access in the same way.
        /// </summary>
        [XmlIgnore]
        private ModulyLicencji modulyLicencji;

        [XmlElement(ElementName = "id-lic", Namespace = "http://www.mitaria.pl/ks")]
        public string IdLic { get; set; }

        [XmlElement(ElementName = "nr-lic", Namespace = "http://www.mitaria.pl/ks")]
        public string NrLic { get; set; }

        [XmlElement(ElementName = "lice", Namespace = "http://www.mitaria.pl/ks")]
        public string Lice { get; set; }

        /// <summary>
        /// XmlSerializer reads this in xs:dateTime form. Text that cannot be parsed makes
        /// deserialization throw, and a missing element leaves DateTime.MinValue.
        /// </summary>
        [XmlElement(ElementName = "data-wygenerowania", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataWygenerowania { get; set; }

        [XmlElement(ElementName = "data-modyfikacji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataModyfikacji { get; set; }

        [XmlElement(ElementName = "data-subskrypcji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataSubskrypcji { get; set; }

        [XmlElement(ElementName = "liczba-stanowisk", Namespace = "http://www.mitaria.pl/ks")]
        public int LiczbaStanowisk { get; set; }

        [XmlElement(ElementName = "status", Namespace = "http://www.mitaria.pl/ks")]
        public string Status { get; set; }

        [XmlElement(ElementName = "schemat", Namespace = "http://www.mitaria.pl/ks")]
        public string Schemat { get; set; }

        [XmlElement(ElementName = "czzp", Namespace = "http://www.mitaria.pl/ks")]
        public string Czzp { get; set; }

        /// <summary>
        /// The serialized backing for Klient. It stays null when the file has no klient element.
        /// </summary>
        [XmlElement(ElementName = "klient", Namespace = "http://www.mitaria.pl/ks")]
        public KlientClass klient { get; set; }

        [XmlElement(ElementName = "opiekun", Namespace = "http://www.mitaria.pl/ks")]
        public KlientClass opiekun { get; set; }

        [XmlElement(ElementName = "produkt", Namespace = "http://www.mitaria.pl/ks")]
        public ProduktClass produkt { get; set; }

        [XmlElement(ElementName = "pakiet", Namespace = "http://www.mitaria.pl/ks")]
        public PakietClass pakiet { get; set; }

        [XmlElement(ElementName = "rodzaj-bd", Namespace = "http://www.mitaria.pl/ks")]
        public RodzajBazDanychClass rodzajBazDanych { get; set; }

        [XmlElement(ElementName = "serwer", Namespace = "http://www.mitaria.pl/ks")]
        public SerwerClass serwer { get; set; }

        /// <summary>
        /// This property has the same name as the OpcjeLicencji helper type. Inside this class,
        /// this.OpcjeLicencji is the serialized container, while new OpcjeLicencji(...) builds the
        /// helper.
        /// </summary>
        [XmlElement(ElementName = "opcje", Namespace = "http://www.mitaria.pl/ks")]
        public OpcjeClass OpcjeLicencji { get; set; }

        [XmlElement(ElementName = "moduly", Namespace = "http://www.mitaria.pl/ks")]
        public ModulyClass ModulyLicencji { get; set; }

        public bool IsCorrect()
        {
            return false;
        }
        #region IOsozEdiLic Members

        /// <summary>
        /// Creates an empty KlientClass when the element was missing. After the first read, klient
        /// is no longer null, so serializing the object again would write a klient element.
        /// </summary>
        public IKlient Klient
        {
            get
            {
                if (klient == null)
                {
                    klient = new KlientClass();
                }

                return klient;
            }
        }

        public ISerwer Serwer
        {
            get
            {
                if (serwer == null)
                {
                    serwer = new SerwerClass();
                }
                return serwer;
            }
        }

        public IRodzajBazDanych RodzajBazDanych
        {
            get
            {
                if (rodzajBazDanych == null)
                {
                    rodzajBazDanych = new RodzajBazDanychClass();
                }
                return rodzajBazDanych;
            }
        }

        public IProdukt Produkt
        {
            get
            {
                if (produkt == null)
                {
                    produkt = new ProduktClass();
                }

                return produkt;
            }
        }

        public IPakiet Pakiet
        {
            get
            {
                if (pakiet == null)
                {
                    pakiet = new PakietClass();
                }
                return pakiet;
            }
        }

        /// <summary>
        /// Uses the same KlientClass type as Klient but reads the separate opiekun element, so the
        /// two objects are independent.
        /// </summary>
        public IKlient Opiekun
        {
            get
            {
                if (opiekun == null)
                {
                    opiekun = new KlientClass();
                }

                return opiekun;
            }
        }
        #endregion

        #region IOsozEdiLic Members

        /// <summary>
        /// The steps run in a set order: the serialized container is filled in before the helper is
        /// built from this, so the helper never sees a null container. The helper is then reused on
        /// every later read.
        /// </summary>
        [XmlIgnore]
        IOpcje IOsozEdiLic.OpcjeLicencji
        {
            get
            {
                if (this.OpcjeLicencji == null)
                {
                    this.OpcjeLicencji = new OpcjeClass();
                }
                if (opcjeLicencji == null)
                {
                    opcjeLicencji = new OpcjeLicencji(this);
                }
                return opcjeLicencji;
            }
        }

        #endregion

        #region IOsozEdiLic Members

        /// <summary>
        /// Follows the same order as the options view: the ModulyClass container is ensured first,
        /// then one cached ModulyLicencji helper is built from this.
        /// </summary>
        [XmlIgnore]
        IModuly IOsozEdiLic.ModulyLicencji
        {
            get
            {
                if (this.ModulyLicencji == null)
                {
                    this.ModulyLicencji = new ModulyClass();
                }
                if (modulyLicencji == null)
                {
                    modulyLicencji = new ModulyLicencji(this);
                }
                return modulyLicencji;
            }
        }
        #endregion
    }
    
}
