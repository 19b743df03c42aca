/*
 * Gives an arc's object snap points: one point for End, Mid, Cen or Near, and none for any other
 * mode.
 */
using System.Collections.Generic;

namespace DwgDocumentMgr
{
     internal partial class DwgDMArc : DwgDMCurve, IDwgDMArc
    {
        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            switch (osmode)
            {
                case DwgDMOsnapMode.End:
                    {
                        // Of the start and end points, only the one nearest the picked point is
                        // returned.
                        List<IDwgDMPoint> pointsHelp = new List<IDwgDMPoint>();
                        pointsHelp.Add(GetPointAtParam(StartParam));
                        pointsHelp.Add(GetPointAtParam(EndParam));
                        osnapPoints.Add(Module1.FindNearestPoint(pickpoint, pointsHelp.ToArray()));
                    }
                    break;
                case DwgDMOsnapMode.Mid:
                    // The point at the mean of the two parameters; for example, parameters 1 and 3
                    // give the point at parameter 2.
                    osnapPoints.Add(GetPointAtParam(0.5 * (StartParam + EndParam)));
                    break;
                case DwgDMOsnapMode.Cen:
                    osnapPoints.Add(this.Center);
                    break;
                case DwgDMOsnapMode.Near:
                    {
                        // The point on the arc closest to the picked point.
                        osnapPoints.Add(GetClosestPointTo(pickpoint, false));
                    }
                    break;
            }
            return osnapPoints.ToArray();

        }
    }

}
