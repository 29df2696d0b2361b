/*
 * Abstract base for the product activation objects. Each status property asks the subclass for a
 * native activation pointer through GetNativeActivation and passes it to the matching Module1
 * function. No value is cached on the managed side, so every read reflects the native state at
 * that moment. Subclasses supply only the pointer and Invalidate. IsValid is the one property
 * worked out in managed code.
 */
using System.Runtime.InteropServices;
using EltaZa.Helpers;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public abstract partial class Activation : IActivation
    {
        public Activation()
        {
        }

        public abstract void Invalidate();

        /// <summary>
        /// Called again on every property read, so this base class keeps no native pointer or state
        /// of its own.
        /// </summary>
        protected abstract unsafe LandeZa.OpticsPro.Activation.Activation* GetNativeActivation();

        /// <summary>
        /// True when fully activated, or when in demo mode and not yet expired. For example, an
        /// expired demo gives false unless IsActivated is also true. Each operand makes its own
        /// native call.
        /// </summary>
        public virtual bool IsValid
        {
            // U1 marshals the bool as one byte, matching a native one-byte bool instead of the
            // default four-byte Win32 BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (IsActivated || (IsDemo && !IsExpired)); }
        }

        public virtual unsafe bool HasNoLicense
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.HasNoLicense(GetNativeActivation()); }
        }

        public virtual unsafe bool IsDemo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.IsDemo(GetNativeActivation()); }
        }

        public virtual unsafe bool IsActivated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.IsActivated(GetNativeActivation()); }
        }

        public virtual unsafe bool IsExpired
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.IsExpired(GetNativeActivation()); }
        }

        public virtual unsafe bool IsClockInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.IsClockInvalid(GetNativeActivation()); }
        }

        public virtual unsafe int DemoTotalDays
        {
            get { return Module1.DemoTotalDays(GetNativeActivation()); }
        }

        public virtual unsafe int DemoRemainingDays
        {
            get { return Module1.DemoRemainingDays(GetNativeActivation()); }
        }

        public virtual unsafe string ActivationCode
        {
            get { return Module1.ActivationCode(GetNativeActivation()); }
        }

        public virtual unsafe string ProductName
        {
            get { return Module1.ProductName(GetNativeActivation()); }
        }

        public virtual unsafe string ProductVersion
        {
            get { return Module1.ProductVersion(GetNativeActivation()); }
        }

        public virtual unsafe string DemoProductName
        {
            get { return Module1.DemoProductName(GetNativeActivation()); }
        }

        public virtual unsafe string DemoProductVersion
        {
            get { return Module1.DemoProductVersion(GetNativeActivation()); }
        }

        public virtual unsafe bool ClockTamperingDetected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.ClockTamperingDetected(GetNativeActivation()); }
        }
    }
}
