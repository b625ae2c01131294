// Stand-in for the outside OpenNETCF library, which no registry serves for net48:
// only the members this program calls, handing the work on to System.Security.Cryptography.
using System.Security.Cryptography;

namespace OpenNETCF.Security.Cryptography
{
    public class TripleDESCryptoServiceProvider
    {
        public byte[] Key;
        public byte[] IV;

        public byte[] EncryptValue(byte[] data)
        {
            using (TripleDES des3 = TripleDES.Create())
                return des3.CreateEncryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
        }

        public byte[] DecryptValue(byte[] data)
        {
            using (TripleDES des3 = TripleDES.Create())
                return des3.CreateDecryptor(Key, IV).TransformFinalBlock(data, 0, data.Length);
        }
    }

    public class MD5CryptoServiceProvider
    {
        public byte[] ComputeHash(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
                return md5.ComputeHash(data);
        }
    }
}
