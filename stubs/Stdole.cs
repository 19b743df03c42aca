// Stand-in for stdole's IUnknown, which the NuGet package stdole does not make public: the COM
// IUnknown interface, with no members of its own.
using System.Runtime.InteropServices;

namespace stdole
{
    [ComImport]
    [Guid("00000000-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUnknown
    {
    }
}
