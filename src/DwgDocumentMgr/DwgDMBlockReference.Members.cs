namespace DwgDocumentMgr
{
    internal partial class DwgDMBlockReference
    {
        /// <summary>
        /// The attributes that follow the reference.
        /// </summary>
        public virtual IDwgDMAttribute[] Attributes
        {
            get { return DwgDMFactory.WrapAll<IDwgDMAttribute>(GetObject().Children); }
        }

        /// <summary>
        /// The block definition that the reference inserts, by its name (code 2).
        /// </summary>
        public virtual IDwgDMBlockDefinition BlockDefinition
        {
            get
            {
                DbDatabase db = DbDatabase.Of(GetObject());
                DbObject block = db == null ? null : db.FindBlock(GetObject().GetString(2));
                return block == null ? null : new DwgDMBlockDefinition(new xv(block));
            }
        }

        public virtual IDwgDMPoint Position
        {
            get { return GetPoint(10); }
            set { SetPoint(10, value); }
        }
    }
}
