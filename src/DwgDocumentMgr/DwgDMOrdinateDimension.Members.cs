/*
 * Gives an ordinate dimension's origin, defining point and leader end point as read-write
 * properties, stored under keys 10, 13 and 14 through GetPoint and SetPoint.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMOrdinateDimension
    {
        public virtual IDwgDMPoint Origin
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }

        public virtual IDwgDMPoint DefiningPoint
        {
            get { return GetPoint(13); }
            set { SetPoint(13, value); }
        }

        public virtual IDwgDMPoint LeaderEndPoint
        {
            get { return GetPoint(14); }
            set { SetPoint(14, value); }
        }
    }
}
