using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct FilmPack4Activation
    {
        private long _opaque;
    }
}
