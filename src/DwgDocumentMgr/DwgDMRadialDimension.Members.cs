/*
 * Exposes a radial dimension's center (key 10) and chord point (key 15) as read-write point
 * properties.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMRadialDimension
    {
        public virtual IDwgDMPoint Center
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        public virtual IDwgDMPoint ChordPoint
        {
            get { return GetPoint(15); }
            set { SetPoint(15, value); }
        }
    }
}
