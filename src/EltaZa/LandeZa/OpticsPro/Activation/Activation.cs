/*
 * Fixed 24-byte layout, used only as a native pointer type.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct Activation
    {
        private long internalObject;
    }
}
