// Stand-in for the CAD kernel's file services: reads and writes drawings as ASCII DXF.
using System;
using System.IO;

internal class DbHostAppServices
{
    internal DbDatabase ReadFile(Stream stream)
    {
        throw new NotImplementedException();
    }

    internal void WriteFile(DbDatabase db, Stream stream, string acadver)
    {
        throw new NotImplementedException();
    }

    internal static OdDb.DwgVersion VersionOf(string acadver)
    {
        throw new NotImplementedException();
    }

    internal static string AcadVerOf(OdDb.DwgVersion version)
    {
        throw new NotImplementedException();
    }
}
