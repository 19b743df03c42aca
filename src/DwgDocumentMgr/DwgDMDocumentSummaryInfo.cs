/*
 * Summary info wrapper whose native DbSummaryInfo record holds a GCHandle to the drawing. Database
 * turns that handle back into the DbDatabase, and the custom-property members read its
 * CustomProperties. The record and the handle belong to this object and are freed through
 * SummaryInfoHandle when it is disposed.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    internal partial class DwgDMDocumentSummaryInfo : DwgDMObject, IDwgDMDocumentSummaryInfo
    {
        private readonly SummaryInfoHandle _dbsi;

        internal DwgDMDocumentSummaryInfo(SummaryInfoHandle dbsi)
        {
            this._dbsi = dbsi;
        }

        unsafe DbDatabase Database
        {
            // Valid only until the handle is disposed; after that GetRef returns null.
            get { return (DbDatabase)GCHandle.FromIntPtr(this._dbsi.GetRef()->database).Target; }
        }

        virtual public int CustomPropertyCount
        {
            get { return Database.CustomProperties.Count; }
        }

        /// <summary>
        /// The value of the custom property of that name, null where there is none.
        /// </summary>
        virtual public string GetCustomPropertyByName(string name)
        {
            foreach (KeyValuePair<string, string> property in Database.CustomProperties)
            {
                // Ordinal, case-sensitive match; the first property with that key wins.
                if (property.Key == name)
                    return property.Value;
            }
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal bool IsIndexValid(int index)
        {
            // Accepts 0 up to count minus one. With three properties, 0, 1 and 2 pass while 3 and
            // -1 fail.
            if (index >= 0 && index < CustomPropertyCount)
            {
                return true;
            }
            return false;
        }

        public void NoOp() { }

        /// <summary>
        /// The base is disposed first and the native record in the finally, so the record is freed
        /// even when disposing the base throws. The finalizer path leaves the record to
        /// SummaryInfoHandle's own finalizer.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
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
