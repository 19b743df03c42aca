namespace DwgDocumentMgr
{
    internal class DwgDMBlockDefinition : DwgDMSymbolTableRecord, IDwgDMBlockDefinition
    {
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
