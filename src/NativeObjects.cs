using System;

/// <summary>
/// The native kernel instance that DwgDirectHandle holds: a handle to the managed kernel
/// services (the drawing stand-in), freed by nss.
/// </summary>
internal struct DWGDirect
{
    public IntPtr services;
}

/// <summary>
/// The native image generator that ImageGeneratorHandle holds: a handle to the list of objects to
/// draw, freed by ial.
/// </summary>
internal struct DWGImageGenerator
{
    public IntPtr objects;
}

/// <summary>
/// The native summary info of a drawing that SummaryInfoHandle holds: a handle to the drawing,
/// freed by oko or okp.
/// </summary>
internal struct DbSummaryInfo
{
    public IntPtr database;
}
