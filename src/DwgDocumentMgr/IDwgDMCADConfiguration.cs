/*
 * COM configuration interface: LoadConfiguration takes a path marshalled as a null-terminated
 * UTF-16 string, and ReadValue looks up a value by a 64-bit key.
 */
using System;
using System.Runtime.InteropServices;
namespace DwgDocumentMgr
{
	[Guid("5D50DC5F-68B7-495b-A838-F89DBE9D1CC9")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMCADConfiguration
	{
		void LoadConfiguration( [MarshalAs(UnmanagedType.LPWStr)] string FileNameWithPath);
		object ReadValue( ulong aValue);
	}
}
