/*
 * Wraps one DbDatabase, created and tracked by DwgDMApplication. Saving goes through
 * SaveDocumentHelper, which maps the requested version to an AcadVer string and writes the drawing
 * with the application's services. For Save As only, it then records that version on the drawing,
 * which FileVersion and FileVersionStr report. Close raises DocumentClosing so the application
 * drops the document, then resets the wrapped object. Dispose on the disposing path closes first.
 * SummaryInfo builds a fresh native summary record, holding a GCHandle to the drawing, on every
 * read.
 */
using System;
using System.IO;
using stdole;
using System.Runtime.InteropServices;
namespace DwgDocumentMgr
{
    internal partial class DwgDMDocument : DwgDMObject, IDwgDMDocument
    {
        internal delegate void DocumentClosingHandler(DwgDMDocument doc);
        /// <summary>
        /// Subscribed by DwgDMApplication.KeepTrackOf and raised on every Close call.
        /// </summary>
        internal event DocumentClosingHandler DocumentClosing;

        /// <summary>
        /// The owning application. Its Services are used for writing, and Application returns it.
        /// </summary>
        private DwgDMApplication _app;

        internal DwgDMDocument(DwgDMApplication app, DbDatabase db)
            : base(new xv(db))
        {
            this._app = app;
        }

        /// <summary>
        /// The drawing; null once the document is closed.
        /// </summary>
        internal DbDatabase Database
        {
            get { return (DbDatabase)GetObject(); }
        }

        /// <summary>
        /// The version of the file the drawing was read from, or last saved as.
        /// </summary>
        virtual public DwgDMFileVersion FileVersion
        {
            // Goes from the drawing's AcadVer string to a DWG version, then to the COM enum. After
            // Close, Database is null and this throws NullReferenceException.
            get { return Module1.ToDwgDMFileVersion(DbHostAppServices.VersionOf(Database.AcadVer)); }
        }

        /// <summary>
        /// Writes the drawing to inFileName in inVersion; unless saving a copy, the drawing then
        /// takes that file's version. False for a version that cannot be written.
        /// </summary>
        bool SaveDocumentHelper(string inFileName, DwgDMFileVersion inVersion, bool copy)
        {
            // The reverse of FileVersion's mapping; a null result means the version cannot be
            // written.
            string acadver = DbHostAppServices.AcadVerOf(Module1.ToDwgVersion(inVersion));
            // Checked before File.Create, so an unsupported version leaves any existing file at
            // inFileName untouched.
            if (acadver == null)
                return false;
            // File.Create truncates an existing file, and the using block closes the stream even
            // if writing throws.
            using (FileStream fs = File.Create(inFileName))
            {
                _app.Services.WriteFile(Database, fs, acadver);
            }
            // Set only after a successful write, so a failed write leaves the drawing's version
            // unchanged; a copy never changes it.
            if (!copy)
                Database.AcadVer = acadver;
            return true;
        }

        virtual public unsafe IDwgDMDocumentSummaryInfo SummaryInfo
        {
            get
            {
                // Each read allocates a new native record with its own GCHandle to the drawing.
                // The returned object owns both, and SummaryInfoHandle frees them when it is
                // disposed.
                DbSummaryInfo* si = (DbSummaryInfo*)Marshal.AllocHGlobal(sizeof(DbSummaryInfo));
                si->database = GCHandle.ToIntPtr(GCHandle.Alloc(Database));
                return new DwgDMDocumentSummaryInfo(new SummaryInfoHandle(si));
            }
        }

        virtual public IDwgDMLayoutDictionary LayoutDictionary
        {
            // The factory picks the wrapper class by name for the drawing's layout dictionary
            // object.
            get { return (IDwgDMLayoutDictionary)DwgDMFactory.CreateObjectByName("DwgDMLayoutDictionary", Database.LayoutDictionary); }
        }

        virtual public IUnknown GetDissectionListStream()
        {
            return null;
        }

        virtual public string GetTags()
        {
            return null;
        }

        virtual public string GetCustomProperty(string FieldName)
        {
            // Null when the drawing has no custom property of that name.
            return SummaryInfo.GetCustomPropertyByName(FieldName);
        }

        virtual public ICommonCADConfigurationMgr ConfigurationManager
        {
            get
            {
                return null;
            }
        }

        virtual public void SaveKeyWordStream(IUnknown XmlStream, string DocumentTags)
        {
        }


        virtual public IDwgDMApplication Application
        {
            get
            {
                return _app;
            }
        }

        virtual public void Close()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot leave a null to invoke.
            DocumentClosingHandler dch = DocumentClosing;
            if (dch != null)
            {
                dch(this);
            }
            // Runs after the event, so handlers still see the open drawing.
            this.Reset();
            // Runs the finalizers of dropped wrappers, such as summary info handles, so their
            // native memory and GCHandles are freed before Close returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        virtual public string FileVersionStr
        {
            get
            {
                string retVal = null;
                // Maps the version to a release name, e.g. vAC15 gives "AutoCAD 2000/2000i/2002".
                // Other values return null.
                switch (FileVersion)
                {
                    // Both of these versions report the same release name.
                    case DwgDMFileVersion.vAC025:
                    case DwgDMFileVersion.vAC026: retVal = "AutoCAD 2.5"; break;
                    case DwgDMFileVersion.vAC09: retVal = "AutoCAD 9"; break;
                    case DwgDMFileVersion.vAC10: retVal = "AutoCAD 10"; break;
                    case DwgDMFileVersion.vAC12: retVal = "AutoCAD 11/12"; break;
                    case DwgDMFileVersion.vAC13: retVal = "AutoCAD 13"; break;
                    case DwgDMFileVersion.vAC14beta: retVal = "AutoCAD 14 Beta"; break;
                    case DwgDMFileVersion.vAC14: retVal = "AutoCAD 14"; break;
                    case DwgDMFileVersion.vAC15beta: retVal = "AutoCAD 2000 Beta/2000i Beta/2002 Beta"; break;
                    case DwgDMFileVersion.vAC15: retVal = "AutoCAD 2000/2000i/2002"; break;
                    case DwgDMFileVersion.vAC18beta: retVal = "AutoCAD 2004 Beta/2005 Beta/2006 Beta"; break;
                    case DwgDMFileVersion.vAC18: retVal = "AutoCAD 2004/2005/2006"; break;
                    case DwgDMFileVersion.vAC21beta: retVal = "AutoCAD 2007 Beta"; break;
                    case DwgDMFileVersion.vAC21: retVal = "AutoCAD 2007/2008/2009"; break;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Afterwards the drawing takes on inVersion, so later FileVersion reads return it.
        /// </summary>
        virtual public bool SaveDocumentAs(string inFileName, DwgDMFileVersion inVersion)
        {
            return SaveDocumentHelper(inFileName, inVersion, false);

        }

        /// <summary>
        /// Writes the same way, but the drawing's recorded version stays as it was.
        /// </summary>
        virtual public bool SaveDocumentCopy(string inFileName, DwgDMFileVersion inVersion)
        {
            return SaveDocumentHelper(inFileName, inVersion, true);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing closes the document first, and the finally disposes the base even when
            // Close throws. The finalizer path only disposes the base, since other managed objects
            // such as the application may already have been finalized.
            if (disposing)
            {
                try
                {
                    Close();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

}
