/*
 * Gives an aligned dimension's first and second extension-line points and its dimension-line point
 * as properties read and written through GetPoint and SetPoint under keys 13, 14 and 10, and its
 * oblique value as a double under key 52.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMAlignedDimension
    {
        public virtual IDwgDMPoint xLine1Point
        {
            get { return GetPoint(13); }
            set { SetPoint(13, value); }
        }

        public virtual IDwgDMPoint xLine2Point
        {
            get { return GetPoint(14); }
            set { SetPoint(14, value); }
        }

        public virtual IDwgDMPoint DimLinePoint
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        public virtual double Oblique
        {
            get { return GetObject().GetDouble(52); }
            set { GetObject().SetDouble(52, value); }
        }
    }
}
