using System;
using System.Runtime.InteropServices;

internal partial class SummaryInfoHandle : IDisposable
{
    private unsafe DbSummaryInfo* m_ptr;

    /// <summary>
    /// Starts with no native summary info, so GetRef returns null until a pointer is set.
    /// </summary>
    public unsafe SummaryInfoHandle()
    {
        m_ptr = null;
    }

    public unsafe SummaryInfoHandle(DbSummaryInfo* ptr)
    {
        m_ptr = ptr;
    }

    /// <summary>
    /// Releases the summary info: frees its handle to the drawing and its memory, then nulls the
    /// pointer so a second call does nothing.
    /// </summary>
    private unsafe void oko()
    {
        DbSummaryInfo* ptr = m_ptr;
        if (ptr != null)
        {
            GCHandle.FromIntPtr(ptr->database).Free();
            Module1.delete(ptr);
        }
        m_ptr = null;
    }

    private void okp()
    {
        oko();
    }

    ~SummaryInfoHandle()
    {
        Dispose(false);
    }

    public unsafe DbSummaryInfo* GetRef()
    {
        return m_ptr;
    }

    /// <summary>
    /// Explicit disposal and finalization take different release calls, oko and okp.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            oko();
        }
        else
        {
            okp();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
