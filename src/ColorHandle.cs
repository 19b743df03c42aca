using System;
using DwgDirect_Kernel_CLR;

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

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
