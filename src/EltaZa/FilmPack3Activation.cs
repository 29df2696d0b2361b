/*
 * Lazily created activation that adds a demo edition on top of the inherited status reads. The
 * edition is read and written through Module1 by casting between the public and native enums.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    /// <summary>
    /// Numbers match the native FilmPack3DemoType (Essential 1, Expert 2), so casts in DemoType map
    /// by value.
    /// </summary>
    public enum FilmPack3Edition
    {
        Essential = 1,
        Expert = 2,
    }

    public partial class FilmPack3Activation : Activation, IFilmPack3Activation
    {
        private static Lazy<FilmPack3Activation> m_lazyInstance = new Lazy<FilmPack3Activation>();

        public static IFilmPack3Activation Instance
        {
            get { return m_lazyInstance.Value; }
        }

        public override void Invalidate()
        {
            Module1.tv();
        }

        public virtual FilmPack3Edition DemoType
        {
            get
            {
                // Converts the native number to the public enum without validation. A value other
                // than 1 or 2 gives an unnamed enum value.
                return (FilmPack3Edition) Module1.tw();
            }
            set
            {
                Module1.tx((LandeZa.OpticsPro.Activation.FilmPack3DemoType)value);
            }
        }

        unsafe protected override LandeZa.OpticsPro.Activation.Activation* GetNativeActivation()
        {
            return (LandeZa.OpticsPro.Activation.Activation*)Module1.tu();
        }
    }
}
