using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    internal struct GrainRenderingMap
    {
        private long _opaque;
    }
}
