using System;
using System.Collections.Generic;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// This interface derives from IDwgDMCurve to provides the properties and methods required for handling 
    /// 3D Polyline type objects. 3D Polyline objects can represent a variety of shapes made up of superimposed 
    /// line segments. For example, you can construct open and closed triangles, squares, or any other multisided planar or nonplanar shapes.
    /// </summary>
    internal class DwgDMPolyline : DwgDMCurve, IDwgDMPolyline
    {
        /// <summary>
        /// Return a point to the closest point on the 3DPolyline object.
        /// </summary>
        /// <param name="point">IPoint receiving the point to measure the closest to.</param>
        /// <param name="extend">Boolean enabling or not to reach theo point by extending the 3DPolyline.</param>
        /// <returns>Closest IPoint</returns>
        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            // Returns null for every point and every extend value, so callers must accept a null
            // result.
            return null;
        }

       /// <summary>
        /// Return an array of type Grips for this entity.
       /// </summary>
       /// <returns>IGrip Array of Grip objects</returns>
        public override IDwgDMGrip[] GetGrips()
        {
            // No grips for this polyline. The list is typed IDwgDMGrip, so the array is a true
            // IDwgDMGrip[] rather than a covariant DwgDMGrip[].
            List<IDwgDMGrip> grips = new List<IDwgDMGrip>();
 
            return grips.ToArray();
        }

        /// <summary>
        /// No snap points for this polyline: every mode returns an empty array.
        /// </summary>
        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {
            List<IDwgDMPoint> points = new List<IDwgDMPoint>();

            return points.ToArray();
        }
 
        



    }
}
