using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    public struct Activation
    {
        private long _opaque;
    }
}
