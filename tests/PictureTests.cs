/*
 * Checks that drawing thumbnails and generated images come out as bitmaps with the expected size
 * and content. File thumbnails are read by path, by ComStream and by .NET stream and checked pixel
 * by pixel, and a drawing without one must give null. Lines drawn through DwgDMImageGenerator and
 * block definition thumbnails are checked through their dark pixels (brightness under 0.5), so the
 * checks don't depend on exact antialiasing.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using DwgDocumentMgr;
using Xunit;

public class PictureTests
{
    static readonly string Thumbnail = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data", "thumbnail.dxf");
    readonly IDwgDMApplication _app = new DwgDMFactory().GetApplication("tests");
    readonly DwgDMFactory _factory = new DwgDMFactory();

    static Bitmap BitmapOf(stdole.IPicture picture)
    {
        // The cast assumes every picture handed back is an OlePicture and throws
        // InvalidCastException otherwise.
        return ((OlePicture)picture).Bitmap;
    }

    static void AssertThumbnailPixels(Bitmap b)
    {
        Assert.Equal(new Size(4, 2), b.Size);
        // In the 4 x 2 thumbnail, (0,0) must be red, (3,0) blue and (1,1) green, which also proves
        // rows and columns aren't swapped.
        Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), b.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), b.GetPixel(3, 0).ToArgb());
        Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), b.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void FileThumbnailFromPathComStreamAndStream()
    {
        stdole.IPicture picture = _app.GetFileThumbnail(Thumbnail);
        // 1 is the OLE bitmap picture type.
        Assert.Equal(1, picture.Type);
        // HIMETRIC at 96 dots an inch: 4 x 2 pixels are 105.8 x 52.9 hundredths of a millimetre.
        Assert.Equal(106, picture.Width);
        Assert.Equal(53, picture.Height);
        AssertThumbnailPixels(BitmapOf(picture));
        AssertThumbnailPixels(BitmapOf(_app.GetFileThumbnail2(new ComStream(File.ReadAllBytes(Thumbnail)))));
        using (FileStream fs = File.OpenRead(Thumbnail))
            AssertThumbnailPixels((Bitmap)_app.GetFileThumbnailFromStream(fs));
    }

    [Fact]
    public void DrawingWithoutThumbnailGivesNull()
    {
        Assert.Null(_app.GetFileThumbnail(DocumentTests.Sample));
        using (FileStream fs = File.OpenRead(DocumentTests.Sample))
            Assert.Null(_app.GetFileThumbnailFromStream(fs));
    }

    static int DarkPixels(Bitmap b)
    {
        int n = 0;
        for (int x = 0; x < b.Width; x++)
            for (int y = 0; y < b.Height; y++)
                if (b.GetPixel(x, y).GetBrightness() < 0.5f)
                    n++;
        return n;
    }

    static Rectangle DarkBounds(Bitmap b)
    {
        // The minimums start past the far edge and the maximums at -1, so the first dark pixel
        // sets both; with no dark pixel the rectangle gets a negative width and the callers'
        // checks fail.
        int minX = b.Width, minY = b.Height, maxX = -1, maxY = -1;
        for (int x = 0; x < b.Width; x++)
            for (int y = 0; y < b.Height; y++)
                if (b.GetPixel(x, y).GetBrightness() < 0.5f)
                {
                    minX = System.Math.Min(minX, x); maxX = System.Math.Max(maxX, x);
                    minY = System.Math.Min(minY, y); maxY = System.Math.Max(maxY, y);
                }
        // Right and bottom are exclusive, hence the +1: a single dark pixel at (3,4) gives a 1 x 1
        // rectangle.
        return Rectangle.FromLTRB(minX, minY, maxX + 1, maxY + 1);
    }

    IDwgDMLine Line(double x1, double y1, double x2, double y2)
    {
        IDwgDMLine line = _factory.CreateObject<IDwgDMLine>();
        line.Start = EntityTests.P(x1, y1);
        line.End = EntityTests.P(x2, y2);
        return line;
    }

    [Fact]
    public void GeneratedImageShowsTheObjects()
    {
        Bitmap horizontal, vertical;
        using (DwgDMImageGenerator generator = new DwgDMImageGenerator())
        {
            // Both lines rise at most 1 over 10 units, so fitted to the bitmap they should stay a
            // thin horizontal band.
            generator.AddObjects(new IDwgDMObject[] { (IDwgDMObject)Line(0, 0, 10, 0), (IDwgDMObject)Line(0, 0, 10, 1) });
            horizontal = BitmapOf(generator.GenerateImage(40, 30));
        }
        using (DwgDMImageGenerator generator = new DwgDMImageGenerator())
        {
            generator.AddObject((IDwgDMObject)Line(0, 0, 0, 10));
            vertical = BitmapOf(generator.GenerateImage(40, 30));
        }
        Assert.Equal(new Size(40, 30), horizontal.Size);
        // The first picture's lines run across the bitmap, the second's down it.
        Rectangle across = DarkBounds(horizontal), down = DarkBounds(vertical);
        // Of the 40 x 30 bitmap, the band must span over 30 columns and under 8 rows.
        Assert.True(across.Width > 30 && across.Height < 8);
        Assert.True(down.Height > 20 && down.Width < 4);
    }

    [Fact]
    public void BlockDefinitionThumbnail()
    {
        IDwgDMDocument doc = _app.OpenDocument(DocumentTests.Sample);
        IDwgDMBlockDefinition model = doc.LayoutDictionary.ModelLayout.GetBlockDefinition();
        // Single throws unless the model space holds exactly one block reference.
        IDwgDMBlockDefinition tag = model.GetObjects().OfType<IDwgDMBlockReference>().Single().BlockDefinition;
        Bitmap modelPicture = BitmapOf(model.GetThumbnail()), tagPicture = BitmapOf(tag.GetThumbnail());
        Assert.Equal(new Size(96, 72), tagPicture.Size);
        // The TAG block is a circle: its middle stays white, its rim is drawn.
        Assert.Equal(Color.White.ToArgb(), tagPicture.GetPixel(48, 36).ToArgb());
        Assert.True(DarkPixels(tagPicture) > 50);
        // The whole model must draw differently from its lone block.
        Assert.NotEqual(DarkPixels(modelPicture), DarkPixels(tagPicture));
    }
}
