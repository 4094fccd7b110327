using System.Windows.Forms;

namespace LantaLin
{
    using System;
    using System.Reflection;
    using System.Text;
    using System.IO;
    using System.Diagnostics;

    internal class LantaLinFileHandler
    {
        /// <summary>
        /// Holds the 181-byte license header. createOriginalFile fills it and getLicenseInfo
        /// patches it before writeLicenseData.
        /// </summary>
        public static byte[] _bLicense = new byte[Constants.LEN_LICENSE_DATA];


        public static string _encryptAlgorithm = Constants.ENC_ALGORITHM_SEED;            //SEED, DES
        public static Constants.BrowseStruct _browseParams = new Constants.BrowseStruct();

        public static void resetLicenseData()
        {
            _bLicense = new byte[Constants.LEN_LICENSE_DATA];
        }

        /// <summary>
        /// Only "DES" selects DESEncrypt. "SEED" and every other name fall back to SeedEncrypt. A
        /// null name throws.
        /// </summary>
        public static IEncrypt getEncryptionInstance(string algorithm)
        {
            IEncrypt o = null;

            if (algorithm.Equals(Constants.ENC_ALGORITHM_SEED))
            {
                o = new SeedEncrypt();
            }
            else if (algorithm.Equals(Constants.ENC_ALGORITHM_DES))
            {
                o = new DESEncrypt();
            }
            else
            {
               o = new SeedEncrypt();
            }

            return o;
        }

        public static void encryptFile(string srcfile, string destfile, string key)
        {
            getEncryptionInstance(_encryptAlgorithm).encryptFile(srcfile, destfile, key);
        }

        public static void decryptFile(string srcfile, string destfile, string key)
        {
            getEncryptionInstance(_encryptAlgorithm).decryptFile(srcfile, destfile, key);
        }

        /// <summary>
        /// The order matters because getLicenseInfo reads _bLicense, which createOriginalFile fills
        /// from the temp file.
        /// </summary>
        public static void handleLicenseDataFile()
        {
            // EXE File분리
            createOriginalFile();

            // 라이센스 정보기록
            getLicenseInfo();
        }


        /// <summary>
        /// Splits the temp file. The first 181 bytes become _bLicense and the rest is written to
        /// the original-file path.
        /// </summary>
        public static void createOriginalFile()
        {
            using (BinaryReader fileReader = new BinaryReader(File.Open(getLicenseTempFilePath(), FileMode.Open)))
            {
                int nTotalEncSize = (int)fileReader.BaseStream.Length;

                System.Diagnostics.Debug.WriteLine("nTotalEncSize : " + nTotalEncSize);

                // If the file is shorter than 181 bytes, _bLicense ends up short and later header
                // reads throw.
                _bLicense = fileReader.ReadBytes(Constants.LEN_LICENSE_DATA);

                fileReader.BaseStream.Seek(Constants.LEN_LICENSE_DATA, SeekOrigin.Begin);

                // ReadBytes stops at the end of the stream, so asking for more than remains
                // returns only the document bytes.
                byte[] binaryByteArray = fileReader.ReadBytes(nTotalEncSize + Constants.LEN_LICENSE_DATA);
                File.WriteAllBytes(getOriginalFilePath(), binaryByteArray);

                fileReader.Close();
            }
        }

