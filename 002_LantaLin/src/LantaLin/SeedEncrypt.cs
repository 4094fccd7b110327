using System.Runtime.InteropServices;

namespace LantaLin
{
    class SeedEncrypt : IEncrypt
    {
        [DllImport("myCryptLib.dll")]
        private static extern int fileEncrypt(string srcfile, string destfile, string key);

        [DllImport("myCryptLib.dll")]
        private static extern int fileDecrypt(string srcfile, string destfile, string key);

        void IEncrypt.encryptFile(string srcfile, string destfile, string key)
        {
            fileEncrypt(srcfile, destfile, key);
        }

        void IEncrypt.decryptFile(string srcfile, string destfile, string key)
        {
            fileDecrypt(srcfile, destfile, key);
        }
    }
}
