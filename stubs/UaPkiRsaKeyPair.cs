// Stand-in for the OPC UA SDK's native RSA key pair class, which cannot be had here. It holds
// one DER encoded key in native memory; Module1 copies and frees it.
using System.Runtime.InteropServices;

/// <summary>An RSA key pair held as DER bytes in native memory.</summary>
public unsafe struct UaPkiRsaKeyPair
{
    /// <summary>The DER bytes, owned by this instance.</summary>
    internal byte* m_pData;

    /// <summary>The number of DER bytes.</summary>
    internal int m_Length;

    /// <summary>Returns a managed copy of the DER bytes.</summary>
    public byte[] toDER()
    {
        byte[] der = new byte[m_Length];
        Marshal.Copy((System.IntPtr)m_pData, der, 0, m_Length);
        return der;
    }
}
