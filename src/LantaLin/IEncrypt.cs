namespace LantaLin
{
    /// <summary>
    /// Encrypts or decrypts the whole of srcfile into destfile under a string key.
    /// </summary>
    interface IEncrypt
    {
        void encryptFile(string srcfile, string destfile, string key);

        void decryptFile(string srcfile, string destfile, string key);
    }
}
