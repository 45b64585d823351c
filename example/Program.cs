/*
 * Prints the URL that a DA server identifier builds from a host and ProgID, then the main fields
 * of a DER certificate file. The file's bytes become a native UaPkiCertificate, whose address is
 * handed to the PkiCertificate wrapper. The wrapper is read inside a using block, so it is
 * disposed before Main returns 0.
 */
using System;
using System.IO;
using Fenvovo.ClientAce.OpcCmn;

namespace Fenvovo.ClientAce.Example
{
    /// <summary>Prints a DA server's URL and the details of a DER certificate.</summary>
    internal static class Program
    {
        private static unsafe int Main(string[] args)
        {
            // Fewer than three arguments prints the usage line and exits with code 1 before any
            // file is read.
            if (args.Length < 3)
            {
                Console.WriteLine("usage: Example.exe <host> <progId> <certificate.der>");
                return 1;
            }

            ServerIdentifier server = new ServerIdentifier(args[0], args[1], "", ServerCategory.OPCDA);
            Console.WriteLine("Server URL:      " + server.Url);

            UaPkiCertificate native = UaPkiCertificate.fromDER(File.ReadAllBytes(args[2]));
            using (PkiCertificate certificate = new PkiCertificate(&native))
            {
                Console.WriteLine("Common name:     " + certificate.CommonName);
                Console.WriteLine("Application URI: " + certificate.ApplicationURI);
                Console.WriteLine("IP address:      " + certificate.IPAddress);
                Console.WriteLine("Valid from:      " + certificate.ValidFrom);
                Console.WriteLine("Valid to:        " + certificate.ValidTo);
                Console.WriteLine("Thumbprint:      " + BitConverter.ToString(certificate.Thumbprint).Replace("-", ""));
            }
            return 0;
        }
    }
}
