/*
 * Describes a license record both for COM clients and for XML serialization. The database-kind and
 * server classes map to XML elements in one namespace and implement their COM interfaces.
 * OpcjeLicencji and ModulyLicencji wrap an OsozEdiLic and expose its option and module lists
 * through the count-and-index IOpcje and IModuly interfaces. A client calls Init to size a list,
 * then reads Count and fills entries through the indexer, each call going through the stored
 * license's container. The interfaces are IUnknown-only, so their GUIDs and member order form the
 * binary contract.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace lfcvs
{
    /// <summary>
    /// Reads and writes the rodzaj-bd root element. Property element names and the namespace must
    /// match the incoming XML, or XmlSerializer leaves those properties null.
    /// </summary>
    [XmlRoot(ElementName = "rodzaj-bd", Namespace = "http://www.mitaria.pl/ks")]
    public class RodzajBazDanychClass : IRodzajBazDanych
    {
        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }
        [XmlElement(ElementName = "symbol", Namespace = "http://www.mitaria.pl/ks")]
        public string Symbol { get; set; }
    }
    /// <summary>
    /// Same element-to-property mapping as above, for a server entry with an integer id and a name.
    /// </summary>
    [XmlRoot(ElementName = "serwer", Namespace = "http://www.mitaria.pl/ks")]
    public class SerwerClass : ISerwer
    {
        [XmlElement(ElementName = "id", Namespace = "http://www.mitaria.pl/ks")]
        public int Id { get; set; }
        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }
    }
    /// <summary>
    /// Adapter over a license's options container. It keeps only the license it was built with, so
    /// Init and the indexer act on that license's Opcja list.
    /// </summary>
    public class OpcjeLicencji : IOpcje
    {
        private OsozEdiLic licencja;

        /// <summary>
        /// Always throws, so the only working way to build an instance is the constructor that
        /// takes a license.
        /// </summary>
        public OpcjeLicencji()
        {
            throw new System.Exception("Klasa nie może być w ten sposób tworzona");
        }
        public OpcjeLicencji(OsozEdiLic licencja)
        {
            this.licencja = licencja;
        }

        #region IOpcje Members

        /// <summary>
        /// Appends new Opcja entries until the list holds count. The loop never removes entries, so
        /// a count that is smaller, equal, zero or negative leaves the list as it is. Example: with
        /// 1 entry, Init(3) adds 2 and Count becomes 3.
        /// </summary>
        public void Init(int count)
        {
            while (licencja.OpcjeLicencji.Opcja.Count < count)
                licencja.OpcjeLicencji.Opcja.Add(new Opcja());
        }

        public int Count
        {
            get { return licencja.OpcjeLicencji.Opcja.Count; }
        }

        /// <summary>
        /// Creates an empty OpcjeClass when the license has no options container yet, then indexes
        /// its Opcja list. The index is not range-checked here, so Init should size the list before
        /// entries are read.
        /// </summary>
        public IOpcja this[int index]
        {
            get 
            {
                if (licencja.OpcjeLicencji == null)
                    licencja.OpcjeLicencji = new OpcjeClass();
                return licencja.OpcjeLicencji.Opcja[index]; 
            }
        }

        #endregion
    }
    /// <summary>
    /// Same adapter pattern as OpcjeLicencji, applied to the license's module list.
    /// </summary>
    public class ModulyLicencji : IModuly
    {
        private OsozEdiLic licencja;

        public ModulyLicencji()
        {
            throw new System.Exception("Klasa nie może być w ten sposób tworzona");
        }
        public ModulyLicencji(OsozEdiLic licencja)
        {
            this.licencja = licencja;
        }

        #region IModuly Members

        /// <summary>
        /// Pads the Modul list up to count and never shrinks it. Example: with 2 modules, Init(5)
        /// adds 3, while Init(1) adds none.
        /// </summary>
        public void Init(int count)
        {
            while (licencja.ModulyLicencji.Modul.Count < count)
                licencja.ModulyLicencji.Modul.Add(new Modul());
        }

        public int Count
        {
            get { return licencja.ModulyLicencji.Modul.Count; }
        }

        /// <summary>
        /// Supplies an empty ModulyClass when the container is missing, then returns the module at
        /// index without checking its range.
        /// </summary>
        public IModul this[int index]
        {
            get
            {
                if (licencja.ModulyLicencji == null)
                    licencja.ModulyLicencji = new ModulyClass();
                return licencja.ModulyLicencji.Modul[index];
            }
        }

        #endregion
    }
    /// <summary>
    /// Exception with the three usual constructors. It carries nothing beyond a message and an
    /// optional inner exception.
    /// </summary>
    public class SignatureNotFoundException : System.Exception
    {
        public SignatureNotFoundException()
            : base()
        {
        }
        public SignatureNotFoundException(string message)
            : base(message)
        {
        }
        public SignatureNotFoundException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
    /// <summary>
    /// The GUID is the interface ID that COM clients bind to. With InterfaceIsIUnknown, members are
    /// called by vtable slot in declaration order, so reordering members, inserting members or
    /// changing the GUID breaks compiled clients.
    /// </summary>
    [Guid("2BF4B2C5-2BEC-4A7B-AB70-9F228470D757")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IKlient
    {
        /// <summary>
        /// Strings cross the COM boundary as BSTRs, which the interop marshaller allocates and
        /// frees.
        /// </summary>
        string IdKntKs { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Adres { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NIP { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Koncesja { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A plain int needs no attribute and marshals as a 32-bit integer.
        /// </summary>
        int RokDzialalnosci { get; set; }
    }
    [Guid("FF7F4A54-9993-489E-98EF-9CB8EE52EFB2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModul
    {
        string ModulNr { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NrKatalogowy { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// By default, DateTime marshals as an OLE Automation DATE.
        /// </summary>
        DateTime DataSubskrypcji { get; set; }
    }
    [Guid("4B8864E9-9683-41B9-97E2-6D715FA726C3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IModuly
    {
        /// <summary>
        /// Count is passed as a 32-bit integer. The implementations above only ever grow the list
        /// to it.
        /// </summary>
        void Init([MarshalAs(UnmanagedType.I4)]int count);
        /// <summary>
        /// Returns the entry as a COM interface pointer. There is no setter, so clients change
        /// entries in place rather than replace them.
        /// </summary>
        IModul this[[MarshalAs(UnmanagedType.I4)]int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }
    }
    [Guid("B68FD790-164C-4161-BBCC-19BD557A9D0F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOpcja
    {
        string OpcjaNr { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NrKatalogowy { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        DateTime DataSubskrypcji { get; set; }

        string Wartosc { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
    [Guid("5278F7A5-84AE-4AC6-B622-E23D209CCC02")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOpcje
    {
        void Init([MarshalAs(UnmanagedType.I4)]int count);
        /// <summary>
        /// Same contract as IModuly's indexer: clients read an existing entry and set its
        /// properties.
        /// </summary>
        IOpcja this[[MarshalAs(UnmanagedType.I4)]int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }
    }
    [Guid("3FE6CAE0-5354-4BF9-B222-E01A4689AE40")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOsozEdiLic
    {
        /// <summary>
        /// The license's identifying strings, all marshalled as BSTRs like the other text fields.
        /// </summary>
        string IdLic { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NrLic { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Lice { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        DateTime DataWygenerowania { get; set; }

        DateTime DataModyfikacji { get; set; }

        DateTime DataSubskrypcji { get; set; }

        int LiczbaStanowisk { get; set; }

        string Status { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Schemat { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Czzp { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The nested objects are get-only. Clients can edit their properties but cannot swap the
        /// objects through this interface.
        /// </summary>
        IKlient Klient { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IKlient Opiekun { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IProdukt Produkt { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IPakiet Pakiet { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRodzajBazDanych RodzajBazDanych { [return: MarshalAs(UnmanagedType.Interface)] get; }

        ISerwer Serwer { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Exposed through the adapter classes, so indexing reaches the license's own option and
        /// module lists.
        /// </summary>
        IOpcje OpcjeLicencji { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IModuly ModulyLicencji { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The attribute order here differs from the other interfaces, but the effect is the same: an
    /// IUnknown-only interface with a fixed IID.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("11F51AFF-95BD-4554-8032-DCE68E2220AC")]
    public interface IPakiet
    {
        int IdPakiet { get; set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Opis { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
    /// <summary>
    /// Product description. Both integer IDs marshal as 32-bit values.
    /// </summary>
    [Guid("F66D6360-A79C-4CA8-9669-D823D87CEEF7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProdukt
    {
        int IdProduktu { get; set; }

        string Symbol { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Opis { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        int IdAplikacji { get; set; }
    }
    /// <summary>
    /// Implemented by RodzajBazDanychClass, so its two strings also map to the nazwa and symbol XML
    /// elements.
    /// </summary>
    [Guid("FF306A2C-2061-4579-B263-FE322DE8C3B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRodzajBazDanych
    {
        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Symbol { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Implemented by SerwerClass. Id maps to the id element and Nazwa to nazwa.
    /// </summary>
    [Guid("FCAB7427-0966-4047-AF35-C9AF09113B07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISerwer
    {
        int Id { get; set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
