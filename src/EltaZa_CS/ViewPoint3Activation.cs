using System;
using System.Runtime.CompilerServices;

using LandeZa.PhotoLab.Activation;

namespace EltaZa
{
    public class ViewPoint3Activation : Activation
    {
        public static IActivation Instance
        {
            get
            {
                return m_lazyInstance.Value;
            }
        }

        public override void Invalidate()
        {
            EltaZa.Module1.sf();
        }

        protected override unsafe LandeZa.OpticsPro.Activation.Activation* GetNativeActivation() {
            return (LandeZa.OpticsPro.Activation.Activation*)EltaZa.Module1.se();
        }

        private static Lazy<ViewPoint3Activation> m_lazyInstance = new Lazy<ViewPoint3Activation>();
    }
}
