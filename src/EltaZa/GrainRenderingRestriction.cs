/*
 * Singleton built when the type loads and returned by Instance. Subclasses or this assembly can
 * overwrite the protected internal field.
 */
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public partial class GrainRenderingRestriction : IGrainRenderingRestriction
    {
        protected internal static GrainRenderingRestriction s_instance = new GrainRenderingRestriction();

        public static IGrainRenderingRestriction Instance { get { return s_instance; } }

        protected GrainRenderingRestriction()
        {
        }
    }
}
