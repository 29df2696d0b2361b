using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct Feature
    {
        private long _opaque;
    }
}
