using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [NativeCppClass]
    internal struct ColorRenderingMap
    {
        private long _opaque;
    }
}
