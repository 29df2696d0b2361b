/*
 * Fixed 24-byte layout; its private field is never read here.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpticsProActivation
    {
        private long internalObject;
    }
}
