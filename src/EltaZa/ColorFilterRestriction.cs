/*
 * Eagerly created singleton exposed through Instance. The writable protected internal field lets
 * this assembly or subclasses replace it.
 */
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public partial class ColorFilterRestriction : IColorFilterRestriction
    {
        protected internal static ColorFilterRestriction s_instance = new ColorFilterRestriction();

        public static IColorFilterRestriction Instance { get { return s_instance; } }

        protected ColorFilterRestriction()
        {
        }
    }
}
