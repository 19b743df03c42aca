namespace DwgDocumentMgr
{
    internal class DwgDMAttributeDefinition : DwgDMText, IDwgDMAttributeDefinition
    {
        /// <summary>
        /// Value is an alias of Text; setting either one changes both.
        /// </summary>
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
    }

}
