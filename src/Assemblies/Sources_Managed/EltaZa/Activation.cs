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

        protected abstract unsafe LandeZa.OpticsPro.Activation.Activation* GetNativeActivation();

        public virtual bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (IsActivated || (IsDemo && !IsExpired)); }
        }
    }
}
