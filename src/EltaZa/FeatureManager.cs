/*
 * Lazily created manager. Its constructor registers OnInitialized with Module1, so a native
 * initialization notice is forwarded to subscribers of Initialized. IsInitialized asks the native
 * side each time.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public partial class FeatureManager : IFeatureManager
    {
        /// <summary>
        /// The default Lazy mode is thread-safe, so the constructor, and its callback registration,
        /// runs once per process.
        /// </summary>
        private static Lazy<FeatureManager> instance = new Lazy<FeatureManager>();

        public FeatureManager()
        {
            Module1.SetFeatureManagerInitializedCallback(OnInitialized);
        }

        private void OnInitialized()
        {
            RaiseInitialized();
        }

        public virtual event Action Initialized;

        protected virtual void RaiseInitialized()
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // handler unsubscribes in between.
            Action handler = Initialized;
            if (handler != null)
            {
                handler();
            }
        }

        public virtual bool IsInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.tn();
            }
        }

        public static IFeatureManager Instance
        {
            get
            {
                return instance.Value;
            }
        }
    }
}
