using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMAlignedDimension : DwgDMDimension, IDwgDMAlignedDimension
    {
        /// <summary>
        /// All grips are Modify grips, returned in a fixed order built from the text position and
        /// both extension-line points.
        /// </summary>
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> gripsHelp = new List<DwgDMGrip>();
            {
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, TextPosition));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, xLine1Point));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, xLine2Point));
                gripsHelp.Add(new DwgDMGrip(GripType.Modify, TextPosition));
            }
            return gripsHelp.ToArray();
        }

        /// <summary>
        /// No mode yields a snap point, so every call returns an empty array, never null.
        /// </summary>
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
