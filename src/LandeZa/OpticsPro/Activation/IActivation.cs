/*
 * Public contracts for activation state, restrictions, features and the feature manager.
 * Implementations read native state and keep the bool getters marshaled as one byte. The
 * restriction interfaces other than camera bodies declare no members.
 */
using System;
using System.Runtime.InteropServices;

namespace EltaZa
{
    #region Interfaces

    public interface IActivation
    {
        bool HasNoLicense { [return: MarshalAs(UnmanagedType.U1)] get; }
        /// <summary>
        /// In the base implementation, true when activated, or when in demo mode and not expired.
        /// </summary>
        bool IsValid { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsDemo { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsActivated { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsExpired { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsClockInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Reported by the native side; nothing here relates total days to remaining days.
        /// </summary>
        int DemoTotalDays { get; }
        int DemoRemainingDays { get; }

        string ActivationCode { get; }

        string ProductName { get; }
        string ProductVersion { get; }

        string DemoProductName { get; }
        string DemoProductVersion { get; }

        bool ClockTamperingDetected { [return: MarshalAs(UnmanagedType.U1)] get; }
        /// <summary>
        /// Each implementation forwards this to its own Module1 call.
        /// </summary>
        void Invalidate();
    }

    public interface IOpticsProActivation : IActivation
    {
    }

    public interface IFilmPack3Activation : IActivation
    {
        /// <summary>
        /// Writable, so callers can switch the demo edition between Essential and Expert.
        /// </summary>
        FilmPack3Edition DemoType { get; set; }
    }

    public interface ICameraBodyRestriction
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsBodyAllowed(uint bodyId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsBodySupported(uint bodyId);
    }

    /// <summary>
    /// Disposable because each feature owns a native object that must be released.
    /// </summary>
    public interface IFeature : IDisposable
    {
        FeatureType Type { get; }
    }

    public interface IFeatureManager
    {
        /// <summary>
        /// Raised from the native initialization callback registered in the FeatureManager
        /// constructor.
        /// </summary>
        event Action Initialized;
        bool IsInitialized { [return: MarshalAs(UnmanagedType.U1)] get; }
    }

    public interface IColorFilterRestriction
    {
    }

    public interface IColorModeStyleRestriction
    {
    }

    public interface IColorRenderingRestriction
    {
    }

    public interface IGrainRenderingRestriction
    {
    }

    #endregion
}
