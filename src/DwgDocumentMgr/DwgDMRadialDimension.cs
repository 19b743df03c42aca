using System;
using System.Collections.Generic;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// This interface derives from DwgDMDimension. Radial dimensions are used to to mark the diameter or the 
    /// radius of geometric objects. This is a base class for a number of specialized dimension classes.
    /// </summary>
    internal partial class DwgDMRadialDimension : DwgDMDimension, IDwgDMRadialDimension
    {


        /// <summary>
        /// Return an array of type Grips for this entity.
        /// </summary>
        /// <returns>IGrip Array of Grip objects</returns>
        public override IDwgDMGrip[] GetGrips()
        {
            List<DwgDMGrip> grips = new List<DwgDMGrip>();

            // Three Modify grips in fixed order: Center, ChordPoint, TextPosition. This order
            // differs from the large radial dimension, where TextPosition comes first.
            grips.Add(new DwgDMGrip(GripType.Modify, this.Center));
            grips.Add(new DwgDMGrip(GripType.Modify, this.ChordPoint));
            grips.Add(new DwgDMGrip(GripType.Modify, this.TextPosition));

 
            // The runtime array type is DwgDMGrip[], and writing any other IDwgDMGrip into it
            // throws ArrayTypeMismatchException.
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

            // No osnap mode yields a point. pickpoint and lastpoint are not read, and the array is
            // always empty, never null.
            List<IDwgDMPoint> points = new List<IDwgDMPoint>();

          
            return points.ToArray();
        }
    }
}
