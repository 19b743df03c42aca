/*
 * Application object that tracks open drawings and owns the native DWGDirect instance. The
 * constructor allocates that instance and stores in it a GCHandle to a DbHostAppServices, which
 * Services reads back to read drawings. Each Open and New call wraps a DbDatabase in a
 * DwgDMDocument and registers it through KeepTrackOf. A document's Close raises DocumentClosing,
 * which removes it from the set. Disposing or finalizing closes all remaining documents and then
 * releases the native instance. Thumbnails come out of the drawing as DIB bytes and are rebuilt
 * into a Bitmap.
 */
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
    using IStream = System.Runtime.InteropServices.ComTypes.IStream;

    internal class DwgDMApplication : IDwgDMApplication
    {
        /// <summary>
        /// Open documents. KeepTrackOf adds each one once and OnDocumentClosing removes it, so
        /// Count is the number still open.
        /// </summary>
        Set<DwgDMDocument> _docs;
        private readonly DwgDirectHandle _dd;

        public unsafe DwgDMApplication()
        {
            _docs = new Set<DwgDMDocument>();
            DWGDirect* dd = (DWGDirect*)Marshal.AllocHGlobal(sizeof(DWGDirect));
            // The GCHandle keeps the DbHostAppServices alive while only the native struct refers
            // to it. Services turns the stored IntPtr back into the object.
            dd->services = GCHandle.ToIntPtr(GCHandle.Alloc(new DbHostAppServices()));
            _dd = new DwgDirectHandle(dd);
        }

        /// <summary>
        /// The kernel services that the native instance holds.
        /// </summary>
        internal unsafe DbHostAppServices Services
        {
            // Reads the handle stored by the constructor. Once the native instance is released,
            // GetDD returns null and this must not be used.
            get { return (DbHostAppServices)GCHandle.FromIntPtr(GetDD()->services).Target; }
        }

        /// <summary>
        /// Handler for DocumentClosing, so a document leaves the set as part of its own Close.
        /// </summary>
        void OnDocumentClosing(DwgDMDocument doc)
        {
            _docs.Remove(doc);
        }

        DwgDMDocument KeepTrackOf(DwgDMDocument doc)
        {
            // This subscription is what lets CloseAllDocuments finish: each Close removes its
            // document from _docs through the handler.
            doc.DocumentClosing += new DwgDMDocument.DocumentClosingHandler(OnDocumentClosing);
            _docs.Add(doc);
            return doc;
        }

        ~DwgDMApplication()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both paths close the documents and release the native instance through Reset(null). Only
        /// the disposing path also disposes the handle, and the finally makes sure that happens
        /// even when closing a document throws.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CloseAllDocuments();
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
                do
                {
                    DwgDMDocument d;
                    // Only the first element is taken, and the enumerator is disposed before Close
                    // runs. Close removes the document from the set, and changing a Dictionary
                    // while enumerating it would invalidate the enumerator.
                    using (IEnumerator<DwgDMDocument> e = _docs.GetEnumerator())
                    {
                        e.MoveNext();
                        d = e.Current;
                    }
                    d.Close();
                } while (_docs.Count > 0);
            }

            // Forces a collection and waits for pending finalizers, so dropped wrappers, such as
            // the handle classes, release their native memory before this returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        virtual public IDwgDMDocument OpenDocument(Stream inFile)
        {
            // The new document is registered before it is returned, so CloseAllDocuments will
            // close it.
            return KeepTrackOf(new DwgDMDocument(this, Services.ReadFile(inFile)));
        }

        virtual public IDwgDMDocument OpenDocument(string FileName)
        {
            // The file is closed as soon as the document has been read from it.
            using (FileStream fs = File.OpenRead(FileName))
            {
                return OpenDocument(fs);
            }
        }

        virtual public IDwgDMDocument OpenDocument2(IStream inFile)
        {
            // The COM stream is copied into memory so it can go through the Stream overload.
            return OpenDocument(new MemoryStream(ReadAll(inFile)));
        }

        virtual public IDwgDMDocument NewDocument()
        {
            return KeepTrackOf(new DwgDMDocument(this, DbDatabase.CreateNew()));
        }

        virtual public stdole.IPicture GetFileThumbnail(string FileName)
        {
            using (FileStream fs = File.OpenRead(FileName))
            {
                return ToPicture(GetFileThumbnailFromStream(fs));
            }
        }

        virtual public stdole.IPicture GetFileThumbnail2(IStream inFile)
        {
            return ToPicture(GetFileThumbnailFromStream(new MemoryStream(ReadAll(inFile))));
        }

        static stdole.IPicture ToPicture(Image image)
        {
            // A null image, from a drawing without a thumbnail, gives a null picture; otherwise
            // the image is cast to Bitmap for OlePicture.
            return image == null ? null : new OlePicture((Bitmap)image);
        }

        /// <summary>
        /// Everything that is left to read of a COM stream.
        /// </summary>
        static byte[] ReadAll(IStream stream)
        {
            // Reads 64 KB chunks until Read reports zero bytes and appends each chunk. For
            // example, 150000 remaining bytes take reads of 65536, 65536 and 18928, and a fourth
            // read of 0 ends the loop.
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[65536];
            // IStream.Read reports its count through a pointer to an int, so four unmanaged bytes
            // hold it; the finally frees them.
            IntPtr read = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                while (true)
                {
                    stream.Read(buffer, buffer.Length, read);
                    int n = Marshal.ReadInt32(read);
                    if (n <= 0)
                        break;
                    ms.Write(buffer, 0, n);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(read);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The drawing's thumbnail, null for a drawing without one.
        /// </summary>
        virtual public Image GetFileThumbnailFromStream(Stream inFile)
        {
            // The whole drawing is read to reach its thumbnail.
            byte[] dib = Services.ReadFile(inFile).Thumbnail;
            if (dib == null)
                return null;
            // The thumbnail is a device-independent bitmap: a bitmap file without its 14-byte
            // file header, which goes first, pointing past the info header and colour table.
            int bitCount = BitConverter.ToInt16(dib, 14), colours = BitConverter.ToInt32(dib, 32);
            // biBitCount sits at offset 14 of the info header and biClrUsed at offset 32. A zero
            // biClrUsed with 8 or fewer bits per pixel means a full table, so 8 bits gives 256
            // colours; deeper images keep 0 entries.
            if (colours == 0 && bitCount <= 8)
                colours = 1 << bitCount;
            MemoryStream bmp = new MemoryStream();
            BinaryWriter w = new BinaryWriter(bmp);
            w.Write((byte)'B');
            w.Write((byte)'M');
            // bfSize, the length of the whole file including this 14-byte header.
            w.Write(14 + dib.Length);
            // The two reserved 16-bit fields, written together as one zero int.
            w.Write(0);
            // bfOffBits is the file header, plus the info header size (the DIB's first int), plus
            // four bytes per colour entry. For example, a 40-byte header with 256 colours gives 14
            // + 40 + 1024 = 1078, and a 24-bit image gives 14 + 40 = 54.
            w.Write(14 + BitConverter.ToInt32(dib, 0) + colours * 4);
            w.Write(dib);
            w.Flush();
            // Rewound so that Image.FromStream starts at the BM signature.
            bmp.Position = 0;
            using (Image image = Image.FromStream(bmp))
            {
                // GDI+ needs the source stream for as long as an image loaded from it lives. A
                // copy is returned instead, and the stream-backed image is disposed.
                return new Bitmap(image);
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
