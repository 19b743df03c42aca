using System;
using System.Collections.Generic;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// This interface defines the properties and methods for SplineType objects. Splines can accept curved 
    /// paths through a set of points defined with control points and fit points. An AutoCAD spline is defined from 
    /// fit points but defined as control points using the differents splines method defined by the AutoCAD command SPLINEDIT.
    /// </summary>
    internal partial class DwgDMSpline : DwgDMCurve, IDwgDMSpline
    {
        #region Implementation

        /// <summary>
        /// Return a point to the closest point on the Spline object.
        /// </summary>
        /// <param name="point">IPoint receiving the point to measure the closest to.</param>
        /// <param name="extend">Boolean enabling or not to reach the point by extending the spline.</param>
        /// <returns>Closest IPoint</returns>
        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            // Returns null whatever point and extend are, so callers such as the Near snap below
            // receive a null point.
            return null;
        }

        /// <summary>
        /// Return an array of type Grips for this entity.
        /// </summary>
        /// <returns>IGrip Array of Grip objects</returns>
        public override IDwgDMGrip[] GetGrips()
        {

            List<DwgDMGrip> grips = new System.Collections.Generic.List<DwgDMGrip>();

            int i;

            // Fit points and control points are never mixed. With fit data, only the NumFitPoints
            // fit points become grips; otherwise only the NumControlPoints control points do.
            if (HasFitData == true)
            {
                // return all fitpoints


                for (i = 0; i < NumFitPoints; i++)
                {
                   // Fit points are read through this class's indexer and control points through
                   // ControlPoint. The two loops differ only in that source.
                   grips.Add(new DwgDMGrip(GripType.Modify, this[i]));
                }

            }
            else
            {
                // return cotnrol points
                for (i = 0; i < NumControlPoints; i++)
                {
                    grips.Add(new DwgDMGrip(GripType.Modify, ControlPoint[i]));

                }

            }

 
            return grips.ToArray();
        }


        /// <summary>
        ///  Return an array of type Osnap points for the selected point and Osnap mode for this line.  An Osnap AutoCAD system variable reference 
        /// for the different modes is available in the following online Autodesk help. Table of AutoCAD System Variables. All OSnapMode are defined
        ///  in the enumeration type DwgDMOsnapMode. They should respect the AutoCAD reference noted above.
        /// http://www.autodesk.com/techpubs/autocad/acad2000/dxf/table_of_autocad_system_variables.htm
        /// The AutoCAD help for Osnap defines precisely the different vertices.
        /// http://www.autodesk.com/techpubs/autocad/acad2006/help/index.html?url=WS1a9193826455f5ffa23ce210c4a30acaf-61a2.htm,topicNumber=d0e153669
        /// The complete implementation for Osnap with AutoCAD is defined in the method AcDbEntity::osnap of the ObjectARX library.
        /// </summary>
        /// <param name="osmode">DwgDMOsnapMode receiving the Osnap type to be returned.</param>
        /// <param name="pickpoint">IPoint receiving the picked point that is the center of the object response. </param>
        /// <param name="lastpoint">IPoint receiving the last possible Osnap point by tracking. </param>
        /// <returns>IPoint Array of object Osnap points</returns>
        public override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint)
        {

            List<IDwgDMPoint> points = new List<IDwgDMPoint>();

            // Only End, Mid and Near produce a point. Other modes give an empty array, and
            // lastpoint is never read.
            switch (osmode)
            {
            
                case DwgDMOsnapMode.End:
                    {
                        // return the two end vertices
                        List<IDwgDMPoint> pts = new List<IDwgDMPoint>();
                        // The ends are evaluated from StartParam and EndParam, and only the one
                        // nearer pickpoint is kept, so End always yields a single point.
                        pts.Add(this.GetPointAtParam(this.StartParam));
                        pts.Add(this.GetPointAtParam(this.EndParam));
                        points.Add(Module1.FindNearestPoint(pickpoint, pts.ToArray() ));
                    }
                    break;

                // Mid takes the average parameter, which is halfway in parameter but not
                // necessarily halfway in length. StartParam 0 and EndParam 4 evaluate at 2.
                case DwgDMOsnapMode.Mid:
                    {
                        // the mid point
                        points.Add(this.GetPointAtParam((this.StartParam + this.EndParam) * 0.5));
                    }
                    break;

                case DwgDMOsnapMode.Near:
                    // the point on the line
                    {
                        // With the GetClosestPointTo above returning null, this adds a null entry,
                        // giving a one-element array that holds no point.
                        points.Add(this.GetClosestPointTo(pickpoint, false));
                    }
                    break;


            }

            return points.ToArray();
        }

        #endregion
    }
}
