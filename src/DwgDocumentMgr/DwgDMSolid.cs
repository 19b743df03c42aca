using System;
using System.Collections.Generic;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Class DwgDMSolid
    /// </summary>
    internal partial class DwgDMSolid : DwgDMEntity, IDwgDMSolid
    {
        #region Implementation

        /// <summary>
        /// Return an array of type Grips for this entity.  To be overriden for each entity type that fires Grip events..
        /// </summary>
        /// <returns>IGrip Array of Grip objects</returns>
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> grips = new List<DwgDMGrip>();

             // One Modify grip per corner, indices 0 to 3 in order. No Move grip is offered.
             grips.Add(new DwgDMGrip(GripType.Modify, this[0]));
            grips.Add(new DwgDMGrip(GripType.Modify, this[1]));
            grips.Add(new DwgDMGrip(GripType.Modify, this[2]));
            grips.Add(new DwgDMGrip(GripType.Modify, this[3]));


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

            List<IDwgDMPoint> retVal = new List<IDwgDMPoint>();
            
      
            // Only End yields a point; every other mode returns an empty array.
            switch (osmode)
            {
                

                case DwgDMOsnapMode.End:
                    // return a corner closest to the pick point
                    List<IDwgDMPoint> points = new List<IDwgDMPoint>();
                    // The inclusive bound 3 collects all four corners, indices 0, 1, 2 and 3.
                    for (uint i = 0; i <= 3; i++)
                        points.Add(this[i]);
                    // Only the single corner chosen by Module1.FindNearestPoint is added, and
                    // pickpoint goes in without a null check.
                    retVal.Add(Module1.FindNearestPoint(pickpoint, points.ToArray()));
                    break;
            }


            return retVal.ToArray();
        }
        #endregion
    }
}
