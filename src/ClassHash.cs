/*
 * Computes the hash of a file's content as a lowercase hex string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Archiver
{
    public class ClassHash
    {
        public enum HASH_TYPE
        {
            HTP_MD5,
            HTP_SHA1,
            HTP_SHA2_256,
            HTP_SHA2_384,
            HTP_SHA2_512
        }

        public string GetHashStringFromFile(string sFileName, HASH_TYPE tType)
        {
            HashAlgorithm tAlgorithm;
            StringBuilder sbHash = new StringBuilder();

            // Any value not matched above, including HTP_SHA2_512, selects SHA-512.
            if (tType == HASH_TYPE.HTP_MD5)
                tAlgorithm = MD5.Create();
            else if (tType == HASH_TYPE.HTP_SHA1)
                tAlgorithm = SHA1.Create();
            else if (tType == HASH_TYPE.HTP_SHA2_256)
                tAlgorithm = SHA256.Create();
            else if (tType == HASH_TYPE.HTP_SHA2_384)
                tAlgorithm = SHA384.Create();
            else
                tAlgorithm = SHA512.Create();

            // Any failure to open or read the file returns an empty string instead of throwing.
            try
            {
                using (FileStream tStream = File.OpenRead(sFileName))
                {
                    // "x2" writes each byte as two lowercase hex digits. MD5 therefore gives 32
                    // characters, SHA-1 40, SHA-256 64, SHA-384 96 and SHA-512 128.
                    foreach (byte bValue in tAlgorithm.ComputeHash(tStream))
                        sbHash.Append(bValue.ToString("x2"));
                }
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                // The finally block disposes the algorithm both after success and on the
                // empty-string return.
                tAlgorithm.Dispose();
            }
            return sbHash.ToString();
        }
    }
}
