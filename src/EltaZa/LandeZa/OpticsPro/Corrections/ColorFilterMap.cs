/*
 * Fixed 88-byte layout; its private field is never read here.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 88)]
    internal struct ColorFilterMap
    {
        private long restrictions;
    }
}
