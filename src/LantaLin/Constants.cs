using System;
using System.Drawing.Printing;
using System.Security;

namespace LantaLin
{
    internal static class Constants
    {
        public const string ENC_ALGORITHM_SEED = "SEED";
        public const string ENC_ALGORITHM_DES = "DES";

        /* 조회열람기 output파일이름 */
        public const string FILENAME_LICENSETEMP = "x13025SPT22";
        /* 원본 파일이름 */
        public const string FILENAME_ORIGINAL = "x13025SPO22";    

        /// <summary>
        /// This is only the default. Program replaces it with a non-empty LICENSE_SERVER_URL from
        /// LantaLin.ini.
        /// </summary>
        public static string LICENSE_SERVER_URL = "http://docs-license.example:8080/license-server/";

        public static bool TRIAL_VERSION = false;

        //License 저장관련 offset & length

		public const int LEN_HARDWARE_ID = 12;   // Mac 주소
        public const int LEN_DOC_GUID = 100; // 문서의 UUD값 
        public const int LEN_PASSWD = 32; // 암호 
        public const int LEN_VIEWPERIOD = 4; // 조회기간 
		
		// Hardware id
        public const int OFFSET_HARDWAREID_DATA_START = 0;
        /// <summary>
        /// Each field starts right after the previous one, so changing a length moves every later
        /// offset. Layout: hardware id 0-11, view count 12-13, doc id from 14, period from 115,
        /// view date 120-127, open date 128-135, create date 136-143, browse option 144, password
        /// 145-176, print enable 177, email auth 178, print count 179-180. LEN_LICENSE_DATA comes
        /// to 181 bytes.
        /// </summary>
        public const int OFFSET_HARDWAREID_DATA_END = OFFSET_HARDWAREID_DATA_START + LEN_HARDWARE_ID - 1;
		// View count
		public const int OFFSET_VIEWCOUNT_DATA_START = OFFSET_HARDWAREID_DATA_END + 1;
		public const int OFFSET_VIEWCOUNT_DATA_END = OFFSET_VIEWCOUNT_DATA_START + 1;
		// Doc ID
		public const int OFFSET_DOCID_DATA_START = OFFSET_VIEWCOUNT_DATA_END + 1;
		public const int OFFSET_DOCID_DATA_END = OFFSET_DOCID_DATA_START + LEN_DOC_GUID;
		// Period
		public const int OFFSET_VIEWPERIOD_DATA_START = OFFSET_DOCID_DATA_END + 1;
		public const int OFFSET_VIEWPERIOD_DATA_END = OFFSET_VIEWPERIOD_DATA_START + LEN_VIEWPERIOD;
		// View Date
		public const int OFFSET_VIEWDATE_DATA_START = OFFSET_VIEWPERIOD_DATA_END + 1;
		/// <summary>
		/// Each date takes 8 bytes, the size of a FILETIME long written with BitConverter.
		/// </summary>
		public const int OFFSET_VIEWDATE_DATA_END = OFFSET_VIEWDATE_DATA_START + 8 - 1;
		// File Open Date
		public const int OFFSET_FILEOPENDATE_DATA_START = OFFSET_VIEWDATE_DATA_END + 1;
		public const int OFFSET_FILEOPENDATE_DATA_END = OFFSET_FILEOPENDATE_DATA_START + 8 - 1;
		// File Create Date
		public const int OFFSET_FILECREATEDATE_DATA_START = OFFSET_FILEOPENDATE_DATA_END + 1;
		public const int OFFSET_FILECREATEDATE_DATA_END = OFFSET_FILECREATEDATE_DATA_START + 8 - 1;
		// Browse Option
		public const int OFFSET_BROWSEOPTION_DATA_START = OFFSET_FILECREATEDATE_DATA_END + 1;
		/// <summary>
		/// START equals END because this field is a single byte.
		/// </summary>
		public const int OFFSET_BROWSEOPTION_DATA_END = OFFSET_BROWSEOPTION_DATA_START;
		// Browse Password
		public const int OFFSET_BROWSEPASSWD_DATA_START = OFFSET_BROWSEOPTION_DATA_END + 1;
		public const int OFFSET_BROWSEPASSWD_DATA_END = OFFSET_BROWSEPASSWD_DATA_START + LEN_PASSWD - 1;
		// printcnt
		public const int OFFSET_PRINTENABLE_DATA_START = OFFSET_BROWSEPASSWD_DATA_END + 1;
		public const int OFFSET_PRINTENABLE_DATA_END = OFFSET_PRINTENABLE_DATA_START;

        public const int OFFSET_EMAILAUTH_DATA_START = OFFSET_PRINTENABLE_DATA_END + 1;
        public const int OFFSET_EMAILAUTH_DATA_END = OFFSET_EMAILAUTH_DATA_START;

        public const int OFFSET_PRINTCOUNT_DATA_START = OFFSET_EMAILAUTH_DATA_END + 1;
		public const int OFFSET_PRINTCOUNT_DATA_END = OFFSET_PRINTCOUNT_DATA_START + 1;
        


        // DataLength
        public const int LEN_LICENSE_DATA = OFFSET_PRINTCOUNT_DATA_END + 1;

        // Related to passwd encryption
        public static string ENC_PASSWD_KEY = "1234567890abcde";

        // For Company name (version check)
        public static string COMPANY_NAME = "LANTALIN";


        // PDF License 유지용		
        public static bool IS_LICENSEID_EMPTY = false;

        /// <summary>
        /// These values must match the byte stored at OFFSET_BROWSEOPTION_DATA_START and the
        /// browsetype that save sends.
        /// </summary>
        public enum BrowseOption
        {
            ViewCount = 1,
            ViewPeriod = 2,
            ViewDate = 3,
        }

        public struct BrowseStruct
        {
            public string uuid;
            public string hardwareid;
            public string licenseid;
            public string customerid;
            public string customername;
            public string viewcount;
            public string printcount;
            public string viewperiod; 
            public string passwd;
            public int nBrowseOption;
            public DateTime dFileOpenDate;
            public DateTime dViewDate;
            public string inputFilePath;
            public string outputFilePath;
            public int nTargetCount;
            public bool isFirstTimeOpen;
            public string emailaddress;
        };

        public const int SW_HIDE = 0;
        public const int SW_SHOW = 5;

        public enum ExitCode
        {
            SUCCESS = 1,
            FAIL = -1,
            MUTEX = 2,
            UnknownError = 10
        }


        public enum PrintRangeMode
        {
            PRINT_RANGE_ALL = 0x00,
            PRINT_RANGE_CURRENT_VIEW = 0x01,
            PRINT_RANGE_CURRENT_PAGE = 0x02,
            PRINT_RANGE_SELECTED = 0x03
        }
    }

}
