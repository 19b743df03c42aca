/*
 * A block reference offers a single Move grip at its insertion position and no snap points.
 * DwgDMTable inherits these grips.
 */
using System.Collections.Generic;
using stdole;
using System.Drawing.Imaging;

namespace DwgDocumentMgr
{
    internal partial class DwgDMBlockReference : DwgDMEntity, IDwgDMBlockReference
    {
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> gripsHelp = new List<DwgDMGrip>();
            {
                gripsHelp.Add(new DwgDMGrip(GripType.Move, Position));
            }
            return gripsHelp.ToArray();
        }

        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            // Every mode falls to the default, so the result is an empty array.
            switch (osmode)
            {
                default: break;
            }
            return osnapPoints.ToArray();
        }
    }

}
