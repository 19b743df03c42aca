/*
 * Exposes the multiline text's location point under key 10 as a read-write property.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMMText
    {
        public virtual IDwgDMPoint Location
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }
    }
}
