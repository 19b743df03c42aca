/*
 * Presents an arc through its underlying object: the center under key 10, the radius under 40, and
 * the start and end angles in degrees under 50 and 51. The radian properties convert on every
 * access and are what Get and Set use, so all the angle views share the same two stored values.
 * GetGrips places its handles from the arc's parameter range and its center.
 */
using System;
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMArc
    {
        public virtual IDwgDMPoint Center
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        public virtual double Radius
        {
            get { return GetObject().GetDouble(40); }
            set { GetObject().SetDouble(40, value); }
        }

        /// <summary>
        /// Start angle in degrees.
        /// </summary>
        public virtual double StartAngle
        {
            get { return GetObject().GetDouble(50); }
            set { GetObject().SetDouble(50, value); }
        }

        /// <summary>
        /// End angle in degrees.
        /// </summary>
        public virtual double EndAngle
        {
            get { return GetObject().GetDouble(51); }
            set { GetObject().SetDouble(51, value); }
        }

        public virtual double StartAngleRadians
        {
            // Converts on each read, so a stored 90 degrees gives 90 × π / 180 ≈ 1.5708, and
            // writing π stores 180.
            get { return StartAngle * Math.PI / 180.0; }
            set { StartAngle = value * 180.0 / Math.PI; }
        }

        public virtual double EndAngleRadians
        {
            get { return EndAngle * Math.PI / 180.0; }
            set { EndAngle = value * 180.0 / Math.PI; }
        }

        public virtual IDwgDMVector Normal
        {
            get { return NormalVector(); }
            set { SetNormal(value); }
        }

        public virtual void Get(ref double outStartAngleRadians, ref double outEndAngleRadians)
        {
            outStartAngleRadians = StartAngleRadians;
            outEndAngleRadians = EndAngleRadians;
        }

        public virtual void Set(double inStartAngleRadians, double inEndAngleRadians)
        {
            // Start is written before end, each converted to degrees; both are stored as given,
            // with no reordering and no wrapping into a single turn.
            StartAngleRadians = inStartAngleRadians;
            EndAngleRadians = inEndAngleRadians;
        }

        /// <summary>
        /// Makes this the arc from pt1 through pt2 to pt3.
        /// </summary>
        public virtual unsafe void Set(IDwgDMPoint pt1, IDwgDMPoint pt2, IDwgDMPoint pt3)
        {
            // Each argument is cast to DwgDMPoint and its point pointer dereferenced, which passes
            // the point by value; any other IDwgDMPoint implementation throws
            // InvalidCastException, and a null argument throws NullReferenceException.
            DbGeometry.SetArcThrough(GetObject(), *((DwgDMPoint)pt1).GetPointPointer(), *((DwgDMPoint)pt2).GetPointPointer(), *((DwgDMPoint)pt3).GetPointPointer());
        }

        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            return ClosestPoint(point, extend);
        }

        /// <summary>
        /// Modify grips at the start, the end and the middle of the arc, and a Move grip at its
        /// center.
        /// </summary>
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> grips = new List<DwgDMGrip>();
            grips.Add(new DwgDMGrip(GripType.Modify, GetPointAtParam(StartParam)));
            grips.Add(new DwgDMGrip(GripType.Modify, GetPointAtParam(EndParam)));
            // The middle grip uses the mean of the two parameters, so StartParam 1 and EndParam 3
            // place it at parameter 2.
            grips.Add(new DwgDMGrip(GripType.Modify, GetPointAtParam(0.5 * (StartParam + EndParam))));
            grips.Add(new DwgDMGrip(GripType.Move, this.Center));
            return grips.ToArray();
        }
    }
}
