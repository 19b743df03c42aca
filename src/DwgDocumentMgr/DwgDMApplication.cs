using System;
using System.Collections.Generic;
using System.Collections.Generic.Custom;
using System.Security;
using stdole;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Collections;

namespace DwgDocumentMgr
{
    internal class DwgDMApplication : IDwgDMApplication
    {
        /// <summary>
        /// Open documents; each one must have OnDocumentClosing subscribed, which KeepTrackOf
        /// ensures.
        /// </summary>
        Set<DwgDMDocument> _docs;
        private readonly DwgDirectHandle _dd;

        void OnDocumentClosing(DwgDMDocument doc)
        {
            _docs.Remove(doc);
        }

        /// <summary>
        /// Tracking the same document twice throws from Set.Add after the handler is attached.
        /// </summary>
        DwgDMDocument KeepTrackOf(DwgDMDocument doc)
        {
            doc.DocumentClosing += new DwgDMDocument.DocumentClosingHandler(OnDocumentClosing);
            _docs.Add(doc);
            return doc;
        }

        ~DwgDMApplication()
        {
            Dispose(false);
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CloseAllDocuments();
                    // Releases the native kernel instance and leaves the handle null, so the
                    // Dispose below deletes nothing twice.
                    this._dd.Reset(null);
                }
                finally
                {
                    this._dd.Dispose();
                }
            }
            else
            {
                CloseAllDocuments();
                this._dd.Reset(null);
            }
        }

        internal unsafe DWGDirect* GetDD()
        {
            return this._dd.GetRef();
        }

        internal void CloseAllDocuments()
        {
            if (_docs.Count > 0)
            {
                // Re-reads the first element each pass because Close removes it from _docs, which
                // would break a live enumerator; the loop relies on that removal to end.
                do
                {
                    DwgDMDocument d;
                    using (IEnumerator<DwgDMDocument> e = _docs.GetEnumerator())
                    {
                        e.MoveNext();
                        d = e.Current;
                    }
                    d.Close();
                } while (_docs.Count > 0);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        virtual public IDwgDMDocument OpenDocument(Stream inFile)
        {
            throw new Exception("NYI");
        }

        virtual public Image GetFileThumbnailFromStream(Stream inFile)
        {
            throw new Exception("NYI");
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
