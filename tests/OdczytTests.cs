/*
 * Tests reading licence data through Exports.GetLicenseData, Exports.GetLicenseDataString and the
 * IOsozEdiLic interface. File-based tests load licencja.xml and check its scalar fields and
 * section values. String-based tests check two things: a licence holding only id-lic still gets
 * non-null sections with null fields and empty option and module lists, and a document with
 * another root yields null. The option and module tests check indexer access, a writable Wartosc,
 * and that Init only grows a list.
 */
using System;
using System.IO;
using lfcvs;
using Xunit;

namespace lfcvs.Tests
{
    /// <summary>
    /// Reading a licence's data through Exports and the IOsozEdiLic interface, as the host does.
    /// </summary>
    public class OdczytTests
    {
        /// <summary>
        /// Resolved against AppContext.BaseDirectory rather than the working directory, so the file
        /// must sit next to the test binaries.
        /// </summary>
        private static readonly string Przyklad = Path.Combine(AppContext.BaseDirectory, "licencja.xml");

        /// <summary>
        /// Each test calls this itself rather than sharing one loaded instance.
        /// </summary>
        private static IOsozEdiLic Wczytaj()
        {
            IOsozEdiLic licencja;
            Exports.GetLicenseData(Przyklad, out licencja);
            return licencja;
        }

        [Fact]
        public void ZPlikuCzytaPolaISekcje()
        {
            IOsozEdiLic licencja = Wczytaj();

            Assert.Equal("LIC/2026/0042", licencja.NrLic);
            Assert.Equal(new DateTime(2027, 1, 31), licencja.DataSubskrypcji);
            Assert.Equal(5, licencja.LiczbaStanowisk);
            Assert.Equal("Apteka Przykladowa", licencja.Klient.Nazwa);
            Assert.Equal(2010, licencja.Klient.RokDzialalnosci);
            Assert.Equal("Opiekun Testowy", licencja.Opiekun.Nazwa);
            Assert.Equal(7, licencja.Produkt.IdProduktu);
            Assert.Equal("PRD", licencja.Produkt.Symbol);
            Assert.Equal(3, licencja.Pakiet.IdPakiet);
            Assert.Equal("BD", licencja.RodzajBazDanych.Symbol);
            Assert.Equal(4, licencja.Serwer.Id);
        }

        [Fact]
        public void ZeStringuBezSekcjiDajePusteSekcje()
        {
            IOsozEdiLic licencja;
            // A minimal licence in the licence namespace with only id-lic, so every section is
            // absent from the XML.
            Exports.GetLicenseDataString(@"<licencja xmlns=""http://www.mitaria.pl/ks""><id-lic>9</id-lic></licencja>", out licencja);

            // IdLic is compared as the text "9", not as a number.
            Assert.Equal("9", licencja.IdLic);
            Assert.NotNull(licencja.Klient);
            Assert.NotNull(licencja.Opiekun);
            Assert.NotNull(licencja.Produkt);
            Assert.NotNull(licencja.Pakiet);
            Assert.NotNull(licencja.RodzajBazDanych);
            Assert.NotNull(licencja.Serwer);
            // Missing sections still come back as objects, but their fields keep their null
            // defaults.
            Assert.Null(licencja.Klient.Nazwa);

            // Without opcje and moduly both lists start empty and Init grows them.
            Assert.Equal(0, licencja.OpcjeLicencji.Count);
            Assert.Equal(0, licencja.ModulyLicencji.Count);
            licencja.OpcjeLicencji.Init(2);
            licencja.ModulyLicencji.Init(3);
            Assert.Equal(2, licencja.OpcjeLicencji.Count);
            Assert.Equal(3, licencja.ModulyLicencji.Count);
        }

        [Fact]
        public void ZeStringuBezLicencjiZostawiaNull()
        {
            IOsozEdiLic licencja;
            // The root is not a licencja element, and the test expects the out value to be null
            // with no exception thrown.
            Exports.GetLicenseDataString(@"<dokument><inny/></dokument>", out licencja);

            Assert.Null(licencja);
        }

        [Fact]
        public void OpcjeDajaZapisanyWpisIInitNieObcina()
        {
            IOpcje opcje = Wczytaj().OpcjeLicencji;

            Assert.Equal(2, opcje.Count);
            Assert.Equal("Opcja druga", opcje[1].Nazwa);
            // The test expects this write through the indexer to be seen by the next read of the
            // same entry.
            opcje[0].Wartosc = "nie";
            Assert.Equal("nie", opcje[0].Wartosc);

            // Init(1) is below the current count of 2 and leaves it at 2. Init(4) grows the list
            // to 4 and keeps entry 0 with its changed value.
            opcje.Init(1);
            Assert.Equal(2, opcje.Count);
            opcje.Init(4);
            Assert.Equal(4, opcje.Count);
            Assert.Equal("nie", opcje[0].Wartosc);
        }

        [Fact]
        public void ModulyDajaNazwyIDateSubskrypcji()
        {
            IModuly moduly = Wczytaj().ModulyLicencji;

            Assert.Equal(2, moduly.Count);
            Assert.Equal("Modul pierwszy", moduly[0].Nazwa);
            Assert.Equal("Modul drugi", moduly[1].Nazwa);
            // Each module carries its own subscription date, separate from the licence-level
            // DataSubskrypcji.
            Assert.Equal(new DateTime(2027, 3, 1), moduly[0].DataSubskrypcji);
        }
    }
}
