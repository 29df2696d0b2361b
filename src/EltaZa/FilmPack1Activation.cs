/*
 * Lazily created activation for one product. Its native pointer and Invalidate each come from a
 * single Module1 call, and every status read is inherited from Activation.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public class FilmPack1Activation : Activation
    {
        private static Lazy<FilmPack1Activation> m_lazyInstance = new Lazy<FilmPack1Activation>();

        public static IActivation Instance
        {
            get { return m_lazyInstance.Value; }
        }

        public override void Invalidate()
        {
            Module1.tr();
        }

        unsafe protected override LandeZa.OpticsPro.Activation.Activation* GetNativeActivation()
        {
            return (LandeZa.OpticsPro.Activation.Activation*)Module1.tq();
        }
    }
}
