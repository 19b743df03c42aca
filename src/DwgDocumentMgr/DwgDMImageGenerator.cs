/*
 * Collects drawing objects and renders them to a picture. The native DWGImageGenerator record
 * holds a GCHandle to a List of DbObject, and AddObject and AddObjects append the unwrapped object
 * of each wrapper to it. GenerateImage passes the whole list to DbRenderer.Draw and wraps the
 * bitmap as an OLE picture. DwgDMBlockDefinition.GetThumbnail uses it this way at 96 by 72 inside
 * a using block. ImageGeneratorHandle releases the record.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using stdole;

namespace DwgDocumentMgr
{
	[Guid("01C341C5-41E5-44e9-92A7-1B740DF34C66")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMImageGenerator
	{
		void AddObject( [MarshalAs(UnmanagedType.Interface)] IDwgDMObject inObject);
		void AddObjects( [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.Interface)] IDwgDMObject[] inObjects);
		stdole.IPicture GenerateImage( int inWidth, int inHeight);
	}

	[Guid("7D71C469-FB48-4b65-B223-C65DF5C7A6F8")]
	public class DwgDMImageGenerator: IDwgDMImageGenerator, IDisposable
	{
		readonly ImageGeneratorHandle _imggen;
        public void NoOp() { }


		public unsafe DwgDMImageGenerator()
		{
			DWGImageGenerator* ig = (DWGImageGenerator*)Marshal.AllocHGlobal(sizeof(DWGImageGenerator));
			// The GCHandle keeps the list alive while only native memory refers to it.
			ig->objects = GCHandle.ToIntPtr(GCHandle.Alloc(new List<DbObject>()));
			this._imggen = new ImageGeneratorHandle(ig);
		}

		/// <summary>
		/// The objects to draw, which the native generator holds.
		/// </summary>
		unsafe List<DbObject> Objects
		{
			// Fails once the generator is disposed, since GetRef then returns null.
			get { return (List<DbObject>)GCHandle.FromIntPtr(this._imggen.GetRef()->objects).Target; }
		}

		virtual public void AddObject(IDwgDMObject inObject)
		{
			// The argument must be a DwgDMObject, or the cast throws. Adding the same object twice
			// puts it in the list twice.
			Objects.Add(((DwgDMObject)inObject).GetObject());
		}

		virtual public void AddObjects(IDwgDMObject[] inObjects)
		{
			// Objects are added in array order; a null array throws from the foreach.
			foreach (IDwgDMObject obj in inObjects)
				AddObject(obj);
		}

		/// <summary>
		/// Draws the added objects' geometry, fitted, on a picture of the size asked.
		/// </summary>
		virtual public stdole.IPicture GenerateImage(int inWidth, int inHeight)
		{
			// The list is kept, so a later call draws these objects again together with any added
			// since.
			return new OlePicture(DbRenderer.Draw(Objects, inWidth, inHeight));
		}
		/// <summary>
		/// Here only Dispose frees the record; otherwise ImageGeneratorHandle's finalizer does.
		/// </summary>
		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this._imggen.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

}
