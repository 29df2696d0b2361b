/*
 * Fixed 24-byte layout, plus the native demo edition numbers.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Activation
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct FilmPack3Activation
    {
        private long internalObject;
    }

    /// <summary>
    /// Values equal those of the public FilmPack3Edition enum.
    /// </summary>
    internal enum FilmPack3DemoType
    {
        Essential = 0x1,
        Expert = 0x2,
    }
}
