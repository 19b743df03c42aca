/*
 * Exposes a rotated dimension's extension-line, dimension-line and jog-position points under keys
 * 13, 14, 10 and 16, and its jog-symbol flag as an integer under key 290.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMRotatedDimension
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

        public virtual bool JogSymbolOn
        {
            // Any nonzero stored value reads as true, while setting writes exactly 1 or 0.
            get { return GetObject().GetInt(290) != 0; }
            set { GetObject().SetInt(290, value ? 1 : 0); }
        }

        public virtual IDwgDMPoint JogSymbolPosition
        {
            get { return GetPoint(16); }
            set { SetPoint(16, value); }
        }
    }
}
