/*
 * Debug helper for COM callers: Pulse returns DateTime.Now.Ticks, in 100-nanosecond units of local
 * time, and NullDereferenceUnmanaged calls Module1.nvi.
 */
using System;

namespace DwgDocumentMgr
{
    public class DwgDMDebug : IDwgDMDebug
    {
        public DwgDMDebug()
        {
        }

        virtual public long Pulse()
        {
            return DateTime.Now.Ticks;
        }

        virtual public void NullDereferenceUnmanaged()
        {
            Module1.nvi();
        }
    }
}
