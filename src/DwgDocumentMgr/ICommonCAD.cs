/*
 * Declares three COM interfaces, imported rather than implemented here, for a CAD document, its
 * configurations and the search paths used to resolve external references. The document interface
 * ties them together: ConfigurationManager hands out the configuration interface, and
 * GetAllExternalReferences takes a search-option object. Each interface is IUnknown-based, so
 * calls go through vtable slots in declaration order rather than by DispId. Reordering or
 * inserting members shifts every later slot.
 */
using System;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Configuration manager of a CAD document
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("CBE970EF-DB6D-4d55-80EB-63854A08E05E")]
    public interface ICommonCADConfigurationMgr
    {
        [DispId(1)]
        int GetConfigurationCount();

        /// <summary>
        /// The names come back as a VARIANT because the return type is object, so callers must
        /// unpack it.
        /// </summary>
        [DispId(2)]
        object GetConfigurationNames();
    }

    /// <summary>
    /// Search options used to resolve external references
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("69C8D47D-E758-42a8-907F-C63A65CC742B")]
    public interface ICommonCADSearchOption
    {
        [DispId(1)]
        void AddSearchPath(string newPath);

        [DispId(2)]
        void RemoveSearchPath(string remPath);

        /// <summary>
        /// Like GetConfigurationNames, the paths are returned inside a VARIANT.
        /// </summary>
        [DispId(3)]
        object GetAllSearchPaths();

        [DispId(4)]
        void ClearAllSearchPaths();

        [DispId(5)]
        int SearchFilters { get; set; }
    }

    /// <summary>
    /// Common CAD document
    /// </summary>
    [ComImport]
    [Guid("7189FDF2-3BD5-44a6-A5F0-005F4E6FEBB7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICommonCadDocument
    {
        [DispId(1)]
        stdole.IUnknown GetKeyWordStream();

        [DispId(2)]
        stdole.IUnknown GetDissectionListStream();

        [DispId(3)]
        string GetTags();

        [DispId(4)]
        object GetCustomPropertyNames();

        [DispId(5)]
        string GetCustomProperty(string FieldName);

        [DispId(6)]
        ICommonCADConfigurationMgr ConfigurationManager { get; }

        /// <summary>
        /// brokenRefVar is an in/out VARIANT that the callee can fill.
        /// </summary>
        [DispId(7)]
        object GetAllExternalReferences(ICommonCADSearchOption pSrcOption, ref object brokenRefVar);

        [DispId(8)]
        void SaveKeyWordStream(stdole.IUnknown XmlStream, string DocumentTags);

        [DispId(9)]
        void DoDissectionToStore(stdole.IUnknown DissectionStoreIn);
    }
}
