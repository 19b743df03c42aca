/*
 * Group wrapper that adds nothing beyond building its base from an xv.
 */
using stdole;

namespace DwgDocumentMgr
{
    internal class DwgDMGroup : DwgDMObject, IDwgDMGroup
    {
        public DwgDMGroup(xv db)
            : base(db)
        {
        }
    }

}
