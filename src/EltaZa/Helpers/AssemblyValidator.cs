/*
 * Checks an assembly file's strong-name signature and can optionally require a specific public key
 * token. The file path is marshaled to a native UTF-16 string for the signature check, and that
 * string is released when the marshal_context is disposed.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using msclr.interop;

namespace EltaZa.Helpers
{
    public partial class AssemblyValidator
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidateStrongNameSignature(string assemblyFilePath)
        {
            // Passes a null token, so only the signature is checked.
            return ValidateStrongNameSignature(assemblyFilePath, null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool ValidateStrongNameSignature(string assemblyFilePath, byte[] publicKeyToken)
        {
            using (marshal_context context = new marshal_context())
            {
                char* nativePath = null;
                // The marshaler writes its buffer address into nativePath. That buffer is freed
                // when the using block ends, so nativePath must not be used after it.
                context._clean_up_list.AddLast(new UnicodeStringMarshaler(&nativePath, assemblyFilePath));
                if (!StrongName.VerifySignature(nativePath))
                    return false;
            }
            // Returns before reading assembly metadata when no token is required.
            if (publicKeyToken == null)
                return true;
            // Compares the tokens byte by byte, so both length and content must match.
            return publicKeyToken.AsSpan().SequenceEqual(AssemblyName.GetAssemblyName(assemblyFilePath).GetPublicKeyToken());
        }
    }
}
