using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct ColorModeStyleMap
    {
        private long _opaque;
    }
}
