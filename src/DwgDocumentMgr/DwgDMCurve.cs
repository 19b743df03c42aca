using System;
using System.Collections.Generic;

namespace DwgDocumentMgr
{
    /// <summary>
    /// The base AutoCAD class for curve entities. The class does not exist as such for AutoCAD as of the 2007 version. It is the parent
    /// class for derived entity types implementing specific curve methods and properties.
    /// </summary>
    internal abstract class DwgDMCurve : DwgDMEntity, IDwgDMCurve
    {
        #region Implementation

        /// <summary>
        /// Implementation to return a point to the closest point on the curve object.
        /// </summary>
        /// <param name="point">IPoint receiving the point to measure the closest to.</param>
        /// <param name="extend">Boolean enabling or not to reach the point by extending the object.</param>
        /// <returns>Closest IPoint</returns>
      public abstract IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend);

        /// <summary>
        /// The closest point on the curve, as the kernel computes it.
        /// </summary>
        protected unsafe IDwgDMPoint ClosestPoint(IDwgDMPoint point, bool extend)
        {
            return new DwgDMPoint(DbGeometry.ClosestPoint(GetObject(), *((DwgDMPoint)point).GetPointPointer(), extend));
        }

        public virtual IDwgDMPoint GetPointAtParam(double param)
        {
            return new DwgDMPoint(DbGeometry.PointAtParam(GetObject(), param));
        }

        public virtual double StartParam
        {
            get { return DbGeometry.StartParam(GetObject()); }
        }

        public virtual double EndParam
        {
            get { return DbGeometry.EndParam(GetObject()); }
        }

        /// <summary>
        /// Modify grips at the parameters 0, pi/2, pi and 3pi/2, and a Move grip at center.
        /// </summary>
        protected IDwgDMGrip[] QuarterGrips(IDwgDMPoint center)
        {
            List<DwgDMGrip> grips = new List<DwgDMGrip>();
            for (int i = 0; i < 4; i++)
                grips.Add(new DwgDMGrip(GripType.Modify, GetPointAtParam(i * Math.PI / 2)));
            grips.Add(new DwgDMGrip(GripType.Move, center));
            return grips.ToArray();
        }

        /// <summary>
        /// The curve's normal (code 210) as a new vector.
        /// </summary>
        protected IDwgDMVector NormalVector()
        {
            OdGePoint3d n = DbGeometry.Normal(GetObject());
            DwgDMVector v = new DwgDMVector();
            v.Set(n.x, n.y, n.z);
            return v;
        }

        protected void SetNormal(IDwgDMVector normal)
        {
            GetObject().SetPoint(210, DbGeometry.Pt(normal.X, normal.Y, normal.Z));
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
        #endregion


    }
}
