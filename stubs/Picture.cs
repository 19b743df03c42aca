// Stand-in for the OLE picture that Windows makes around a bitmap (OleCreatePictureIndirect),
// which cannot be had here: a stdole.IPicture holding a System.Drawing.Bitmap, with the
// bitmap's handle, type and size (in HIMETRIC units, as OLE gives them for a bitmap picture:
// pixels at the screen's 96 logical dots an inch).
using System;
using System.Drawing;

internal class OlePicture : stdole.IPicture
{
    const short PICTYPE_BITMAP = 1;
    internal readonly Bitmap Bitmap;
    readonly IntPtr _hbitmap;

    internal OlePicture(Bitmap bitmap)
    {
        Bitmap = bitmap;
        _hbitmap = bitmap.GetHbitmap();
    }

    public int Handle { get { return unchecked((int)_hbitmap.ToInt64()); } }
    public int hPal { get { return 0; } set { } }
    public short Type { get { return PICTYPE_BITMAP; } }
    public int Width { get { return (int)Math.Round(Bitmap.Width * 2540.0 / 96); } }
    public int Height { get { return (int)Math.Round(Bitmap.Height * 2540.0 / 96); } }
    public int CurDC { get { return 0; } }
    public bool KeepOriginalFormat { get; set; }
    public int Attributes { get { return 0; } }

    public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr pRcWBounds) { }
    public void SelectPicture(int hdcIn, out int phdcOut, out int phbmpOut) { phdcOut = 0; phbmpOut = Handle; }
    public void PictureChanged() { }
    public void SaveAsFile(IntPtr pstm, bool fSaveMemCopy, out int pcbSize) { pcbSize = 0; }
    public void SetHdc(int hdc) { }
}
