using System;
using System.IO;
using System.Windows.Forms;

namespace LantaLin
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.AddMessageFilter(new MessageFilter());

            try
            {
                IniFile ini = new IniFile(Path.Combine(Application.StartupPath, "LantaLin.ini"));
                string serverUrl = ini.IniReadValue("LantaLin", "LICENSE_SERVER_URL");
                // An empty or missing ini value keeps the built-in URL.
                if (serverUrl.Length > 0)
                {
                    Constants.LICENSE_SERVER_URL = serverUrl;
                }

                // The version check runs before the file is touched. If it returns true the viewer
                // exits, and finally still removes the temp files.
                if (LantaLinLicenseServer.isNewVerionExist("patchViewer"))
                {
                    return;
                }

                // If no argument is given, this throws and the error is shown in a message box.
                File.Copy(args[0], LantaLinFileHandler.getLicenseTempFilePath(), true);
                LantaLinFileHandler.handleLicenseDataFile();

                MessageBox.Show(LantaLinFileHandler.getBrowseOptionMessage());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                LantaLinFileHandler.cleanTempFile();
            }
        }
    }
}
