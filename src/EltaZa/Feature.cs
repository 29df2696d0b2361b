/*
 * Wraps one native feature pointer that the constructor receives and owns from then on. Type reads
 * the feature's kind through Module1. Explicit disposal and finalization both end in NativeImpl,
 * which hands the pointer to Module1.DeleteFeature once, guarded by m_disposed.
 */
using System;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EltaZa.Helpers;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    /// <summary>
    /// Demo and Eval both equal 4, so they are the same value and cannot be told apart after a
    /// cast.
    /// </summary>
    [Flags]
    public enum FeatureType
    {
        Nothing = 0,
        Demo = 4,
        Eval = 4,
        Beta = 2,
    }

    public enum FeatureStatus
    {
        Unavailable = 0,
        Permanent = 2,
        Temporary = 4,
        Expired = 8,
    }

    public partial class Feature : IFeature
    {
        unsafe private LandeZa.OpticsPro.Activation.Feature* m_feature = null;
        private bool m_disposed = false;
        private static readonly string permanentString = "permanent";

        /// <summary>
        /// Throws on a null string and parses with the invariant culture. On failure it returns
        /// false with date set to DateTime.MinValue, so callers never see a partly parsed value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ParseDate(string dateString, out DateTime date)
        {
            if (dateString == null)
                throw new ArgumentNullException();
            date = default(DateTime);
            if (!DateTime.TryParse(dateString, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                date = DateTime.MinValue;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects a null pointer, so every other member can assume m_feature is set.
        /// </summary>
        unsafe public Feature(LandeZa.OpticsPro.Activation.Feature* nativeFeature)
        {
            if (nativeFeature == null)
                throw new ArgumentNullException();
            m_feature = nativeFeature;
        }

        ~Feature()
        {
            Dispose(false);
        }

        public virtual unsafe FeatureType Type
        {
            get
            {
                // The native integer is cast without range checks, so numbers not named in
                // FeatureType pass through as unnamed values.
                return (FeatureType)Module1.tg(m_feature);
            }
        }

        #region IDisposable Members

        private void ManagedImpl()
        {
            NativeImpl();
        }

        private unsafe void NativeImpl()
        {
            // Makes deletion happen at most once, even if Dispose runs and the finalizer later
            // runs as well.
            if (!m_disposed)
            {
                Module1.DeleteFeature(m_feature);
                m_disposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach NativeImpl, so the native feature is released the same way
            // whether disposal is explicit or comes from the finalizer.
            if (disposing)
            {
                ManagedImpl();
            }
            else
            {
                NativeImpl();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer once the native object has been deleted explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
