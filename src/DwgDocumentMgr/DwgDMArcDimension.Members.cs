/*
 * Gives an arc dimension's arc point, two extension-line points and center point as properties,
 * each read and written through GetPoint and SetPoint under keys 10, 13, 14 and 15 respectively.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMArcDimension
    {
        public virtual IDwgDMPoint ArcPoint
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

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

        public virtual IDwgDMPoint CenterPoint
        {
            get { return GetPoint(15); }
            set { SetPoint(15, value); }
        }
    }
}
