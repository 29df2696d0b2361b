/*
 * Process-wide singleton that answers camera-body questions by passing the body id straight to
 * Module1. The writable protected internal field lets subclasses or this assembly substitute the
 * instance.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public class CameraBodyRestriction : ICameraBodyRestriction
    {
        protected internal static CameraBodyRestriction s_instance = new CameraBodyRestriction();
        
        public static ICameraBodyRestriction Instance { get { return s_instance; } }

        protected CameraBodyRestriction()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBodyAllowed(uint bodyId)
        {
            return Module1.sn(bodyId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBodySupported(uint bodyId)
        {
            return Module1.so(bodyId);
        }
    }
}
