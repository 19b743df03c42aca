/*
 * A table reuses the block reference's single Move grip and, like it, gives no snap points.
 */
using stdole;
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal class DwgDMTable : DwgDMBlockReference, IDwgDMTable
    {
        public override IDwgDMGrip[] GetGrips()
        {
            // Same result as the base: one Move grip at Position.
            return base.GetGrips();
        }

        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            switch (osmode)
            {
                default: break;
            }
            return osnapPoints.ToArray();
        }
    }

}
