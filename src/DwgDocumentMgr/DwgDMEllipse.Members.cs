using System;
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMEllipse
    {
        public virtual IDwgDMPoint Center
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        /// <summary>
        /// True when the ellipse runs the whole way round.
        /// </summary>
        public virtual bool IsClosed
        {
            get { return EndParam - StartParam >= 2 * Math.PI - 1e-10; }
        }

        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            return ClosestPoint(point, extend);
        }

        /// <summary>
        /// Modify grips at the ends of the two axes, and a Move grip at the center.
        /// </summary>
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> grips = new List<DwgDMGrip>();
            for (int i = 0; i < 4; i++)
                grips.Add(new DwgDMGrip(GripType.Modify, GetPointAtParam(i * Math.PI / 2)));
            grips.Add(new DwgDMGrip(GripType.Move, this.Center));
            return grips.ToArray();
        }
    }
}
