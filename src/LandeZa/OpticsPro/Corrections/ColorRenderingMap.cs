/*
 * Fixed 152-byte layout; its private field is never read here.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct ColorRenderingMap
    {
        private long cfMap;
    }
}