        /// <summary>
        /// An open-date field made only of zero bytes marks a first open. In that case the server
        /// date is used as the open date.
        /// </summary>
        private static Constants.BrowseStruct setBrowseParamsFromLicenseData()
        {
            Constants.BrowseStruct tp = new Constants.BrowseStruct();
            tp.nBrowseOption = hexTodec(_bLicense[Constants.OFFSET_BROWSEOPTION_DATA_START]);

            byte[] docId = new byte[Constants.LEN_DOC_GUID];
            getBytesFromLicenseData(docId, Constants.OFFSET_DOCID_DATA_START);
            tp.uuid = bytesTostring(docId).Trim('\0');

            byte[] viewperiod = new byte[Constants.LEN_VIEWPERIOD];
            getBytesFromLicenseData(viewperiod, Constants.OFFSET_VIEWPERIOD_DATA_START);
            tp.viewperiod = bytesTostring(viewperiod).Trim('\0');

            byte[] encOpenFileDate = new byte[Constants.OFFSET_FILEOPENDATE_DATA_END - Constants.OFFSET_FILEOPENDATE_DATA_START + 1];
            //Make file open date
            getBytesFromLicenseData(encOpenFileDate, Constants.OFFSET_FILEOPENDATE_DATA_START);
            if (bytesTostring(encOpenFileDate).Trim('\0').Length > 0)
            {
                // The date is stored as an 8-byte FILETIME in BitConverter byte order.
                tp.dFileOpenDate = DateTime.FromFileTime(bytesTolong(encOpenFileDate));
            }
            else
            {
                tp.isFirstTimeOpen = true;
                tp.dFileOpenDate = LantaLinLicenseServer.getDate();
            }


            byte[] encViewDate = new byte[Constants.OFFSET_VIEWDATE_DATA_END - Constants.OFFSET_VIEWDATE_DATA_START + 1];
            getBytesFromLicenseData(encViewDate, Constants.OFFSET_VIEWDATE_DATA_START);
            if (bytesTostring(encViewDate).Trim('\0').Length > 0)
            {
                tp.dViewDate = DateTime.FromFileTime(bytesTolong(encViewDate));
            }

            // On a first open the stored hardware id is not read; the caller sets it.
            if (!tp.isFirstTimeOpen)
            {
                byte[] hardwareId = new byte[Constants.OFFSET_HARDWAREID_DATA_END - Constants.OFFSET_HARDWAREID_DATA_START + 1];
                getBytesFromLicenseData(hardwareId, Constants.OFFSET_HARDWAREID_DATA_START);
                tp.hardwareid = bytesTostring(hardwareId).Trim('\0');
            }

            // The header has no email field, so the value is carried over from the previous
            // parameters.
            tp.emailaddress = _browseParams.emailaddress;

            return tp;
        }
        /*
         * 라이센스 서버와 통신후 정상라이센스 확인
         */
        public static void getLicenseInfo()
        {
            // find must run before the checks below. It fills _hardwareId, _currentviewcnt,
            // _currentprintcnt and the _primarykey that update sends.
            _browseParams = setBrowseParamsFromLicenseData();

            string hardwareId = HardwareInfo.getHardwareUniqueId();
            _browseParams.hardwareid = hardwareId;

            // 라이센스 체크 (조회 가능여부 확인)
            if (LantaLinLicenseServer.find(_browseParams) == -1)
            {
                throw new LicenseInvalidException("해당 문서에 대한 라이센스가 존재하지 않습니다.");
            }
            // An empty hardware id from the server means the document is not yet bound, so any
            // machine passes.
            if (LantaLinLicenseServer._hardwareId.Length > 0 && !hardwareId.Equals(LantaLinLicenseServer._hardwareId))
            {
                throw new LicenseExpireException("해당 문서는 이미 다른곳에서 사용중입니다.");
            }

            if ((int)Constants.BrowseOption.ViewCount == _browseParams.nBrowseOption)
            {
                // The count comes from the server, not the header, and update sends the
                // decremented value. E.g. 3 remaining becomes viewcount "2".
                int nViewCount = LantaLinLicenseServer._currentviewcnt;
                if (nViewCount == 0)
                {
                    throw new LicenseExpireException("해당 문서의 조회 횟수가 만료되었습니다.");
                }
                nViewCount--;
                _browseParams.viewcount = Convert.ToString(nViewCount);
            }
            else if ((int)Constants.BrowseOption.ViewPeriod == _browseParams.nBrowseOption)
            {
                int nPeriod = Convert.ToInt32(_browseParams.viewperiod);
                DateTime dOpenDate = _browseParams.dFileOpenDate;
                // E.g. opened 2026-12-13 with period 10 expires on 2026-12-23. dViewDate takes
                // that date so the message can show it.
                DateTime dExpireDate = dOpenDate.AddDays(nPeriod);
                DateTime dNow = LantaLinLicenseServer.getDate();

                _browseParams.dViewDate = dExpireDate;

                // Only a date strictly before today fails, so the document still opens on the
                // expiry day.
                if (dExpireDate < dNow)
                {
                    throw new LicenseExpireException("해당 문서의 조회 날짜가 만료되었습니다.");
                }
            }
            else if ((int)Constants.BrowseOption.ViewDate == _browseParams.nBrowseOption)
            {
                DateTime dNow = LantaLinLicenseServer.getDate();
                if (_browseParams.dViewDate < dNow)
                {
                    throw new LicenseExpireException("해당 문서의 조회 날짜가 만료되었습니다.");
                }
            }


            //처음 문서를 열었다.. 
            if (_browseParams.isFirstTimeOpen)
            {
                // A first open stamps the open date and hardware id into the header. The id must
                // fit in 12 bytes or it runs into the view-count field.
                appendBytesToLicenseData(longToBytes(_browseParams.dFileOpenDate.ToFileTime()), Constants.OFFSET_FILEOPENDATE_DATA_START); 

                _browseParams.hardwareid = hardwareId;
                _browseParams.isFirstTimeOpen = false;

                appendBytesToLicenseData(stringTobytes(_browseParams.hardwareid), Constants.OFFSET_HARDWAREID_DATA_START);
            }

            _browseParams.printcount = Convert.ToString(LantaLinLicenseServer._currentprintcnt);
            // This runs before update and copies the split original file, so the temp file gets
            // the patched header.
            writeLicenseData(getOriginalFilePath());

            // 열람상태 업데이트 (조회 횟수, 조회 가능여부 갱신등)
            if (!LantaLinLicenseServer.update(_browseParams))
            {
                throw new LicenseInvalidException("해당 문서의 조회 날짜가 만료되었습니다.");
            }
        }

