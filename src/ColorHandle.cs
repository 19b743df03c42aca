using System;
using System.Runtime.InteropServices;

internal partial class ColorHandle : IDisposable
{
    private unsafe OdCmColor* m_ptr;

    public unsafe ColorHandle(OdCmColor* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// Returns the stored pointer itself; the color is not copied.
    /// </summary>
    public unsafe OdCmColor* GetRef()
    {
        return m_ptr;
    }

    ~ColorHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// Frees the colour and nulls the pointer, so a second Dispose does nothing.
    /// </summary>
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (m_ptr != null)
        {
            Module1.delete(m_ptr);
        }
        m_ptr = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
