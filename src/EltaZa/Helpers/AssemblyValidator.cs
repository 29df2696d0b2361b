using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace EltaZa.Helpers
{
    public partial class AssemblyValidator
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidateStrongNameSignature(string assemblyFilePath)
        {
            return ValidateStrongNameSignature(assemblyFilePath, null);
        }
    }
}
