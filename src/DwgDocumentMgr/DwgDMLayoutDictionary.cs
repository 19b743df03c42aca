/*
 * Finds the model-space layout among the dictionary's elements.
 */
using stdole;

namespace DwgDocumentMgr
{
    internal class DwgDMLayoutDictionary : DwgDMDictionary, IDwgDMLayoutDictionary
    {
        public virtual IDwgDMLayout ModelLayout
        {
            get
            {
                foreach (IDwgDMObject obj in Elements)
                {
                    IDwgDMLayout layout = obj as IDwgDMLayout;
                    if (null == layout)
                        continue;

                    // The first match in element order wins. The name test is exact and
                    // case-sensitive, and null is returned when no layout matches.
                    if (layout.IsModelLayout || layout.Name == "Model")
                    {
                        return layout;
                    }
                }

                return null;
            }
        }
    }

}
