namespace DwgDocumentMgr
{
    internal partial class DwgDMLayout
    {
        public virtual string Name
        {
            get { return GetObject().GetString(1, ""); }
        }

        /// <summary>
        /// True for the layout whose block definition is the model space.
        /// </summary>
        public virtual bool IsModelLayout
        {
            get
            {
                DbObject block = GetObject().Ref;
                return block != null && string.Equals(block.GetString(2), "*Model_Space", System.StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// The block definition that holds the layout's objects.
        /// </summary>
        public virtual IDwgDMBlockDefinition GetBlockDefinition()
        {
            return new DwgDMBlockDefinition(new xv(GetObject().Ref));
        }
    }
}