        /// <summary>
        /// The inverse of createOriginalFile: writes the header, then the src bytes, replacing the
        /// temp file.
        /// </summary>
        public static void writeLicenseData(string src)
        {
            byte[] originalFile = File.ReadAllBytes(src);

            using (BinaryWriter writer = new BinaryWriter(File.Open(getLicenseTempFilePath(), FileMode.Create)))
            {
                writer.Write(_bLicense);
                writer.Write(originalFile);
                writer.Close();
            }
        }

        public static void cleanTempFile()
        {
            if (File.Exists(getLicenseTempFilePath())) File.Delete(getLicenseTempFilePath());
            if (File.Exists(getOriginalFilePath())) File.Delete(getOriginalFilePath());
        }

        public bool compareInternetCacheFolder(string path)
        {
            string cachepath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            if (path.StartsWith(cachepath))
            {
                return true;
            }
            return false;
        }


        public static string getLicenseTempFilePath()
        {
            return System.IO.Path.GetTempPath() + Constants.FILENAME_LICENSETEMP;
        }

        public static string getOriginalFilePath()
        {
            return System.IO.Path.GetTempPath() + Constants.FILENAME_ORIGINAL;
        }


        public static string getBrowseOptionMessage()
        {
            String strBrowseOption = "";
            if ((int)Constants.BrowseOption.ViewCount == _browseParams.nBrowseOption)
            {
                // {0:d} has no effect on a string, so viewcount "3" gives "3회 남음".
                strBrowseOption = string.Format("{0:d}회 남음", _browseParams.viewcount);
            }
            else if ((int)Constants.BrowseOption.ViewPeriod == _browseParams.nBrowseOption)
            {
                // Date parts are not zero-padded, e.g. 2026-1-5.
                strBrowseOption = string.Format("{0}일간 {1}-{2}-{3}일까지", _browseParams.viewperiod, _browseParams.dViewDate.Year, _browseParams.dViewDate.Month, _browseParams.dViewDate.Day);
            }
            else if ((int)Constants.BrowseOption.ViewDate == _browseParams.nBrowseOption)
            {
                strBrowseOption = string.Format("{0}-{1}-{2}일까지", _browseParams.dViewDate.Year, _browseParams.dViewDate.Month, _browseParams.dViewDate.Day);
            }

            // The print count is appended for every option. For an unknown option it is the whole
            // message.
            strBrowseOption = strBrowseOption + "/인쇄가능:" + _browseParams.printcount + "회";

            return strBrowseOption;
        }

        #region Utility methods

        /// <summary>
        /// Returns the byte's numeric value, e.g. 0x02 gives 2.
        /// </summary>
        private static int hexTodec(byte b)
        {
            return Convert.ToInt32(b);
        }

        public static String decTohex(int decValue)
        {
            return decValue.ToString("X");
        }

        public static byte[] decToBytes(int decValue)
        {
            return BitConverter.GetBytes(decValue);
        }

        public static byte[] longToBytes(long longValue)
        {
            return BitConverter.GetBytes(longValue);
        }

        public static string bytesTostring(byte[] b)
        {
            return Encoding.ASCII.GetString(b);
            
        }

        /// <summary>
        /// Reads the first 8 bytes in machine byte order and throws if there are fewer than 8.
        /// </summary>
        public static long bytesTolong(byte[] b)
        {
            return BitConverter.ToInt64(b, 0);
        }

        public static Int32 bytesToInt(byte[] b)
        {
            return BitConverter.ToInt32(b, 0);
        }

        public static byte[] stringTobytes(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }


        /// <summary>
        /// Overwrites bsrc.Length bytes starting at offSet, and throws if they would run past the
        /// end of _bLicense.
        /// </summary>
        public static void appendBytesToLicenseData(byte[] bsrc, int offSet)
        {
            Array.Copy(bsrc, 0, _bLicense, offSet, bsrc.Length);
        }

        public static void getBytesFromLicenseData(byte[] bsrc, int offSet)
        {
            Array.Copy(_bLicense, offSet, bsrc, 0, bsrc.Length);
        }

        public static string GetRunningVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }


        #endregion
    }
}
