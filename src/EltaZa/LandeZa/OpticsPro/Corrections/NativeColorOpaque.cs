/*
 * Two separate 56-byte layouts with identical shape, kept apart so their pointer types differ.
 */
using System.Runtime.InteropServices;

namespace LandeZa.OpticsPro.Corrections
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct NativeColorOpaqueCx
    {
        private long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct NativeColorOpaqueCc
    {
        private long nativeData;
    }
}
