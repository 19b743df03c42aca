/*
 * System variables wrapper and its COM interface, which adds no members to IDwgDMObject.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Xsl;
using stdole;

namespace DwgDocumentMgr
{
	[Guid("45B0D665-E796-49de-89C2-3673CBDDBCA7")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMSystemVariables: IDwgDMObject
	{
	}

    internal class DwgDMSystemVariables : DwgDMObject, IDwgDMSystemVariables
    {
        /// <summary>
        /// Private, so only code inside this class can create an instance.
        /// </summary>
        DwgDMSystemVariables() : base() { }
    }

}
