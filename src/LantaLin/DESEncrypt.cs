using System;

namespace LantaLin
{
    class DESEncrypt : IEncrypt
    {
        /// <summary>
        /// Both members always throw, and are callable only through IEncrypt.
        /// </summary>
        void IEncrypt.encryptFile(string srcfile, string destfile, string key)
        {
            throw new NotSupportedException();
        }

        void IEncrypt.decryptFile(string srcfile, string destfile, string key)
        {
            throw new NotSupportedException();
        }
    }
}
