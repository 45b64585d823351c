// Stand-in for the native C++ runtime calls that the mixed build made through Module1: memory
// allocation, and the copy constructors and destructors of the PKI classes.
using System;
using System.Runtime.InteropServices;

/// <summary>Native memory and the PKI classes' constructors and destructors.</summary>
internal static unsafe class Module1
{
    /// <summary>Allocates native memory of the given size.</summary>
    internal static void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((int)size);
    }

    /// <summary>Frees native memory allocated by new.</summary>
    internal static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>Copy-constructs a certificate: self gets its own copy of other's bytes.</summary>
    internal static UaPkiCertificate* CopyCertificate(UaPkiCertificate* self, UaPkiCertificate* other)
    {
        self->m_Length = other->m_Length;
        self->m_pData = (byte*)Marshal.AllocHGlobal(other->m_Length);
        Buffer.MemoryCopy(other->m_pData, self->m_pData, other->m_Length, other->m_Length);
        return self;
    }

    /// <summary>Destroys a certificate, freeing its bytes.</summary>
    internal static void DestroyCertificate(UaPkiCertificate* self)
    {
        Marshal.FreeHGlobal((IntPtr)self->m_pData);
        self->m_pData = null;
    }

    /// <summary>Copy-constructs a key pair: self gets its own copy of other's bytes.</summary>
    internal static UaPkiRsaKeyPair* CopyRsaKeyPair(UaPkiRsaKeyPair* self, UaPkiRsaKeyPair* other)
    {
        self->m_Length = other->m_Length;
        self->m_pData = (byte*)Marshal.AllocHGlobal(other->m_Length);
        Buffer.MemoryCopy(other->m_pData, self->m_pData, other->m_Length, other->m_Length);
        return self;
    }

    /// <summary>Destroys a key pair, freeing its bytes.</summary>
    internal static void DestroyRsaKeyPair(UaPkiRsaKeyPair* self)
    {
        Marshal.FreeHGlobal((IntPtr)self->m_pData);
        self->m_pData = null;
    }
}
