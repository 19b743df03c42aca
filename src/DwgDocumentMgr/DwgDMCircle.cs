/*
 * Snap points for a circle: its centre for Cen and the point closest to the pick for Near. Every
 * other mode gives an empty array.
 */
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal partial class DwgDMCircle : DwgDMCurve, IDwgDMCircle
    {
        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> osnapPoints = new List<IDwgDMPoint>();
            {
                switch (osmode)
                {
                    case DwgDMOsnapMode.Cen:
                        {
                            osnapPoints.Add(this.Center);
                        }
                        break;
                    case DwgDMOsnapMode.Near:
                        {
                            // The false argument is passed to GetClosestPointTo the same way as
                            // for arcs and ellipses.
                            osnapPoints.Add(GetClosestPointTo(pickpoint, false));
                        }
                        break;
                    default: break;
                }
            }
            return osnapPoints.ToArray();

        }
    }

}
