/*
 * An arc dimension offers five Modify grips: the text position, the arc point, both extension line
 * points and the centre, in that order. It gives no snap points for any mode.
 */
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMArcDimension: DwgDMDimension, IDwgDMArcDimension
    {
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> gripsHelp = new List<DwgDMGrip>();
            {
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, TextPosition));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, ArcPoint));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, xLine1Point));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, xLine2Point));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, CenterPoint));
            }
            return gripsHelp.ToArray();
        }

        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            // No mode has a case, so the returned array is always empty.
            switch (osmode)
            {
                default: break;
            }
            return osnapPoints.ToArray();
        }
    }
}
