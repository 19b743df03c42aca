namespace DwgDocumentMgr
{
    internal partial class DwgDMSolid
    {
        /// <summary>
        /// The corner at index, 0 to 3.
        /// </summary>
        public virtual IDwgDMPoint this[uint index]
        {
            get { return GetPoint(10 + (int)index); }
            set { SetPoint(10 + (int)index, value); }
        }
    }
}
