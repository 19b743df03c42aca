/*
 * Layout wrapper whose AddEntity puts an entity into the layout's block definition.
 */
using System.Runtime.InteropServices;
using stdole;

namespace DwgDocumentMgr
{
    internal partial class DwgDMLayout : DwgDMObject, IDwgDMLayout
    {
        public DwgDMLayout(xv db)
            : base(db)
        {
        }

        virtual public bool AddEntity( [MarshalAs(UnmanagedType.Interface)] IDwgDMEntity inEntity)
        {
            // Follows DwgDMBlockDefinition.AddEntity's rules: false for an entity that already has
            // an owner.
            return ( GetBlockDefinition() as DwgDMBlockDefinition).AddEntity( inEntity );
        }
    }
}
