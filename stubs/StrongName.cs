// Stand-in for the runtime's strong-name check (the .NET Framework's strong-name API on Windows),
// which this platform does not have. It verifies for real, from the assembly's own bytes, with
// System.Reflection.Metadata and System.Security.Cryptography: no key is made or accepted here.
using System;
using System.IO;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Security.Cryptography;

namespace EltaZa
{
    internal static unsafe class StrongName
    {
        private const int CalgSha1 = 0x8004;
        private const int CalgSha256 = 0x800C;

        // True only when the assembly at the native wide-string path is signed and its signature matches its bytes.
        internal static bool VerifySignature(char* assemblyFilePath)
        {
            try
            {
                byte[] image = File.ReadAllBytes(new string(assemblyFilePath));
                using (PEReader reader = new PEReader(new MemoryStream(image)))
                {
                    return Verify(image, reader);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool Verify(byte[] image, PEReader reader)
        {
            PEHeaders headers = reader.PEHeaders;
            int signatureOffset;
            if (headers.CorHeader == null || !headers.TryGetDirectoryOffset(headers.CorHeader.StrongNameSignatureDirectory, out signatureOffset))
                return false;
            int signatureSize = headers.CorHeader.StrongNameSignatureDirectory.Size;

            // Public key blob: 12-byte header (signature and hash algorithm, size), then BLOBHEADER, "RSA1", bit length, exponent, modulus.
            MetadataReader metadata = reader.GetMetadataReader();
            byte[] publicKey = metadata.GetBlobBytes(metadata.GetAssemblyDefinition().PublicKey);
            if (publicKey.Length < 32 || BitConverter.ToInt32(publicKey, 20) != 0x31415352)
                return false;
            int hashAlgorithm = BitConverter.ToInt32(publicKey, 4);
            HashAlgorithmName hashName = hashAlgorithm == CalgSha1 ? HashAlgorithmName.SHA1 : hashAlgorithm == CalgSha256 ? HashAlgorithmName.SHA256 : default(HashAlgorithmName);
            if (hashName.Name == null)
                return false;
            int modulusLength = BitConverter.ToInt32(publicKey, 24) / 8;
            byte[] exponent = new byte[4];
            Array.Copy(publicKey, 28, exponent, 0, 4);
            Array.Reverse(exponent);
            byte[] modulus = new byte[modulusLength];
            Array.Copy(publicKey, 32, modulus, 0, modulusLength);
            Array.Reverse(modulus);

            // The headers up to the end of the section table, with the CheckSum and the Certificate Table entry as zero.
            int optionalHeader = headers.PEHeaderStartOffset;
            byte[] peHeaders = new byte[optionalHeader + headers.CoffHeader.SizeOfOptionalHeader + headers.SectionHeaders.Length * 40];
            Array.Copy(image, peHeaders, peHeaders.Length);
            Array.Clear(peHeaders, optionalHeader + 64, 4);
            Array.Clear(peHeaders, optionalHeader + (headers.PEHeader.Magic == PEMagic.PE32Plus ? 144 : 128), 8);

            using (IncrementalHash hash = IncrementalHash.CreateHash(hashName))
            {
                hash.AppendData(peHeaders);
                foreach (SectionHeader section in headers.SectionHeaders)
                {
                    int start = section.PointerToRawData;
                    int end = start + section.SizeOfRawData;
                    if (signatureOffset >= start && signatureOffset < end)
                    {
                        hash.AppendData(image, start, signatureOffset - start);
                        start = signatureOffset + signatureSize;
                    }
                    hash.AppendData(image, start, end - start);
                }

                byte[] signature = new byte[signatureSize];
                Array.Copy(image, signatureOffset, signature, 0, signatureSize);
                Array.Reverse(signature);
                using (RSA rsa = RSA.Create(new RSAParameters { Modulus = modulus, Exponent = exponent.AsSpan().TrimStart((byte)0).ToArray() }))
                {
                    return rsa.VerifyHash(hash.GetHashAndReset(), signature, hashName, RSASignaturePadding.Pkcs1);
                }
            }
        }
    }
}
