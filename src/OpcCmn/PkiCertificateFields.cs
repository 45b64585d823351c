using System;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Fenvovo.ClientAce.OpcCmn
{
	public partial class PkiCertificate
	{
		/// <summary>
		/// Returns the DER bytes of the key pair, or null while setPrivateKey has not run.
		/// </summary>
		private unsafe byte[] privateKey()
		{
			return m_pRsaKeyPair != null ? m_pRsaKeyPair->toDER() : null;
		}

		/// <summary>
		/// Reads the held DER bytes as an X.509 certificate.
		/// </summary>
		private unsafe X509Certificate2 x509Certificate()
		{
			return new X509Certificate2(m_pUaPkiCertificate->toDER());
		}

		private string commonName()
		{
			return subjectCommonName();
		}

		/// <summary>
		/// The SHA-1 hash of the whole certificate.
		/// </summary>
		private byte[] thumbPrint()
		{
			return x509Certificate().GetCertHash();
		}

		private string iPAddress()
		{
			return subjectAltName(0x87);
		}

		private string applicationURI()
		{
			return subjectAltName(0x86);
		}

		private string validFrom()
		{
			return universalTime(x509Certificate().NotBefore);
		}

		private string validTo()
		{
			return universalTime(x509Certificate().NotAfter);
		}

		/// <summary>
		/// Formats a validity bound as UTC in ISO 8601, for example 2026-12-14T02:11:30Z.
		/// </summary>
		private static string universalTime(DateTime time)
		{
			return time.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
		}

		private string serialNumber()
		{
			return x509Certificate().SerialNumber;
		}

		private string signatureAlgorithm()
		{
			return x509Certificate().SignatureAlgorithm.FriendlyName;
		}

		/// <summary>
		/// The size of the public key in bits.
		/// </summary>
		private string cipherStrength()
		{
			return x509Certificate().PublicKey.Key.KeySize.ToString(CultureInfo.InvariantCulture);
		}

		private string subjectCommonName()
		{
			return namePart(false, "CN");
		}

		private string subjectOrganization()
		{
			return namePart(false, "O");
		}

		private string subjectOrganizationUnit()
		{
			return namePart(false, "OU");
		}

		private string subjectLocality()
		{
			return namePart(false, "L");
		}

		private string subjectState()
		{
			return namePart(false, "S");
		}

		private string subjectCountry()
		{
			return namePart(false, "C");
		}

		private string subjectDomainComponent()
		{
			return namePart(false, "DC");
		}

		private string issuerCommonName()
		{
			return namePart(true, "CN");
		}

		private string issuerOrganization()
		{
			return namePart(true, "O");
		}

		private string issuerOrganizationUnit()
		{
			return namePart(true, "OU");
		}

		private string issuerLocality()
		{
			return namePart(true, "L");
		}

		private string issuerState()
		{
			return namePart(true, "S");
		}

		private string issuerCountry()
		{
			return namePart(true, "C");
		}

		private string issuerDomainComponent()
		{
			return namePart(true, "DC");
		}

		/// <summary>
		/// Returns the values of one part of the subject or issuer name, in the order the
		/// certificate holds them, joined with '.'; empty when the name lacks the part.
		/// </summary>
		private string namePart(bool issuer, string key)
		{
			X509Certificate2 certificate = x509Certificate();
			X500DistinguishedName name = issuer ? certificate.IssuerName : certificate.SubjectName;
			// Without the Reversed flag the parts come one a line in the certificate's own order.
			string decoded = name.Decode(X500DistinguishedNameFlags.UseNewLines | X500DistinguishedNameFlags.DoNotUseQuotes);
			StringBuilder values = new StringBuilder();
			foreach (string line in decoded.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (line.StartsWith(key + "=", StringComparison.Ordinal))
				{
					values.Append(values.Length > 0 ? "." : "").Append(line.Substring(key.Length + 1));
				}
			}
			return values.ToString();
		}

		/// <summary>
		/// Returns the first entry with the given tag in the subject alternative name extension,
		/// read from its raw DER: 0x86 is a URI, 0x87 an IP address. Empty when there is none.
		/// </summary>
		private string subjectAltName(byte tag)
		{
			X509Extension extension = x509Certificate().Extensions["2.5.29.17"];
			if (extension == null)
			{
				return string.Empty;
			}
			byte[] der = extension.RawData;
			// Skip the SEQUENCE header, then walk its entries: a tag, a length and the content.
			int index = (der[1] & 0x80) != 0 ? 2 + (der[1] & 0x7F) : 2;
			while (index < der.Length)
			{
				byte entryTag = der[index++];
				int length = der[index++];
				if ((length & 0x80) != 0)
				{
					int count = length & 0x7F;
					length = 0;
					while (count-- > 0)
					{
						length = (length << 8) | der[index++];
					}
				}
				if (entryTag == tag)
				{
					byte[] value = new byte[length];
					Array.Copy(der, index, value, 0, length);
					return tag == 0x87 ? new System.Net.IPAddress(value).ToString() : Encoding.ASCII.GetString(value);
				}
				index += length;
			}
			return string.Empty;
		}
	}
}
