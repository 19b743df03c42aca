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

        /// <summary>
        /// The dictionary's objects that have a wrapper class, in order.
        /// </summary>
        public virtual IDwgDMObject[] Elements
        {
            get { return DwgDMFactory.WrapAll<IDwgDMObject>(GetObject().Children); }
        }
    }
}
