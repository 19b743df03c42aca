using System;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Base of every wrapper of a drawing's object. Built with no argument it makes a new object,
    /// not yet in a drawing, of the class its wrapper stands for (DwgDMLine: AcDbLine); built from
    /// an xv it wraps an object of a drawing.
    /// </summary>
    internal class DwgDMObject : IDwgDMObject, IDisposable
    {
        internal xv _db;

        public DwgDMObject()
        {
            this._db = new xv(new DbObject(GetType().Name.Replace("DwgDM", "AcDb")));
        }

        public DwgDMObject(xv db)
        {
            this._db = db;
        }

        ~DwgDMObject()
        {
            Dispose(false);
        }

        /// <summary>
        /// The wrapped kernel object; null once the wrapper has been reset.
        /// </summary>
        internal DbObject GetObject()
        {
            return this._db.Object;
        }

        /// <summary>
        /// A new point holding the object's point stored under code (x), code + 10, code + 20.
        /// </summary>
        internal IDwgDMPoint GetPoint(int code)
        {
            return new DwgDMPoint(GetObject().GetPoint(code));
        }

        internal unsafe void SetPoint(int code, IDwgDMPoint point)
        {
            GetObject().SetPoint(code, *((DwgDMPoint)point).GetPointPointer());
        }

        /// <summary>
        /// Lets the wrapped object go.
        /// </summary>
        internal virtual void Reset()
        {
            this._db = new xv();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Reset();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
