/*
 * Multiline text offers one Move grip at its location and no snap points.
 */
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMMText : DwgDMEntity, IDwgDMMText
    {
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> gripsHelp = new List<DwgDMGrip>();
            {
                gripsHelp.Add(new DwgDMGrip(GripType.Move, Location));
            }
            return gripsHelp.ToArray();
        }

        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            // Empty for every mode.
            switch (osmode)
            {
                default: break;
            }
            return osnapPoints.ToArray();
        }
    }

}
