using System;
using System.IO;
using System.Reflection;
using System.Reflection.PortableExecutable;
using EltaZa.Helpers;
using Xunit;

namespace EltaZa.Tests
{
    public class AssemblyValidatorTests
    {
        [Fact]
        public void OnlyAnIntactSignatureValidates()
        {
            string signed = Path.Combine(AppContext.BaseDirectory, "xunit.core.dll");
            Assert.True(AssemblyValidator.ValidateStrongNameSignature(signed));
            Assert.True(AssemblyValidator.ValidateStrongNameSignature(signed, AssemblyName.GetAssemblyName(signed).GetPublicKeyToken()));
            // A token other than the assembly's own makes validation fail even though the
            // signature is intact.
            Assert.False(AssemblyValidator.ValidateStrongNameSignature(signed, new byte[8]));

            // One byte changed at the start of the first section (its import address table).
            byte[] image = File.ReadAllBytes(signed);
            using (PEReader reader = new PEReader(new MemoryStream(image)))
            {
                // XOR with 0xFF flips every bit, so the byte always changes, and the first section
                // is part of the hashed bytes.
                image[reader.PEHeaders.SectionHeaders[0].PointerToRawData] ^= 0xFF;
            }
            // A GUID name keeps runs from clashing, and finally removes the file even when the
            // assertion fails.
            string tampered = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dll");
            File.WriteAllBytes(tampered, image);
            try
            {
                Assert.False(AssemblyValidator.ValidateStrongNameSignature(tampered));
            }
            finally
            {
                File.Delete(tampered);
            }

            Assert.False(AssemblyValidator.ValidateStrongNameSignature(Path.Combine(AppContext.BaseDirectory, "EltaZa.dll")));
            // A missing file gives false rather than an exception.
            Assert.False(AssemblyValidator.ValidateStrongNameSignature(Path.Combine(AppContext.BaseDirectory, "missing.dll")));
        }
    }
}
