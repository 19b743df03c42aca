/*
 * Abstract base for symbol table record wrappers.
 */
using stdole;
namespace DwgDocumentMgr
{
    internal abstract class DwgDMSymbolTableRecord : DwgDMObject, IDwgDMSymbolTableRecord
    {
        protected DwgDMSymbolTableRecord(xv db)
            : base(db)
        {
        }

        /// <summary>
        /// Private, so subclasses must pass an xv to the protected constructor.
        /// </summary>
        DwgDMSymbolTableRecord() : base() { }
    }

}
