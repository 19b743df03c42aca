/*
 * One factory supplies both the application and each new point or line. The application is
 * disposed when the using block ends, so all document work, the save included, happens inside it.
 */
using System;
using System.IO;
using DwgDocumentMgr;

// Opens the drawing named on the command line, prints its version, a custom property, each
// model-space object with its grips and the End snap point nearest the origin, adds a line, and saves a copy as
// AutoCAD 2004.
class Program
{
    static string Show(IDwgDMPoint p)
    {
        // Each coordinate shows at most three decimals with trailing zeros dropped, so 1.23456
        // prints as 1.235 and 2.0 as 2.
        return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", p.X, p.Y, p.Z);
    }

    static void Main(string[] args)
    {
        DwgDMFactory factory = new DwgDMFactory();
        using (IDwgDMApplication app = factory.GetApplication("example"))
        {
            // The drawing path must be the first argument; with none, reading args[0] throws.
            IDwgDMDocument doc = app.OpenDocument(args[0]);
            Console.WriteLine("Version: " + doc.FileVersionStr);
            Console.WriteLine("Client: " + doc.GetCustomProperty("Client"));

            IDwgDMPoint pick = factory.CreateObject<IDwgDMPoint>();
            IDwgDMLayout model = doc.LayoutDictionary.ModelLayout;
            foreach (IDwgDMObject obj in model.GetBlockDefinition().GetObjects())
            {
                // The cast throws if a model-space object is not an entity.
                IDwgDMEntity entity = (IDwgDMEntity)obj;
                Console.WriteLine(obj.GetType().Name);
                foreach (IDwgDMGrip grip in entity.GetGrips())
                    Console.WriteLine("  grip " + grip.GripType + " " + Show(grip.Point));
                // Null entries in the snap result are skipped.
                foreach (IDwgDMPoint end in entity.GetOsnapPoints(DwgDMOsnapMode.End, pick, null))
                    if (end != null)
                        Console.WriteLine("  end " + Show(end));
            }

            IDwgDMLine line = factory.CreateObject<IDwgDMLine>();
            line.Start = factory.CreateObject<IDwgDMPoint>();
            IDwgDMPoint end2 = factory.CreateObject<IDwgDMPoint>();
            end2.Set(10, 10, 0);
            line.End = end2;
            model.AddEntity(line);

            // The copy goes beside the input file, whose path is made absolute first.
            string copy = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])), "copy-2004.dxf");
            doc.SaveDocumentCopy(copy, DwgDMFileVersion.vAC18);
            Console.WriteLine("Saved a copy as " + copy);
        }
    }
}
