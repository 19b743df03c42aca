/*
 * A diametric dimension offers three Modify grips, at the text position and the two chord points,
 * and no snap points in any mode.
 */
using System.Collections.Generic;
using stdole;
namespace DwgDocumentMgr
{
    internal partial class DwgDMDiametricDimension: DwgDMDimension, IDwgDMDiametricDimension
    {
        public override IDwgDMGrip[] GetGrips()
        {
            List<IDwgDMGrip> gripsHelp = new List<IDwgDMGrip>();
            gripsHelp.Add(new DwgDMGrip(GripType.Modify, TextPosition));
            gripsHelp.Add(new DwgDMGrip(GripType.Modify, ChordPoint));
            gripsHelp.Add(new DwgDMGrip(GripType.Modify, FarChordPoint));
            return gripsHelp.ToArray();
        }

        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            // With no cases, the result is always an empty array.
            switch (osmode)
            {
                default: break;
            }
            return osnapPoints.ToArray();
        }
    }

}
