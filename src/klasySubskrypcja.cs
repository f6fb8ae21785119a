/*
 * Gives the XmlSerializer shapes for a license's options and modules. Each container collects its
 * repeated child elements into a list, and each entry maps that element's fields. OsozEdiLic holds
 * one container of each kind, and its interface views wrap them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace lfcvs
{
    [XmlRoot(ElementName = "opcje", Namespace = "http://www.mitaria.pl/ks")]
    public class OpcjeClass
    {
        /// <summary>
        /// Each repeated opcja element becomes one entry. The list exists from the start, so an
        /// opcje element with no children, or a new container, gives an empty list.
        /// </summary>
        [XmlElement(ElementName = "opcja", Namespace = "http://www.mitaria.pl/ks")]
        public List<Opcja> Opcja { get; set; } = new List<Opcja>();
    }


    /// <summary>
    /// One option entry. Its Wartosc value stays as raw text, and any fields missing from the XML
    /// keep their defaults.
    /// </summary>
    [XmlRoot(ElementName = "opcja", Namespace = "http://www.mitaria.pl/ks")]
    public class Opcja : IOpcja
    {
        [XmlElement(ElementName = "opcja-nr", Namespace = "http://www.mitaria.pl/ks")]
        public string OpcjaNr { get; set; }

        [XmlElement(ElementName = "nr-katalogowy", Namespace = "http://www.mitaria.pl/ks")]
        public string NrKatalogowy { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "opis", Namespace = "http://www.mitaria.pl/ks")]
        public string Opis { get; set; }

        /// <summary>
        /// A missing element leaves DateTime.MinValue, and text that is not a valid xs:dateTime
        /// makes the whole deserialization throw.
        /// </summary>
        [XmlElement(ElementName = "data-subskrypcji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataSubskrypcji { get; set; }

        [XmlElement(ElementName = "wartosc", Namespace = "http://www.mitaria.pl/ks")]
        public string Wartosc { get; set; }
    }
    [XmlRoot(ElementName = "moduly", Namespace = "http://www.mitaria.pl/ks")]
    public class ModulyClass
    {
        /// <summary>
        /// Each repeated modul element becomes one entry; the list is empty when there are none.
        /// </summary>
        [XmlElement(ElementName = "modul", Namespace = "http://www.mitaria.pl/ks")]
        public List<Modul> Modul { get; set; } = new List<Modul>();
    }

    /// <summary>
    /// One module entry. Unlike Opcja, it has no description or value field.
    /// </summary>
    [XmlRoot(ElementName = "modul", Namespace = "http://www.mitaria.pl/ks")]
    public class Modul : IModul
    {
        [XmlElement(ElementName = "modul-nr", Namespace = "http://www.mitaria.pl/ks")]
        public string ModulNr { get; set; }

        [XmlElement(ElementName = "nr-katalogowy", Namespace = "http://www.mitaria.pl/ks")]
        public string NrKatalogowy { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        /// <summary>
        /// A module with no data-subskrypcji element keeps DateTime.MinValue.
        /// </summary>
        [XmlElement(ElementName = "data-subskrypcji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataSubskrypcji { get; set; }

    }
}
