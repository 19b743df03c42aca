using System.Collections.Generic;

namespace DwgDocumentMgr
{
    internal class DwgDMBlockDefinition : DwgDMSymbolTableRecord, IDwgDMBlockDefinition
    {
        public DwgDMBlockDefinition(xv db)
            : base(db)
        {
        }

        /// <summary>
        /// Adds a new entity to this block; an entity that is already in a drawing is refused.
        /// </summary>
        public virtual bool AddEntity(IDwgDMEntity inEntity)
        {
            DbObject obj = ((DwgDMObject)inEntity).GetObject();
            DbDatabase db = DbDatabase.Of(GetObject());
            if (obj.Owner != null || db == null)
                return false;
            db.AddTo(GetObject(), obj);
            return true;
        }

        /// <summary>
        /// True for the block definition of a layout.
        /// </summary>
        public virtual bool IsLayout
        {
            get { return GetLayout() != null; }
        }

        /// <summary>
        /// Bit 1 of the block flags (code 70).
        /// </summary>
        public virtual bool IsAnonymous
        {
            get { return (GetObject().GetInt(70) & 1) != 0; }
        }

        public virtual bool HasAttributeDefinitions
        {
            get { return AttributeDefinitions.Length > 0; }
        }

        /// <summary>
        /// Bit 4 of the block flags (code 70).
        /// </summary>
        public virtual bool IsXREF
        {
            get { return (GetObject().GetInt(70) & 4) != 0; }
        }

        /// <summary>
        /// The references to this block anywhere in its drawing.
        /// </summary>
        public virtual IDwgDMBlockReference[] BlockReferences
        {
            get
            {
                List<DbObject> refs = new List<DbObject>();
                string name = GetObject().GetString(2);
                foreach (DbObject o in DbDatabase.Of(GetObject()).AllObjects())
                    if (o.ClassName == "AcDbBlockReference" && string.Equals(o.GetString(2), name, System.StringComparison.OrdinalIgnoreCase))
                        refs.Add(o);
                return DwgDMFactory.WrapAll<IDwgDMBlockReference>(refs);
            }
        }

        /// <summary>
        /// The path of an external reference (code 1).
        /// </summary>
        public virtual string PathName
        {
            get { return GetObject().GetString(1, ""); }
            set { GetObject().SetString(1, value); }
        }

        public virtual IDwgDMAttributeDefinition[] AttributeDefinitions
        {
            get { return DwgDMFactory.WrapAll<IDwgDMAttributeDefinition>(GetObject().Children); }
        }

        /// <summary>
        /// The layout whose objects this block holds, null for a block of no layout.
        /// </summary>
        public virtual IDwgDMLayout GetLayout()
        {
            DbDatabase db = DbDatabase.Of(GetObject());
            foreach (DbObject layout in db.LayoutDictionary.Children)
                if (layout.Ref == GetObject())
                    return new DwgDMLayout(new xv(layout));
            return null;
        }

        /// <summary>
        /// The block's objects that have a wrapper class, in order.
        /// </summary>
        public virtual IDwgDMObject[] GetObjects()
        {
            return DwgDMFactory.WrapAll<IDwgDMObject>(GetObject().Children);
        }

        /// <summary>
        /// The corners of the box around the geometry of the block's objects; false, with the
        /// points left as they are, for a block without geometry.
        /// </summary>
        public virtual bool GetGeomExtents(ref IDwgDMPoint minPoint, ref IDwgDMPoint maxPoint)
        {
            OdGePoint3d min, max;
            if (!DbGeometry.Extents(GetObject().Children, out min, out max))
                return false;
            minPoint = new DwgDMPoint(min);
            maxPoint = new DwgDMPoint(max);
            return true;
        }

        /// <summary>
        /// Renders a 96 by 72 thumbnail; the generator is disposed before returning.
        /// </summary>
        public virtual stdole.IPicture GetThumbnail()
        {
            using (DwgDMImageGenerator ipd = new DwgDMImageGenerator())
            {
                ipd.AddObject(this);
               return ipd.GenerateImage(96, 72);
            }
        }
    }
}
