/*
 * Reads a spline's control points under key 10 and its fit points under key 11 from the underlying
 * object; nothing here writes to the spline.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMSpline
    {
        public virtual int NumFitPoints
        {
            get { return GetObject().Count(11); }
        }

        public virtual bool HasFitData
        {
            get { return NumFitPoints > 0; }
        }

        public virtual int NumControlPoints
        {
            get { return GetObject().Count(10); }
        }

        public virtual IDwgDMPoint[] ControlPoint
        {
            get
            {
                // Builds a new array on every read, with each entry wrapping the i-th stored
                // control point; with no control points the result is an empty array.
                IDwgDMPoint[] points = new IDwgDMPoint[NumControlPoints];
                for (int i = 0; i < points.Length; i++)
                    points[i] = new DwgDMPoint(GetObject().GetPoint(10, i));
                return points;
            }
        }

        /// <summary>
        /// The fit point at index.
        /// </summary>
        public virtual IDwgDMPoint this[int index]
        {
            get { return new DwgDMPoint(GetObject().GetPoint(11, index)); }
        }
    }
}
