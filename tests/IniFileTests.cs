using System.IO;
using LantaLin;
using Xunit;

namespace LantaLin.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void WriteThenReadKeepsOtherKeysAndMissingKeyIsEmpty()
        {
            string path = Path.GetTempFileName();
            // The file is deleted so IniFile starts with no file on disk.
            File.Delete(path);
            IniFile ini = new IniFile(path);

            ini.IniWriteValue("LantaLin", "LICENSE_SERVER_URL", "http://127.0.0.1:8080/license-server/");
            ini.IniWriteValue("LantaLin", "TRIAL", "false");
            // The second write must replace the TRIAL value, not add another key.
            ini.IniWriteValue("LantaLin", "TRIAL", "true");

            Assert.Equal("http://127.0.0.1:8080/license-server/", ini.IniReadValue("LantaLin", "LICENSE_SERVER_URL"));
            Assert.Equal("true", ini.IniReadValue("LantaLin", "TRIAL"));
            // A missing key and a missing section both read as "".
            Assert.Equal("", ini.IniReadValue("LantaLin", "MISSING"));
            Assert.Equal("", ini.IniReadValue("Other", "TRIAL"));
            File.Delete(path);
        }
    }
}
