using System.Runtime.InteropServices;

namespace EltaZa
{
    #region Interfaces

    public interface IActivation
    {
        bool HasNoLicense { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsValid { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsDemo { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsActivated { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsExpired { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsClockInvalid { [return: MarshalAs(UnmanagedType.U1)] get; }

        int DemoTotalDays { get; }
        int DemoRemainingDays { get; }

        string ActivationCode { get; }

        string ProductName { get; }
        string ProductVersion { get; }

        string DemoProductName { get; }
        string DemoProductVersion { get; }

        bool ClockTamperingDetected { [return: MarshalAs(UnmanagedType.U1)] get; }
        void Invalidate();
    }

    #endregion
}
