using System;

namespace DwgDocumentMgr
{
    public class DwgDMDebug : IDwgDMDebug
    {
        public DwgDMDebug()
        {
        }

        /// <summary>
        /// Local-time ticks of 100 nanoseconds; clock changes make the value jump.
        /// </summary>
        virtual public long Pulse()
        {
            DateTime now = DateTime.Now;
            return now.Ticks;
        }

        virtual public void NullDereferenceUnmanaged()
        {
            Module1.nvi();
        }
    }
}
