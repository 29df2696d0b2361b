/*
 * Fixed 32-byte layout; its private field is never read here.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct ColorModeStyleMap
    {
        private long restrictions;
    }
}
