/*
 * Gives the XmlSerializer shapes for the client, product and package parts of a license.
 * KlientClass serves both the klient and opiekun elements. Missing elements leave strings null and
 * ints 0, and non-numeric text in an int element makes deserialization throw.
 */
using System.Xml.Serialization;

namespace lfcvs
{
    [XmlRoot(ElementName="klient", Namespace="http://www.mitaria.pl/ks")]
    public class KlientClass : IKlient
    {
        [XmlElement(ElementName = "id-knt-ks", Namespace = "http://www.mitaria.pl/ks")]
        public string IdKntKs { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "adres", Namespace = "http://www.mitaria.pl/ks")]
        public string Adres { get; set; }

        /// <summary>
        /// Kept as a string, so the text is returned exactly as written in the file.
        /// </summary>
        [XmlElement(ElementName = "nip", Namespace = "http://www.mitaria.pl/ks")]
        public string NIP { get; set; }

        [XmlElement(ElementName = "koncesja", Namespace = "http://www.mitaria.pl/ks")]
        public string Koncesja { get; set; }

        /// <summary>
        /// An absent element gives 0, and a value that is not an integer makes Deserialize throw.
        /// </summary>
        [XmlElement(ElementName = "rok-dzialalnosci", Namespace = "http://www.mitaria.pl/ks")]
        public int RokDzialalnosci { get; set; }
    }

    [XmlRoot(ElementName="produkt", Namespace="http://www.mitaria.pl/ks")]
    public class ProduktClass : IProdukt
    {
        /// <summary>
        /// Like the other int fields, this gives 0 when the element is missing.
        /// </summary>
        [XmlElement(ElementName = "id-produktu", Namespace = "http://www.mitaria.pl/ks")]
        public int IdProduktu { get; set; }

        [XmlElement(ElementName = "symbol", Namespace = "http://www.mitaria.pl/ks")]
        public string Symbol { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "opis", Namespace = "http://www.mitaria.pl/ks")]
        public string Opis { get; set; }

        [XmlElement(ElementName = "id-aplikacji", Namespace = "http://www.mitaria.pl/ks")]
        public int IdAplikacji { get; set; }
    }

    [XmlRoot(ElementName="pakiet", Namespace="http://www.mitaria.pl/ks")]
    public class PakietClass : IPakiet
    {
        /// <summary>
        /// The element name here is id-pakiet, not id-pakietu. The file must use the same spelling,
        /// or the value stays 0.
        /// </summary>
        [XmlElement(ElementName = "id-pakiet", Namespace = "http://www.mitaria.pl/ks")]
        public int IdPakiet { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "opis", Namespace = "http://www.mitaria.pl/ks")]
        public string Opis { get; set; }
    }
}
