// Stand-in for the OPC UA SDK's native PKI certificate class, which cannot be had here. It holds
// one DER encoded certificate in native memory; Module1 copies and frees it.
using System.Runtime.InteropServices;

/// <summary>An X.509 certificate held as DER bytes in native memory.</summary>
public unsafe struct UaPkiCertificate
{
    /// <summary>The DER bytes, owned by this instance.</summary>
    internal byte* m_pData;

    /// <summary>The number of DER bytes.</summary>
    internal int m_Length;

    /// <summary>Makes a certificate holding a native copy of the given DER bytes.</summary>
    public static UaPkiCertificate fromDER(byte[] der)
    {
        UaPkiCertificate certificate;
        certificate.m_Length = der.Length;
        certificate.m_pData = (byte*)Marshal.AllocHGlobal(der.Length);
        Marshal.Copy(der, 0, (System.IntPtr)certificate.m_pData, der.Length);
        return certificate;
    }

    /// <summary>Returns a managed copy of the DER bytes.</summary>
    public byte[] toDER()
    {
        byte[] der = new byte[m_Length];
        Marshal.Copy((System.IntPtr)m_pData, der, 0, m_Length);
        return der;
    }
}
