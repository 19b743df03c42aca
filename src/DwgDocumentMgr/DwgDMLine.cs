using System;
using System.Collections.Generic;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Class DwgDMLine
    /// </summary>
    internal partial class DwgDMLine : DwgDMCurve, IDwgDMLine
    {
        #region Implementaion

        /// <summary>
        /// Return an array of type Grips for this entity.
        /// </summary>
        /// <returns>IGrip Array of Grip objects</returns>
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> grips = new System.Collections.Generic.List<DwgDMGrip>();

            // Grips come in this order: Start and End as Modify grips, then the midpoint as the
            // only Move grip. Start (0,0,0) and End (4,2,0) give a Move grip at (2,1,0).
            grips.Add(new DwgDMGrip(GripType.Modify, this.Start));
            grips.Add(new DwgDMGrip(GripType.Modify, this.End));
            grips.Add(new DwgDMGrip(GripType.Move, this.Start.MidpointTo(this.End)));

            // ToArray yields a DwgDMGrip[] seen through array covariance as IDwgDMGrip[]. Storing
            // another IDwgDMGrip type into it throws ArrayTypeMismatchException.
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
            
    
            // Only End, Mid and Near produce points. Any other mode returns an empty array, and
            // lastpoint is never read.
            switch (osmode)
            {
                
                // With a pick point only the nearer end is returned. On an exact tie Start wins,
                // because the test is strictly greater-than.
                case DwgDMOsnapMode.End:
                    {
                        // return the two end vertices
                        if (pickpoint==null)
                        {
                            // Without a pick point both ends are returned, Start first.
                            points.Add(this.Start);
                            points.Add(this.End);
                        }
                        else
                        {
                            //return the closest one
                            if (pickpoint.DistanceTo(this.Start) > pickpoint.DistanceTo(this.End))
                                points.Add(this.End);
                            else
                                points.Add(this.Start);
                        
                        }
                    }
                    break;

                case DwgDMOsnapMode.Mid:
                    {
                        // the mid point
                        points.Add(this.Start.MidpointTo(this.End));
                    }
                    break;

                case DwgDMOsnapMode.Near:
                    // the point on the line
                    {
                        // pickpoint is passed on without a null check. With extend false the
                        // answer stays on the segment itself.
                        points.Add(this.GetClosestPointTo(pickpoint, false));
                    }
                    break;


            }

            return points.ToArray();
        }
        #endregion
    }
}
