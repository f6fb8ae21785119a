/*
 * Holds Base64 certificate text for checking license signatures. GetData joins a set of short
 * fragments in one fixed order, and GetDataV1 returns a second certificate as a single literal.
 * CertDataEx.InitCertData puts both into a two-slot array: GetDataV1 goes in slot 0 and GetData in
 * slot 1. SignatureValidator reads that array in index order, decodes each entry and tries it
 * against the signature.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;

namespace lfcvs
{
	/// <summary>
	/// Klasa generujaca certyfikat na potrzeby podpisywania i weryfikacji plikow licencyjnych.
	/// </summary>
	public static class CertData
	{
		//na potrzeby sprawdzenia istniejacych licencji
		public static bool VerifySignatureOnly()
		{
			return false;
		}

		/// <summary>
		/// Joins 25 fragments in the order they are listed here, which is not the order of their
		/// names. The result must be one unbroken Base64 string, because SignatureValidator passes
		/// it to Convert.FromBase64String and then to X509Certificate2. Reordering, dropping or
		/// editing any fragment makes that decoding or the certificate parse fail. A 76-character
		/// fragment such as GetPartX's is 19 four-character groups, which is 57 bytes, so full
		/// fragments join without splitting a group.
		/// </summary>
		public static string GetData()
		{
			return GetPartX()+GetPartC()+GetPartL()+GetPartE()+
				GetPartF()+GetPartW()+GetPartM()+GetParmJ()+GetPartP()+
				GetPartY()+GetPartR()+GetPartH()+GetPartU()+GetPartK()+
				GetPartQ()+GetPartB()+GetPartA()+GetPart9()+GetPartS()+
				GetPartN()+GetPartI()+GetPartD()+GetPartV()+
				GetPart0()+
				GetPart8()
				;
		}

		//Ponizej znajduje sie ciag podzielony na mniejsze casci
		#region TREE

		public static string GetPartM()
		{
			return @"A1UECww1RGlnaXRhbCBJRCBDbGFzcyAzIC0gTWljcm9zb2Z0IFNvZnR3YXJlIFZhbGlkYXRpb24g";
		}

		public static string GetPartY()
		{
			return
				@"d/QhJ0/FmaiPAlAXZVgkGErHiQl+TY/X10TK31j3d7CIBjd+Skk6DrHgdFpdBcuKHE2c1nrSRmxZ";
		}

		public static string GetPartF()
		{
			return
				@"QTAeFw0xMzA5MjYwMDAwMDBaFw0xNjA5MjUyMzU5NTlaMIGeMQswCQYDVQQGEwJQTDESMBAGA1UE";
		}

		public static string GetPartC()
		{
			return @"BhMCVVMxFzAVBgNVBAoTDlZlcmlTaWduLCBJbmMuMR8wHQYDVQQLExZWZXJpU2lnbiBUcnVzdCBO";
		}

		public static string GetPartL()
		{
			return @"ZXR3b3JrMTswOQYDVQQLEzJUZXJtcyBvZiB1c2UgYXQgaHR0cHM6Ly93d3cudmVyaXNpZ24uY29t";
		}

		public static string GetPartW()
		{
			return @"CAwJxZpsxIVza2llMREwDwYDVQQHDAhLYXRvd2ljZTETMBEGA1UECgwKS0FNU09GVCBTQTE+MDwG";
		}

		public static string GetPartS()
		{
			return @"A1UdIwQYMBaAFM+Zqep7JvRLyY6P1/AFJu/j0qedMBEGCWCGSAGG+EIBAQQEAwIEEDAWBgorBgEE";
		}

		public static string GetPartH()
		{
			return
				@"EarGdtg/nhoUdp8e02rHTt3I/xNiZ+ps3weCaxku/8mm8qCB7IDBYjGi07a1ImXmHEQRsRkqYImU";
		}

		public static string GetPartX()
		{
			return @"MIIFWzCCBEOgAwIBAgIQRHMQhvwhq8rB++OE9A37rzANBgkqhkiG9w0BAQsFADCBtDELMAkGA1UE";
		}

		/// <summary>
		/// This fragment ends with the Base64 padding "==", so it has to stay last in GetData.
		/// Padding placed earlier makes the joined text invalid for Convert.FromBase64String, which
		/// throws a FormatException.
		/// </summary>
		public static string GetPart8()
		{
			return @"bvmlKCg9lA==";
		}

		public static string GetParmJ()
		{
			return @"djIxEzARBgNVBAMMCktBTVNPRlQgU0EwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQDJ";
		}

		public static string GetPartP()
		{
			return @"yV7UxQQe09itzUTeThng1J6jqXN1seEzUm9p2F8ORdPDRog2GpoIRJI8nH+lpEMeIFDqZaoi5ahy";
		}

		public static string GetPartE()
		{
			return @"L3JwYSAoYykxMDEuMCwGA1UEAxMlVmVyaVNpZ24gQ2xhc3MgMyBDb2RlIFNpZ25pbmcgMjAxMCBD";
		}

		public static string GetPartA()
		{
			return @"KwYBBQUHAQEEZTBjMCQGCCsGAQUFBzABhhhodHRwOi8vb2NzcC52ZXJpc2lnbi5jb20wOwYIKwYB";
		}


		public static string GetPartN()
		{
			return @"AYI3AgEbBAgwBgEBAAEB/zANBgkqhkiG9w0BAQsFAAOCAQEABiwlMFbnrF5YQWHEDbcynWYo3ZsU";
		}

		public static string GetPartU()
		{
			return @"O9862VfOsuuXCncLZ6rO0eBs/Ms6S+9he25XAgMBAAGjggF7MIIBdzAJBgNVHRMEAjAAMA4GA1Ud";
		}

		public static string GetPartI()
		{
			return @"NCnyw9SpsBzC2d7WIGRjE/y0AyV9kXKKO8lMGA3m0on3f4PWM5Mex4oon7iHctgZj94t4xG6TldD";
		}

		public static string GetPartD()
		{
			return @"IzxxcsX0qjiHw5hKBmOhCIqTXLRyoBL/8qjaXcpeZZ0YSPVzj1MMbPj36IremygR1vqNKTHoVTz6";
		}



		public static string GetPartK()
		{
			return
				@"DwEB/wQEAwIHgDBABgNVHR8EOTA3MDWgM6Axhi9odHRwOi8vY3NjMy0yMDEwLWNybC52ZXJpc2ln";
		}

		public static string GetPart9()
		{
			return
				@"BQUHMAKGL2h0dHA6Ly9jc2MzLTIwMTAtYWlhLnZlcmlzaWduLmNvbS9DU0MzLTIwMTAuY2VyMB8G";
		}

		public static string GetPartQ()
		{
			return
				@"bi5jb20vQ1NDMy0yMDEwLmNybDBEBgNVHSAEPTA7MDkGC2CGSAGG+EUBBxcDMCowKAYIKwYBBQUH";
		}

		public static string GetPartR()
		{
			return @"pktjQ8mvJtKpTl44/MtmzZXp9PDFWsfsS8YngVuXaStPEdYpTlybZl2jbwrNiPmGboKp8ll06F0J";
		}


		public static string GetPartB()
		{
			return @"AgEWHGh0dHBzOi8vd3d3LnZlcmlzaWduLmNvbS9ycGEwEwYDVR0lBAwwCgYIKwYBBQUHAwMwcQYI";
		}

		

		public static string GetPartX16()
		{
			return
				@"MIIDazCCAVegAwIBAgIQ7ismH0GqXZdAljketnfv6DAJBgUrDgMCHQUAMBQxEjAQBgNVBAMTCURldktzUm9vdDAeFw0xNjA3MDEwNjI3MzhaFw0zOTEyMzEyMzU5NTlaMBAxDjAMBgNVBAMTBURldktTMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCnkxbwRiYWoZ+yeV8B9Ofjyqo+ay7cUiP6HIMA1z0N1rk50Q26nyuAYw+KpMPiiMphu1+tXL7gOT2MtKJvm+Kt9nP+3mSyNQl8bOymyewmqxJq1ewOoxt9MKwtVSadLBGj0XAh8np8k3JitwBhMkgLqJvoBjVcUO5WeBYCtTp77wIDAQABo0kwRzBFBgNVHQEEPjA8gBA5b1EaIZb3nRTU/freRPJnoRYwFDESMBAGA1UEAxMJRGV2S3NSb290ghAob+wcxOzcl0I6fziF5m9NMAkGBSsOAwIdBQADggIBABP6LSue20nI22N6AWB2GOhrCU32EBkwKZJ5i8JFEAfv/fIAcNU4zUEsWzXdbtJOhd9WKnie+4veZ7xyc9/Mk1bcHx8nJUfK13rx5U5c1dAvYQs2KRttTzDVFpXKPTkh24E0+zuCXPkyQGqKas1JwPwhBU5rEWOIMtWsLNHdfhUOiXRMkia4spMteG1r56tt3+OK73cWCS8SAVw7WfapN2aCHJY2n/aDDxvrEU/Q9r2u8FxcwDWZ4FToijy36austQLr9TIkNGRiOg2VjewxAkDoQqEPyKx9Eopobg/0Q4XQyP6DRw6LqUDu6LrvDliFg3LL8pPrqkMTBZhvHlEDP4DhN5G6zO4UV3Ly6EUD6cRrXZ/wZ51E4Au3FqKyIqU3bGC4NT6cxUh4UZDeN9IVqa3/iK25F4wkS3P07lEDJTuF9HC8lwlxW3uZn+fZZQEjW7GKh7lSIxUNGltgcKZ8v6Bfqf6OroWo+NVPl0agMa/BQTc6xaTwHB+KYMJURvSTekXs270vunt7OUvX4PF459Igers9Dff+DB8vkWxAVru5o0eSkJzAp0wEX8+uZeVYRNVlPZ4Yy1IsCrpJt0I4RnBbKI5opRQ/7fUibahlCCgnUtFGZFw2i/+F3E9BNqhsVCljD6yTstB6ymbf3kixHvXGnkIi967Ttpw05bgJfH6r";
		}

		public static string GetPart0()
		{
			return @"5v5CUnIOhBdqgKy2dUFWSPT20DgKqexsOVoiw2UDVXJDito4d5+hXwe1fVgWPxRddio3N9N4m1bA";
		}

		public static string GetPartV()
		{
			return @"bqSUDyOTrH9Jr+FuYwx2ty294NyvFGZv2jJ6ne2hSKYHp7OKZtqzcRTe51MTJSazXUm25M3T9DCf";
		}

		#endregion
		
		/// <summary>
		/// Kept as one literal rather than fragments. InitCertData stores it at index 0, so it is
		/// the first certificate tried.
		/// </summary>
		internal static string GetDataV1()
		{
			return @"MIIF+jCCBOKgAwIBAgIQYIQL1ItR6LCcNLgYll84hTANBgkqhkiG9w0BAQUFADB7MQswCQYDVQQGEwJQTDEiMCAGA1UEChMZVW5pemV0byBUZWNobm9sb2dpZXMgUy5BLjEnMCUGA1UECxMeQ2VydHVtIENlcnRpZmljYXRpb24gQXV0aG9yaXR5MR8wHQYDVQQDExZDZXJ0dW0gQ29kZSBTaWduaW5nIENBMB4XDTE1MDcwNzEwMTI1NloXDTE4MDcwNjEwMTI1NlowZjELMAkGA1UEBhMCUEwxFTATBgNVBAoMDEthbXNvZnQgUy5BLjELMAkGA1UECwwCSVQxFTATBgNVBAMMDEthbXNvZnQgUy5BLjEcMBoGCSqGSIb3DQEJARYNaXRAa2Ftc29mdC5wbDCCASIwDQYJKoZIhvcNAQEBBQADggEPADCCAQoCggEBALumqQr7XrztWOuZKxeN6pK09VER5xMBjn8v+2rPFC2Pl+M4DXu+zY0Mq6am8HnT/CjdP8B5iVNejDQBTXfvAZ94ToIBlBB1f3JpG2sKjwfr1S9f/F2xZAt9aRa3944BEEY4L90New9UTMMAVeKT15icQh0INu3AcFe1/cWI1NJtZQbTiJ+JZHRHOVw9q3NeFrdDcdPEBQmCNxQv+d9sJ8t7fPf0XWwv9H4Kw+T54L1Rj5aXIDPVHvh0dA+4KiWW9XKmi9RILaw33i06LTd55Fk/z9tkIMxPs4K7C4r74cNhfDG+MgZ8W0hgxlIwnBHS0vftAsD4tZGatGbmHQgixRcCAwEAAaOCAo0wggKJMAwGA1UdEwEB/wQCMAAwLgYDVR0fBCcwJTAjoCGgH4YdaHR0cDovL2NybC5jZXJ0dW0ucGwvY3NjYS5jcmwwaAYIKwYBBQUHAQEEXDBaMCYGCCsGAQUFBzABhhpodHRwOi8vY3NjYS5vY3NwLmNlcnR1bS5wbDAwBggrBgEFBQcwAoYkaHR0cDovL3JlcG9zaXRvcnkuY2VydHVtLnBsL2NzY2EuY2VyMB8GA1UdIwQYMBaAFHgvkPFKXMw0UR2AI/ISG30aI8GPMB0GA1UdDgQWBBQcS5CL9b38/0iMOAcswCAlkZ+jZjAZBgNVHRIEEjAQgQ5jc2NhQGNlcnR1bS5wbDAOBgNVHQ8BAf8EBAMCBaAwggE+BgNVHSAEggE1MIIBMTCCAS0GCyqEaAGG9ncCBQEEMIIBHDAlBggrBgEFBQcCARYZaHR0cHM6Ly93d3cuY2VydHVtLnBsL0NQUzCB8gYIKwYBBQUHAgIwgeUwIBYZVW5pemV0byBUZWNobm9sb2dpZXMgUy5BLjADAgECGoHAVXNhZ2Ugb2YgdGhpcyBjZXJ0aWZpY2F0ZSBpcyBzdHJpY3RseSBzdWJqZWN0ZWQgdG8gdGhlIENFUlRVTSBDZXJ0aWZpY2F0aW9uIFByYWN0aWNlIFN0YXRlbWVudCAoQ1BTKSBpbmNvcnBvcmF0ZWQgYnkgcmVmZXJlbmNlIGhlcmVpbiBhbmQgaW4gdGhlIHJlcG9zaXRvcnkgYXQgaHR0cHM6Ly93d3cuY2VydHVtLnBsL3JlcG9zaXRvcnkuMB8GA1UdJQQYMBYGCCsGAQUFBwMDBgorBgEEAYI3PQEBMBEGCWCGSAGG+EIBAQQEAwIEEDANBgkqhkiG9w0BAQUFAAOCAQEAYZhWlSD4xA2bH8votx7mc3PXbtFJmwFoEIvMne7MzBcPfZOOOQU7AkHPqS65ATY+XE1PqNq8XJQUo2ViVYWHYiLTIFSu2UnKwjDv1p05NUC4/hu0S5J/SkMsN+jwVwArNVkepaXyQztnVU3mhZyZUyPsOSBeTHwmU/9KPSPBEOUH9uuON+BmSOKEPlTrQ+qiLlgvjsGn0qIPbuGENWOxqN1pOgQnlNFBrSWBVtrxnR9aw9CkRvtLjy9jTZzjhbLRsi9m8VhxKLeLz34HO+k1I6aqk5NpUG7r92Xzm9+ZJJasrzdDFZ5CiIK1uZjjPzekiTxxBvE2gm0tFpjfOmELyA==";
		}
	}

	/// <summary>
	/// Przechowuje certyfikaty
	/// </summary>
	internal static class CertDataEx
	{
		/// <summary>
		/// Stays null until InitCertData runs, so any reader has to call InitCertData first. The
		/// public setter lets other code replace the array.
		/// </summary>
		public static string[] CertDataStr { get; set; }
		/// <summary>
		/// Each call builds a new array and replaces the previous one, which re-runs GetData's
		/// concatenation every time. The slot order here is the order in which SignatureValidator
		/// tries the certificates.
		/// </summary>
		public static void InitCertData()
		{
			CertDataStr = new string[2];
			CertDataStr[0] = CertData.GetDataV1();	//v1
			CertDataStr[1] = CertData.GetData();	//v2
		}
	}
}
