using System;
using System.IO;
using LantaLin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LantaLin.Tests
{
    /// <summary>
    /// Tests run one at a time because they share the static _bLicense and _browseParams and the
    /// fixed temp file names.
    /// </summary>
    public class LantaLinFileHandlerTests
    {
        [Fact]
        public void LicenseDataFileRoundTrip()
        {
            byte[] header = new byte[Constants.LEN_LICENSE_DATA];
            // All 181 header bytes differ, so any shift in the split fails the compare.
            for (int i = 0; i < header.Length; i++) header[i] = (byte)(i % 251);
            // The trailing 0x00 and 0xff bytes check that the document bytes come back untrimmed.
            byte[] original = { 0x25, 0x50, 0x44, 0x46, 0x2d, 0x31, 0x00, 0xff };
            string src = Path.GetTempFileName();
            File.WriteAllBytes(src, original);

            LantaLinFileHandler._bLicense = (byte[])header.Clone();
            LantaLinFileHandler.writeLicenseData(src);
            // Cleared so the header checked below can only have come from the file.
            LantaLinFileHandler.resetLicenseData();
            LantaLinFileHandler.createOriginalFile();
            File.Delete(src);

            Assert.Equal(header, LantaLinFileHandler._bLicense);
            Assert.Equal(original, File.ReadAllBytes(LantaLinFileHandler.getOriginalFilePath()));

            LantaLinFileHandler.cleanTempFile();
            Assert.False(File.Exists(LantaLinFileHandler.getLicenseTempFilePath()));
            Assert.False(File.Exists(LantaLinFileHandler.getOriginalFilePath()));
        }

        [Theory]
        [InlineData(1, "3회 남음/인쇄가능:2회")]
        [InlineData(2, "10일간 2026-12-23일까지/인쇄가능:2회")]
        [InlineData(3, "2026-12-23일까지/인쇄가능:2회")]
        public void BrowseOptionMessage(int browseOption, string expected)
        {
            Constants.BrowseStruct browse = new Constants.BrowseStruct();
            browse.nBrowseOption = browseOption;
            browse.viewcount = "3";
            browse.viewperiod = "10";
            browse.dViewDate = new DateTime(2026, 12, 23);
            browse.printcount = "2";
            LantaLinFileHandler._browseParams = browse;

            Assert.Equal(expected, LantaLinFileHandler.getBrowseOptionMessage());
        }

        [Fact]
        public void SeedEncryptDecryptRoundTrip()
        {
            byte[] original = new byte[300];
            new Random(7).NextBytes(original);
            string src = Path.GetTempFileName(), enc = Path.GetTempFileName(), dec = Path.GetTempFileName();
            File.WriteAllBytes(src, original);

            LantaLinFileHandler.encryptFile(src, enc, Constants.ENC_PASSWD_KEY);
            LantaLinFileHandler.decryptFile(enc, dec, Constants.ENC_PASSWD_KEY);

            Assert.NotEqual(original, File.ReadAllBytes(enc));
            Assert.Equal(original, File.ReadAllBytes(dec));
            File.Delete(src);
            File.Delete(enc);
            // src is deleted, so the native call fails and must surface as an IOException.
            Assert.Throws<IOException>(() => LantaLinFileHandler.decryptFile(src, dec, Constants.ENC_PASSWD_KEY));
            File.Delete(dec);
        }

        [Fact]
        public void DesIsNotSupported()
        {
            IEncrypt des = LantaLinFileHandler.getEncryptionInstance(Constants.ENC_ALGORITHM_DES);

            // DESEncrypt is expected to reject both directions with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => des.encryptFile("a", "b", "key"));
            Assert.Throws<NotSupportedException>(() => des.decryptFile("a", "b", "key"));
        }
    }
}
