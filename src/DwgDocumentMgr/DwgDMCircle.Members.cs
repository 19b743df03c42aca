using System;
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMCircle
    {
        public virtual IDwgDMPoint Center
        {
            get { return GetPoint(10); }
        }

        public virtual double Radius
        {
            get { return GetObject().GetDouble(40); }
        }

        public virtual IDwgDMVector Normal
        {
            get { return NormalVector(); }
        }

        public virtual void Set(IDwgDMPoint inCenter, double inRadius, IDwgDMVector inNormal)
        {
            SetPoint(10, inCenter);
            GetObject().SetDouble(40, inRadius);
            SetNormal(inNormal);
        }

        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            return ClosestPoint(point, extend);
        }

        /// <summary>
        /// Modify grips at the four quadrant points, and a Move grip at the center.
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
