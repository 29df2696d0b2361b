/*
 * Internal helpers for native string marshaling. marshal_context collects cleanup objects and
 * disposes them together. UnicodeStringMarshaler copies a managed string into unmanaged UTF-16
 * memory and frees it on disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EltaZa;

namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }

    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Holds objects whose lifetime is tied to the context. Entries are released only by
        /// Dispose.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void DisposeCleanUpList()
        {
            // Walks the list in insertion order. Entries that are not IDisposable are skipped.
            LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();

            // With an empty list, nothing runs.
            if (enumerator.MoveNext())
            {
                do
                {
                    IDisposable obj = enumerator.Current as IDisposable;

                    if (obj != null)
                    {
                        obj.Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The class has no finalizer, so entries are freed only when Dispose is called, for
            // example by a using block.
            if (disposing)
            {
                DisposeCleanUpList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class NativeBufferHolder : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void FreeNativeBuffer()
        {
            Module1.sh(_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Module1.sh(_ptr);
            }
            else
            {
                FreeNativeBuffer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// Allocates a null-terminated UTF-16 copy and writes its address through toObject. A null
        /// string yields IntPtr.Zero.
        /// </summary>
        public unsafe UnicodeStringMarshaler(char** toObject, string fromObject)
        {
            _ip = Marshal.StringToHGlobalUni(fromObject);
            *toObject = (char*)_ip;
        }

        private void FreeGlobalBuffer()
        {
            // Skips freeing when no buffer was allocated, such as after a null source string.
            if (_ip != IntPtr.Zero)
                Marshal.FreeHGlobal(_ip);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches free the buffer in the same way. Only a non-zero handle is released.
            if (disposing)
            {
                if (_ip != IntPtr.Zero)
                    Marshal.FreeHGlobal(_ip);
            }
            else
            {
                FreeGlobalBuffer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
