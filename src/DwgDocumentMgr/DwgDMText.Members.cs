/*
 * Exposes a text entity's string under key 1 and its position under key 10 as read-write
 * properties.
 */
namespace DwgDocumentMgr
{
    internal partial class DwgDMText
    {
        public virtual string Text
        {
            get { return GetObject().GetString(1, ""); }
            set { GetObject().SetString(1, value); }
        }

        public virtual IDwgDMPoint Position
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }
    }
}
