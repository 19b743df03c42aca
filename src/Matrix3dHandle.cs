/*
 * Owns one native OdGeMatrix3d. Reset, Dispose and the finalizer all free it through Release,
 * which deletes the memory and nulls the pointer.
 */
using System;
using System.Runtime.InteropServices;

internal class Matrix3dHandle : IDisposable
{
    private unsafe OdGeMatrix3d* m_ptr;

    public unsafe Matrix3dHandle(OdGeMatrix3d* ptr)
    {
        m_ptr = ptr;
    }

    ~Matrix3dHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// Nulling the pointer after freeing makes a second Release a no-op.
    /// </summary>
    private unsafe void Release()
    {
        OdGeMatrix3d* ptr = m_ptr;
        if (ptr != null)
        {
            Module1.delete(ptr);
        }
        m_ptr = null;
    }

    public unsafe OdGeMatrix3d* GetRef()
    {
        return m_ptr;
    }

    /// <summary>
    /// Frees the current matrix before taking ownership of ptr, so Reset(null) only releases.
    /// </summary>
    public unsafe void Reset(OdGeMatrix3d* ptr)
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
