namespace DwgDocumentMgr
{
    internal partial class DwgDMEllipse
    {
        public virtual IDwgDMPoint Center
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        /// <summary>
        /// True when the ellipse runs the whole way round.
        /// </summary>
        public virtual bool IsClosed
        {
            get { return EndParam - StartParam >= 2 * System.Math.PI - 1e-10; }
        }

        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            return ClosestPoint(point, extend);
        }

        /// <summary>
        /// Modify grips at the ends of the two axes, and a Move grip at the center.
        /// </summary>
        public override IDwgDMGrip[] GetGrips()
        {
            return QuarterGrips(this.Center);
        }
    }
}
