using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using LantaLin;
using Xunit;

namespace LantaLin.Tests
{
    /// <summary>
    /// The license server stand-in (stubs/LicenseServer), started as its own process on a free port.
    /// </summary>
    public class LicenseServerStandIn : IDisposable
    {
        public const string VERSION_MAKER = "2.0.0.0";
        public readonly string Url;
        private readonly Process server;

        public LicenseServerStandIn()
        {
            int port = LicenseServerTests.FreePort();
            // Arguments are port, viewer version and maker version;
            // ServerCallsAreAnsweredAndRefused expects these two versions back.
            ProcessStartInfo start = new ProcessStartInfo("mono", "LicenseServer.exe " + port + " " + LantaLinFileHandler.GetRunningVersion() + " " + VERSION_MAKER);
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            server = Process.Start(start);
            server.StandardOutput.ReadLine();
            Url = "http://127.0.0.1:" + port + "/license-server/";
        }

        public void Dispose()
        {
            server.Kill();
            // Wait so the process has exited before the fixture is released.
            server.WaitForExit();
        }
    }

    public class LicenseServerTests : IClassFixture<LicenseServerStandIn>
    {
        public LicenseServerTests(LicenseServerStandIn standIn)
        {
            // xUnit builds a new test class instance per test, so this resets the URL and the
            // override in UnreachableServerThrowsOwnMessage does not carry into later tests.
            Constants.LICENSE_SERVER_URL = standIn.Url;
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick an unused loopback port; the listener is stopped so another
            // process can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void OpeningProtectedDocumentIsRefused()
        {
            // Header is all zero bytes except the document id and browse option 1.
            byte[] header = new byte[Constants.LEN_LICENSE_DATA];
            byte[] docId = LantaLinFileHandler.stringTobytes("doc-test-0001");
            Array.Copy(docId, 0, header, Constants.OFFSET_DOCID_DATA_START, docId.Length);
            header[Constants.OFFSET_BROWSEOPTION_DATA_START] = 1;
            byte[] original = { 0x25, 0x50, 0x44, 0x46, 0x0a };
            using (FileStream file = File.Create(LantaLinFileHandler.getLicenseTempFilePath()))
            {
                file.Write(header, 0, header.Length);
                file.Write(original, 0, original.Length);
            }

            LicenseInvalidException e = Assert.Throws<LicenseInvalidException>(() => LantaLinFileHandler.handleLicenseDataFile());

            Assert.Equal("해당 문서에 대한 라이센스가 존재하지 않습니다.", e.Message);
            // Even when the license is refused, the bytes after the header must come back
            // unchanged.
            Assert.Equal(original, File.ReadAllBytes(LantaLinFileHandler.getOriginalFilePath()));
            LantaLinFileHandler.cleanTempFile();
        }

        [Fact]
        public void ServerCallsAreAnsweredAndRefused()
        {
            Constants.BrowseStruct param = new Constants.BrowseStruct();
            param.uuid = "doc-test-0001";

            Assert.Equal(DateTime.Today, LantaLinLicenseServer.getDate());
            Assert.False(LantaLinLicenseServer.isNewVerionExist("patchViewer"));
            Assert.Equal(LantaLinFileHandler.GetRunningVersion(), LantaLinLicenseServer._versionViewer);
            Assert.Equal(LicenseServerStandIn.VERSION_MAKER, LantaLinLicenseServer._versionMaker);
            Assert.Equal(-1, LantaLinLicenseServer.findCustomer(param));
            Assert.False(LantaLinLicenseServer.save(param));
            Assert.False(LantaLinLicenseServer.update(param));
            Assert.False(LantaLinLicenseServer.updateCustomer(param));
        }

        [Fact]
        public void UnreachableServerThrowsOwnMessage()
        {
            // A fresh free port has nothing listening on it, so the call fails to connect.
            Constants.LICENSE_SERVER_URL = "http://127.0.0.1:" + FreePort() + "/license-server/";

            Exception e = Assert.Throws<Exception>(() => LantaLinLicenseServer.getDate());

            Assert.StartsWith("LantaLin서버와 통신중 에러가 발생하였습니다!", e.Message);
        }
    }
}
