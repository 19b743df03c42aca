/*
 * Treats an attribute definition as a text entity. Value is its text, Tag is read and written
 * under group code 2, and the invisible and constant flags are read-only bits of code 70.
 */
namespace DwgDocumentMgr
{
    internal class DwgDMAttributeDefinition : DwgDMText, IDwgDMAttributeDefinition
    {
        public virtual string Value
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public virtual string Tag
        {
            // An empty string is passed as the fallback for a missing tag.
            get { return GetObject().GetString(2, ""); }
            set { GetObject().SetString(2, value); }
        }

        /// <summary>
        /// Bit 1 of the attribute flags (code 70).
        /// </summary>
        public virtual bool IsInvisible
        {
            get { return (GetObject().GetInt(70) & 1) != 0; }
        }

        /// <summary>
        /// Bit 2 of the attribute flags (code 70).
        /// </summary>
        public virtual bool IsConstant
        {
            // For example, flags of 3 set both bits, so IsInvisible and IsConstant are both true;
            // flags of 2 give only IsConstant.
            get { return (GetObject().GetInt(70) & 2) != 0; }
        }
    }

}
