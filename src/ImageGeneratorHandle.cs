/*
 * Owns one native DWGImageGenerator record. Every way of letting it go (Reset, Dispose and the
 * finalizer) goes through Release, which calls Module1.ial, frees the memory and nulls the
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

internal class ImageGeneratorHandle : IDisposable
{
    private unsafe DWGImageGenerator* m_ptr;

    public unsafe ImageGeneratorHandle(DWGImageGenerator* ptr)
    {
        m_ptr = ptr;
    }

    ~ImageGeneratorHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// Nulling the pointer after freeing makes a second Release a no-op.
    /// </summary>
    private unsafe void Release()
    {
        DWGImageGenerator* ptr = m_ptr;
        if (ptr != null)
        {
            Module1.ial(ptr);
            Module1.delete(ptr);
        }
        m_ptr = null;
    }

    public unsafe DWGImageGenerator* GetRef()
    {
        return m_ptr;
    }

    /// <summary>
    /// Frees the current record before taking ownership of ptr, so Reset(null) only releases.
    /// </summary>
    public unsafe void Reset(DWGImageGenerator* ptr)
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
