/*
 * Exposes a circle's center, radius and normal as read-only properties. The only way to change
 * them here is Set, which writes the center under key 10, then the radius under 40, then the
 * normal. Closest-point queries and the quadrant grips go to shared helpers.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMCircle
    {
        public virtual IDwgDMPoint Center
        {
            get { return GetPoint(10); }
        }

        public virtual double Radius
        {
            get { return GetObject().GetDouble(40); }
        }

        public virtual IDwgDMVector Normal
        {
            get { return NormalVector(); }
        }

        public virtual void Set(IDwgDMPoint inCenter, double inRadius, IDwgDMVector inNormal)
        {
            SetPoint(10, inCenter);
            GetObject().SetDouble(40, inRadius);
            SetNormal(inNormal);
        }

        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            return ClosestPoint(point, extend);
        }

        /// <summary>
        /// Modify grips at the four quadrant points, and a Move grip at the center.
        /// </summary>
        public override IDwgDMGrip[] GetGrips()
        {
            return QuarterGrips(this.Center);
        }
    }
}
