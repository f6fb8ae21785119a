/*
 * Console entry point that takes one licence file path and prints the message from
 * Exports.CheckLicense. Only when that check returns true does it read the licence through
 * Exports.GetLicenseData and print its fields, options and modules.
 */
using System;
using lfcvs;

namespace lfcvs.Przyklad
{
    /// <summary>
    /// Does what the native host does: checks the licence's signature first, and reads its data
    /// only when the check passes.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument, the licence path, is accepted. Any other count prints usage
            // and returns exit code 2, which is kept apart from code 1 for a failed check.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Uzycie: example <plik licencji>");
                return 2;
            }

            string message;
            // The message is printed whether or not the check passes, so a refused licence still
            // shows its reason before returning 1.
            bool poprawna = Exports.CheckLicense(args[0], out message);
            Console.WriteLine(message);
            if (!poprawna)
                return 1;

            IOsozEdiLic licencja;
            // Reached only after a passing check, so data from an unsigned or foreign-signed
            // licence is never printed.
            Exports.GetLicenseData(args[0], out licencja);
            Console.WriteLine("Numer licencji: " + licencja.NrLic);
            Console.WriteLine("Klient: " + licencja.Klient.Nazwa);
            Console.WriteLine("Produkt: " + licencja.Produkt.Symbol);
            Console.WriteLine("Data subskrypcji: " + licencja.DataSubskrypcji.ToString("yyyy-MM-dd"));
            Console.WriteLine("Liczba stanowisk: " + licencja.LiczbaStanowisk);
            for (int i = 0; i < licencja.OpcjeLicencji.Count; ++i)
                Console.WriteLine("Opcja: " + licencja.OpcjeLicencji[i].Nazwa);
            for (int i = 0; i < licencja.ModulyLicencji.Count; ++i)
                Console.WriteLine("Modul: " + licencja.ModulyLicencji[i].Nazwa);
            return 0;
        }
    }
}
