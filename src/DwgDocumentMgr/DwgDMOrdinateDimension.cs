using System;
using System.Collections.Generic;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// This interface derives from DwgDMDimension. Ordinate dimensions are used to mark X or Y distances. 
    /// This is a base class for a number of specialized dimension classes.
    /// </summary>
    internal partial class DwgDMOrdinateDimension : DwgDMDimension, IDwgDMOrdinateDimension
    {

        /// <summary>
        /// Return an array of type Grips for this entity.
        /// </summary>
        /// <returns>IGrip Array of Grip objects</returns>
        public override IDwgDMGrip[] GetGrips()
        {
            // Four Modify grips in fixed order: TextPosition, Origin, DefiningPoint,
            // LeaderEndPoint. None of them is a Move grip.
            List<DwgDMGrip> grips = new List<DwgDMGrip>();

            grips.Add(new DwgDMGrip(GripType.Modify, this.TextPosition));
            grips.Add(new DwgDMGrip(GripType.Modify, this.Origin));
            grips.Add(new DwgDMGrip(GripType.Modify, this.DefiningPoint));
            grips.Add(new DwgDMGrip(GripType.Modify, this.LeaderEndPoint));

            // The array's runtime type is DwgDMGrip[], so only DwgDMGrip elements can be stored
            // into it.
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

            // No osnap mode yields a point. pickpoint and lastpoint are ignored, and the array is
            // always empty, never null.
            List<IDwgDMPoint> points = new List<IDwgDMPoint>();

 
            return points.ToArray();
        }

    }
}
