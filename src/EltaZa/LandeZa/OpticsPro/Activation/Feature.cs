/*
 * Fixed 32-byte layout, used only as a native feature pointer type.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct Feature
    {
        private long internalObject;
    }
}
