using System;
using System.Runtime.InteropServices;
using stdole;

namespace DwgDocumentMgr
{
	[Guid("01C341C5-41E5-44e9-92A7-1B740DF34C66")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMImageGenerator
	{
		/// <summary>
		/// Add the objects first, then call GenerateImage with the width and height.
		/// </summary>
		void AddObject( [MarshalAs(UnmanagedType.Interface)] IDwgDMObject inObject);
		void AddObjects( [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.Interface)] IDwgDMObject[] inObjects);
		stdole.IPicture GenerateImage( int inWidth, int inHeight);
	}

	[Guid("7D71C469-FB48-4b65-B223-C65DF5C7A6F8")]
	public class DwgDMImageGenerator: IDwgDMImageGenerator, IDisposable
	{
		readonly ImageGeneratorHandle _imggen;
        public void NoOp() { }

		virtual public void AddObject(IDwgDMObject inObject)
		{
			throw new NotImplementedException();
		}

		virtual public void AddObjects(IDwgDMObject[] inObjects)
		{
			throw new NotImplementedException();
		}

		virtual public stdole.IPicture GenerateImage(int inWidth, int inHeight)
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Only explicit disposal releases the native generator here; on finalization
		/// ImageGeneratorHandle's own finalizer does it.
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
