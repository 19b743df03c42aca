/*
 * Exposes a line's start and end points under keys 10 and 11 as read-write properties, and answers
 * closest-point queries through the shared ClosestPoint helper with the given extend flag.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMLine
    {
        public virtual IDwgDMPoint Start
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        public virtual IDwgDMPoint End
        {
            get { return GetPoint(11); }
            set { SetPoint(11, value); }
        }

        public override IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, bool extend)
        {
            return ClosestPoint(point, extend);
        }
    }
}
