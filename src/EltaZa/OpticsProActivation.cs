/*
 * Activation for the main product. It defaults to a lazily created instance whose native pointer
 * and Invalidate come from Module1, but this assembly can override it.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public partial class OpticsProActivation : Activation, IOpticsProActivation
    {
        /// <summary>
        /// When non-null, Instance returns this object and the lazy default is never created. It is
        /// internal, so only this assembly can set it.
        /// </summary>
        internal static IOpticsProActivation customInstance = null;

        private static Lazy<OpticsProActivation> m_lazyInstance = new Lazy<OpticsProActivation>();

        public static IOpticsProActivation Instance
        {
            get {
                if (customInstance != null)
                    return customInstance;
                return m_lazyInstance.Value;
            }
        }

        public override void Invalidate()
        {
            Module1.uf();
        }

        unsafe protected override LandeZa.OpticsPro.Activation.Activation* GetNativeActivation()
        {
            return (LandeZa.OpticsPro.Activation.Activation*) Module1.ue();
        }
    }
}
