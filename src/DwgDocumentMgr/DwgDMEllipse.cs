/*
 * Snap points for an ellipse or elliptical arc. End and Mid apply only when the curve is open, Cen
 * and Near always give one point, and other modes give none.
 */
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMEllipse : DwgDMCurve, IDwgDMEllipse
    {
        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            switch (osmode)
            {
                case DwgDMOsnapMode.End:
                    // A closed ellipse has no ends, so End then gives an empty array.
                    if (!this.IsClosed)
                    {
                        List<IDwgDMPoint> curvePointArr = new List<IDwgDMPoint>();
                        curvePointArr.Add(GetPointAtParam(StartParam));
                        curvePointArr.Add(GetPointAtParam(EndParam));
                        osnapPoints.Add(
                             Module1.FindNearestPoint(
                                 pickpoint,
                                 curvePointArr.ToArray()));
                    }
                    break;
                case DwgDMOsnapMode.Mid:
                    if (!this.IsClosed)
                    {
                        // Midpoint by parameter; for example, start 0 and end 2 give the point at
                        // parameter 1.
                        osnapPoints.Add(GetPointAtParam(0.5 * (StartParam + EndParam)));
                    }
                    break;
                case DwgDMOsnapMode.Cen:
                    osnapPoints.Add(Center);
                    break;
                case DwgDMOsnapMode.Near:
                    // The point on the curve nearest the pick.
                    osnapPoints.Add(GetClosestPointTo(pickpoint, false));
                    break;
            }
            return osnapPoints.ToArray();

        }
    }

}
