/*
 * Stand-in for the native SEED file-encryption library myCryptLib.dll, built to
 * libmyCryptLib.so so that Mono finds it for SeedEncrypt's [DllImport("myCryptLib.dll")].
 * Only the two members that SeedEncrypt calls: fileEncrypt and fileDecrypt(src, dest, key),
 * SEED-CBC over the whole source file into the destination, through OpenSSL's libcrypto
 * (SEED lives in OpenSSL 3's legacy provider). The 128-bit key is the key string's first
 * 16 bytes, padded with zeros. 0 on success, non-zero on failure.
 */
#include <stdio.h>
#include <string.h>
#include <openssl/evp.h>
#include <openssl/provider.h>

static int crypt_file(const char *srcfile, const char *destfile, const char *key, int enc)
{
    static OSSL_PROVIDER *legacy, *deflt;
    unsigned char k[16] = {0}, iv[16] = {0}, in[4096], out[4096 + 16];
    EVP_CIPHER *cipher;
    EVP_CIPHER_CTX *ctx;
    FILE *src, *dest;
    size_t n;
    int outlen, ok;

    if (legacy == NULL)
        legacy = OSSL_PROVIDER_load(NULL, "legacy");
    if (deflt == NULL)
        deflt = OSSL_PROVIDER_load(NULL, "default");
    cipher = EVP_CIPHER_fetch(NULL, "SEED-CBC", NULL);
    if (cipher == NULL)
        return 1;
    memcpy(k, key, strnlen(key, sizeof k));

    src = fopen(srcfile, "rb");
    dest = src ? fopen(destfile, "wb") : NULL;
    ctx = EVP_CIPHER_CTX_new();
    ok = dest != NULL && ctx != NULL && EVP_CipherInit_ex(ctx, cipher, NULL, k, iv, enc);
    while (ok && (n = fread(in, 1, sizeof in, src)) > 0)
        ok = EVP_CipherUpdate(ctx, out, &outlen, in, (int)n)
             && fwrite(out, 1, outlen, dest) == (size_t)outlen;
    ok = ok && !ferror(src) && EVP_CipherFinal_ex(ctx, out, &outlen)
         && fwrite(out, 1, outlen, dest) == (size_t)outlen;

    EVP_CIPHER_CTX_free(ctx);
    EVP_CIPHER_free(cipher);
    if (dest != NULL)
        ok = fclose(dest) == 0 && ok;
    if (src != NULL)
        fclose(src);
    return ok ? 0 : 1;
}

int fileEncrypt(const char *srcfile, const char *destfile, const char *key)
{
    return crypt_file(srcfile, destfile, key, 1);
}

int fileDecrypt(const char *srcfile, const char *destfile, const char *key)
{
    return crypt_file(srcfile, destfile, key, 0);
}
