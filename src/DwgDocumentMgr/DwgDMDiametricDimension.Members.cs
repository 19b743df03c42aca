/*
 * Gives a diametric dimension's chord point (key 15) and far chord point (key 10) as read-write
 * point properties.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMDiametricDimension
    {
        public virtual IDwgDMPoint ChordPoint
        {
            get { return GetPoint(15); }
            set { SetPoint(15, value); }
        }

        public virtual IDwgDMPoint FarChordPoint
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }
    }
}
