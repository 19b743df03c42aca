/*
 * Owns one native DWGDirect instance. Every way of letting it go (Reset, Dispose and the
 * finalizer) goes through Release, which calls Module1.nss, frees the memory and nulls the
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

internal class DwgDirectHandle : IDisposable
{
    private unsafe DWGDirect* m_ptr;

    public unsafe DwgDirectHandle(DWGDirect* ptr)
    {
        m_ptr = ptr;
    }

    ~DwgDirectHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// The pointer is nulled after freeing, so a second Release, for example Dispose after Reset,
    /// does nothing.
    /// </summary>
    private unsafe void Release()
    {
        DWGDirect* ptr = m_ptr;
        if (ptr != null)
        {
            Module1.nss(ptr);
            Module1.delete(ptr);
        }
        m_ptr = null;
    }

    public unsafe DWGDirect* GetRef()
    {
        return m_ptr;
    }

    /// <summary>
    /// Frees the current instance before taking ownership of ptr, so Reset(null) only releases.
    /// </summary>
    public unsafe void Reset(DWGDirect* ptr)
    {
        Release();
        m_ptr = ptr;
    }

    public void Reset()
    {
        Release();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        Release();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
