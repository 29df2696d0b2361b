/*
 * Singleton built when the type loads and returned by Instance. Subclasses or this assembly can
 * overwrite the protected internal field.
 */
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public partial class ColorRenderingRestriction : IColorRenderingRestriction
    {
        protected internal static ColorRenderingRestriction s_instance = new ColorRenderingRestriction();

        public static IColorRenderingRestriction Instance { get { return s_instance; } }

        protected ColorRenderingRestriction()
        {
        }
    }
}
