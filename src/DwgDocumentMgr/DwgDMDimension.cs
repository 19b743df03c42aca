using System;
using System.Linq;

namespace DwgDocumentMgr
{
    /// <summary>
    /// This interface derives from DwgDMEntity with specific properties for drawing dimension objects. Used as a parent 
    /// class for different dimension types defined in the AutoCAD DXF 2007 IDwgDMDimension properties section COM interface.
    /// </summary>
    internal abstract class DwgDMDimension : DwgDMEntity, IDwgDMDimension
    {
        public virtual IDwgDMPoint TextPosition
        {
            get { return GetPoint(11); }
            set { SetPoint(11, value); }
        }

        /// <summary>
        /// Return an array of type Grips for this entity.
        /// </summary>
        /// <returns>IGrip Array of Grip objects</returns>
        public abstract override IDwgDMGrip[] GetGrips();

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
        public abstract override IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint);


    }
}
