using stdole;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Built either from an xv instance or with no argument.
    /// </summary>
    internal class DwgDMDictionary : DwgDMObject, IDwgDMDictionary
    {
        public DwgDMDictionary(xv db)
            : base(db)
        {
        }

        public DwgDMDictionary() : base() { }
    }
}
