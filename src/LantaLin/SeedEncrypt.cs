using System.IO;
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
            // The native call returns 0 on success. Any other value becomes an IOException that
            // names the source file.
            if (fileEncrypt(srcfile, destfile, key) != 0)
            {
                throw new IOException("파일 암호화중 에러가 발생하였습니다: " + srcfile);
            }
        }

        void IEncrypt.decryptFile(string srcfile, string destfile, string key)
        {
            if (fileDecrypt(srcfile, destfile, key) != 0)
            {
                throw new IOException("파일 복호화중 에러가 발생하였습니다: " + srcfile);
            }
        }
    }
}
