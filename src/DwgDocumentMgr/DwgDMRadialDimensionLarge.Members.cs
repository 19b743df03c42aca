/*
 * Gives a large radial dimension's center, chord point, override center and jog point as
 * read-write properties, stored under keys 10, 15, 13 and 14 through GetPoint and SetPoint.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMRadialDimensionLarge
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

        public virtual IDwgDMPoint OverrideCenter
        {
            get { return GetPoint(13); }
            set { SetPoint(13, value); }
        }

        public virtual IDwgDMPoint JogPoint
        {
            get { return GetPoint(14); }
            set { SetPoint(14, value); }
        }
    }
}
