using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LandeZa.PhotoLab.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct PhotoLabActivation
    {
        private long _opaque;
    }
}
