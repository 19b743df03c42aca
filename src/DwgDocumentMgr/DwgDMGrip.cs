namespace DwgDocumentMgr
{
    /// <summary>
    /// A grip of an entity: its type and its point.
    /// </summary>
    internal class DwgDMGrip : IDwgDMGrip
    {
        private readonly GripType _type;
        private readonly IDwgDMPoint _point;

        public DwgDMGrip(GripType type, IDwgDMPoint point)
        {
            this._type = type;
            this._point = point;
        }

        public virtual GripType GripType
        {
            get { return this._type; }
        }

        public virtual IDwgDMPoint Point
        {
            get { return this._point; }
        }
    }
}
