/*
 * Loads DER files from a data folder beside the test binaries and wraps each in a PkiCertificate.
 * One certificate holds every subject and issuer name part and both alternative names. The other
 * lacks them, and also tests repeated disposal.
 */
using System;
using System.IO;
using Fenvovo.ClientAce.OpcCmn;
using Xunit;

namespace Fenvovo.ClientAce.Tests
{
    public unsafe class PkiCertificateTests
    {
        private static UaPkiCertificate Load(string name)
        {
            // Paths are relative to the application base directory, so data/full.der and
            // data/bare.der must be copied to the build output.
            return UaPkiCertificate.fromDER(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name)));
        }

        [Fact]
        public void ReadsEveryFieldOfAFullCertificate()
        {
            UaPkiCertificate native = Load("full.der");
            using (PkiCertificate certificate = new PkiCertificate(&native))
            {
                Assert.Equal("RobotCell01", certificate.CommonName);
                // Thumbprint is the SHA-1 hash of the whole DER certificate, shown as uppercase
                // hex once BitConverter's dashes are removed.
                Assert.Equal("9DB4E2BE4B9F5B9A5845415F70DDC147739821B7", BitConverter.ToString(certificate.Thumbprint).Replace("-", ""));
                // IPAddress and ApplicationURI come from the subject alternative name entries
                // tagged 0x87 and 0x86.
                Assert.Equal("127.0.0.1", certificate.IPAddress);
                Assert.Equal("urn:example:robotcell01", certificate.ApplicationURI);
                // Validity bounds are formatted in UTC with a trailing Z, whatever the local time
                // zone of the machine.
                Assert.Equal("2026-12-14T02:11:30Z", certificate.ValidFrom);
                Assert.Equal("2036-12-11T02:11:30Z", certificate.ValidTo);
                Assert.Equal("1A2B3C4D5E", certificate.SerialNumber);
                Assert.Equal("sha256RSA", certificate.SignatureAlgorithm);
                Assert.Equal("2048", certificate.CipherStrength);
                Assert.Equal("RobotCell01", certificate.SubjectCommonName);
                Assert.Equal("Fenvovo Cell Works", certificate.SubjectOrganization);
                Assert.Equal("Line 4", certificate.SubjectOrganizationUnit);
                Assert.Equal("Munich", certificate.SubjectLocality);
                Assert.Equal("Bavaria", certificate.SubjectState);
                Assert.Equal("DE", certificate.SubjectCountry);
                // Several domain components come back joined with '.', in the order the
                // certificate lists them.
                Assert.Equal("example.robotics", certificate.SubjectDomainComponent);
                Assert.Equal("Fenvovo Test CA", certificate.IssuerCommonName);
                Assert.Equal("Fenvovo Trust", certificate.IssuerOrganization);
                Assert.Equal("PKI", certificate.IssuerOrganizationUnit);
                Assert.Equal("Innsbruck", certificate.IssuerLocality);
                Assert.Equal("Tyrol", certificate.IssuerState);
                Assert.Equal("AT", certificate.IssuerCountry);
                Assert.Equal("example.trust", certificate.IssuerDomainComponent);
            }
        }

        [Fact]
        public void BareCertificateGivesEmptyPartsAndNoKey()
        {
            UaPkiCertificate native = Load("bare.der");
            PkiCertificate certificate = new PkiCertificate(&native);

            Assert.Equal("BareCell", certificate.CommonName);
            // Missing alternative name entries and missing name parts give empty strings, not
            // null.
            Assert.Equal("", certificate.ApplicationURI);
            Assert.Equal("", certificate.IPAddress);
            Assert.Equal("", certificate.SubjectOrganization);
            Assert.Equal("", certificate.IssuerDomainComponent);
            Assert.Null(certificate.PrivateKey);
            // The second Dispose call is part of the test and must not throw.
            certificate.Dispose();
            certificate.Dispose();
        }
    }
}
