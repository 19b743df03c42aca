/*
 * Abstract base for symbol table wrappers, typed by their record wrapper class.
 */
using stdole;

namespace DwgDocumentMgr
{
    internal abstract class DwgDMSymbolTable<T> : DwgDMObject, IDwgDMSymbolTable 
        where T : DwgDMSymbolTableRecord
    {
        /// <summary>
        /// Builds the base without an xv.
        /// </summary>
        protected DwgDMSymbolTable() : base() { }

        protected DwgDMSymbolTable(xv db)
            : base(db)
        {
        }
    }
}
