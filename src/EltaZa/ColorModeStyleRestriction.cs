/*
 * Singleton built when the type loads and returned by Instance. Subclasses or this assembly can
 * overwrite the protected internal field.
 */
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public partial class ColorModeStyleRestriction : IColorModeStyleRestriction
    {
        protected internal static ColorModeStyleRestriction s_instance = new ColorModeStyleRestriction();

        public static IColorModeStyleRestriction Instance { get { return s_instance; } }

        protected ColorModeStyleRestriction()
        {
        }
    }
}
