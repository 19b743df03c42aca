using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    internal partial class DwgDMDocumentSummaryInfo : DwgDMObject, IDwgDMDocumentSummaryInfo
    {
        private readonly SummaryInfoHandle _dbsi;

        /// <summary>
        /// Valid indices are 0 to CustomPropertyCount - 1; with 3 properties, 3 is invalid; with
        /// none, every index is.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool IsIndexValid(int index)
        {
            if (index >= 0 && index < CustomPropertyCount)
            {
                return true;
            }
            return false;
        }

        public void NoOp() { }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally releases the native summary info even if base.Dispose throws.
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    this._dbsi.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
