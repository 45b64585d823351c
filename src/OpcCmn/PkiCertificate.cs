/*
 * Wraps a native certificate and an optional RSA key pair, each copied into a native block that
 * this object allocates and owns. The constructor copies the certificate it is given, and
 * setPrivateKey replaces any held key pair with a copy of the one passed in. Each public property
 * returns the result of its same-named lower-case method. ReleaseNative destroys and frees both
 * blocks, and Dispose runs it, after which both pointers are null.
 */
using System;
using System.Runtime.InteropServices;

namespace Fenvovo.ClientAce.OpcCmn
{
	public partial class PkiCertificate : IDisposable
	{
		/// <summary>
		/// Owned by this instance and freed in ReleaseNative. It is null when the constructor's
		/// allocation returned null, and after ReleaseNative.
		/// </summary>
		private unsafe UaPkiCertificate* m_pUaPkiCertificate;

		/// <summary>
		/// Stays null until setPrivateKey runs, and is null again after ReleaseNative.
		/// </summary>
		private unsafe UaPkiRsaKeyPair* m_pRsaKeyPair;

		/// <summary>
		/// Each property getter calls its method again on every read, and no result is kept in a
		/// field of this class.
		/// </summary>
		public byte[] PrivateKey
		{
			get
			{
				return privateKey();
			}
		}

		public string CommonName
		{
			get
			{
				return commonName();
			}
		}

		public byte[] Thumbprint
		{
			get
			{
				return thumbPrint();
			}
		}

		public string IPAddress
		{
			get
			{
				return iPAddress();
			}
		}

		public string ApplicationURI
		{
			get
			{
				return applicationURI();
			}
		}

		public string ValidFrom
		{
			get
			{
				return validFrom();
			}
		}

		public string ValidTo
		{
			get
			{
				return validTo();
			}
		}

		public string SerialNumber
		{
			get
			{
				return serialNumber();
			}
		}

		public string SignatureAlgorithm
		{
			get
			{
				return signatureAlgorithm();
			}
		}

		public string CipherStrength
		{
			get
			{
				return cipherStrength();
			}
		}

		public string SubjectCommonName
		{
			get
			{
				return subjectCommonName();
			}
		}

		public string SubjectOrganization
		{
			get
			{
				return subjectOrganization();
			}
		}

		public string SubjectOrganizationUnit
		{
			get
			{
				return subjectOrganizationUnit();
			}
		}

		public string SubjectLocality
		{
			get
			{
				return subjectLocality();
			}
		}

		public string SubjectState
		{
			get
			{
				return subjectState();
			}
		}

		public string SubjectCountry
		{
			get
			{
				return subjectCountry();
			}
		}

		public string SubjectDomainComponent
		{
			get
			{
				return subjectDomainComponent();
			}
		}

		public string IssuerCommonName
		{
			get
			{
				return issuerCommonName();
			}
		}

		public string IssuerOrganization
		{
			get
			{
				return issuerOrganization();
			}
		}

		public string IssuerOrganizationUnit
		{
			get
			{
				return issuerOrganizationUnit();
			}
		}

		public string IssuerLocality
		{
			get
			{
				return issuerLocality();
			}
		}

		public string IssuerState
		{
			get
			{
				return issuerState();
			}
		}

		public string IssuerCountry
		{
			get
			{
				return issuerCountry();
			}
		}

		public string IssuerDomainComponent
		{
			get
			{
				return issuerDomainComponent();
			}
		}

		public unsafe PkiCertificate(UaPkiCertificate* certificate)
		{
			// Allocates a 16-byte native block for CopyCertificate to fill with a copy of the
			// given certificate. The pointer passed in is never stored.
			UaPkiCertificate* block = (UaPkiCertificate*)Module1.@new(16u);
			UaPkiCertificate* result;
			// constructed stays false only if the Module1.CopyCertificate call throws. The finally
			// block then deletes the 16-byte block so it does not leak, and the exception still
			// propagates.
			bool constructed = false;
			try
			{
				if (block != null)
				{
					result = Module1.CopyCertificate(block, certificate);
					constructed = true;
				}
				else
				{
					// When the allocation returns null, no copy is made and the certificate
					// pointer stays null, which ReleaseNative then skips.
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(block);
				}
			}
			m_pUaPkiCertificate = result;
			m_pRsaKeyPair = null;
		}

		private unsafe void ReleaseNative()
		{
			if (m_pUaPkiCertificate != null)
			{
				// DestroyCertificate runs while the block is still allocated, and delete frees the
				// block afterwards. Setting the pointer to null makes a second call do nothing.
				Module1.DestroyCertificate(m_pUaPkiCertificate);
				Module1.delete(m_pUaPkiCertificate);
				m_pUaPkiCertificate = null;
			}
			if (m_pRsaKeyPair != null)
			{
				Module1.DestroyRsaKeyPair(m_pRsaKeyPair);
				Module1.delete(m_pRsaKeyPair);
				m_pRsaKeyPair = null;
			}
		}

		private unsafe void setPrivateKey(UaPkiRsaKeyPair* rsaKeyPair)
		{
			// A key pair that is already held is destroyed and freed first, so a repeated call
			// replaces the old copy and does not leave it allocated.
			if (m_pRsaKeyPair != null)
			{
				Module1.DestroyRsaKeyPair(m_pRsaKeyPair);
				Module1.delete(m_pRsaKeyPair);
			}
			// Uses the same allocate-then-copy steps as the constructor, with a 116-byte block. If
			// the allocation yields null, the field ends up null.
			UaPkiRsaKeyPair* block = (UaPkiRsaKeyPair*)Module1.@new(116u);
			UaPkiRsaKeyPair* result;
			bool constructed = false;
			try
			{
				if (block != null)
				{
					result = Module1.CopyRsaKeyPair(block, rsaKeyPair);
					constructed = true;
				}
				else
				{
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(block);
				}
			}
			m_pRsaKeyPair = result;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing false nothing is released, so only a call with true frees the native
			// blocks.
			if (disposing)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Tells the runtime not to call a finalizer for this object once its native memory has
			// been released.
			GC.SuppressFinalize(this);
		}
	}
}
