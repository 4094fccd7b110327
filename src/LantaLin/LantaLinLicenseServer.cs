using System;
using System.Xml;

namespace LantaLin
{
    class LantaLinLicenseServer
    {
        

        /// <summary>
        /// These hold the results of the last find or findCustomer call. update reads _primarykey
        /// and _customerId from them.
        /// </summary>
        public static int _currentviewcnt;
        public static int _currentprintcnt;
        public static int _primarykey;
        public static string _hardwareId;
        public static string _customerId;
        public static string _customername;
        public static string _versionViewer;
        public static string _versionMaker;

        public string generateUUID()
        {
            return Guid.NewGuid().ToString();
        }


        /*
 * L I C E N S E 
 */
        public static int find(Constants.BrowseStruct param)
        {
            // Returns the server status; the caller treats -1 as no license. Status, viewcnt,
            // printcnt and id go through Convert.ToInt16, so values outside -32768..32767 throw
            // OverflowException. A missing node or attribute throws NullReferenceException.
            string sParam = "uuid=" + param.uuid + "&hardwareid=" + param.hardwareid + "&firsttimeopen=" + Convert.ToString(param.isFirstTimeOpen) + "&emailAddress=" + param.emailaddress;
            /*
             * 조회 가능 여부 Check from License table - parameter UUID
             */
            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "license/find.do", sParam);

            string status = xmlResult.SelectSingleNode("/lantalin-license-model").Attributes["status"].Value;
            // This may be empty; getLicenseInfo treats empty as not yet bound to a machine.
            _hardwareId = xmlResult.SelectSingleNode("/lantalin-license-model/hardwareid").InnerText;
            _currentviewcnt = Convert.ToInt16(xmlResult.SelectSingleNode("/lantalin-license-model").Attributes["viewcnt"].Value);
            _currentprintcnt = Convert.ToInt16(xmlResult.SelectSingleNode("/lantalin-license-model").Attributes["printcnt"].Value);
            
            _primarykey = Convert.ToInt16(xmlResult.SelectSingleNode("/lantalin-license-model").Attributes["id"].Value);

            return Convert.ToInt16(status);
        }

        public static int findCustomer(Constants.BrowseStruct param)
        {
            // Sets _customerId, which update sends later.
            string sParam = "licenseid=" + param.licenseid + "&hardwareid=" + param.hardwareid + "&customerid=" + param.customerid + "&firsttimeopen=" + Convert.ToString(param.isFirstTimeOpen);
            
            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "customer/find.do", sParam);

            string status = xmlResult.SelectSingleNode("/lantalin-customer-model").Attributes["status"].Value;
            _hardwareId = xmlResult.SelectSingleNode("/lantalin-customer-model/hardwareid").InnerText;
            _customerId = xmlResult.SelectSingleNode("/lantalin-customer-model/customerid").InnerText;
            _customername = xmlResult.SelectSingleNode("/lantalin-customer-model/customer-name").InnerText;

            return Convert.ToInt16(status);
        }


        /*
         *  L I C E N S E 
         */
        public static bool save(Constants.BrowseStruct param)
        {
            string sParam = "uuid=" + param.uuid + "&viewcnt=" + param.viewcount + "&printcnt=" + param.printcount + "&viewperiod=" + param.viewperiod + "&targetcnt=" + Convert.ToString(param.nTargetCount) + "&browsetype=" + Convert.ToString(param.nBrowseOption) + "&emailaddress=" + param.emailaddress + "&customerid=" + param.customerid;
            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "license/save.do", sParam);

            string status = xmlResult.SelectSingleNode("/lantalin-license-model").Attributes["status"].Value;
            // save treats status "0" as success, while update and updateCustomer expect "1".
            if (status.Equals("0"))
            {
                return true;
            }
            return false;
        }

        public static bool update(Constants.BrowseStruct param)
        {
            // _primarykey and _customerId come from earlier find and findCustomer calls, not from
            // param.
            string sParam = "uuid=" + param.uuid + "&hardwareid=" + param.hardwareid + "&viewcnt=" + param.viewcount + "&printcnt=" + param.printcount + "&id=" + _primarykey + "&emailAddress=" + param.emailaddress + "&customerid=" + _customerId + "&firsttimeopen=" + Convert.ToString(param.isFirstTimeOpen);

            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "license/update.do", sParam);
            string status = xmlResult.SelectSingleNode("/lantalin-license-model").Attributes["status"].Value;
            if (status.Equals("1"))
            {
                return true;
            }
            return false;
        }


        public static bool updateCustomer(Constants.BrowseStruct param)
        {
            string sParam = "licenseid=" + param.licenseid + "&hardwareid=" + param.hardwareid + "&customerid=" + param.customerid;

            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "customer/update.do", sParam);
            string status = xmlResult.SelectSingleNode("/lantalin-customer-model").Attributes["status"].Value;
            if (status.Equals("1"))
            {
                return true;
            }
            return false;
        }

        public static DateTime getDate()
        {
            String sParam = "timetype=";

            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "license/getdate.do", sParam);

            // Expects yyyyMMdd, e.g. "20261223" gives 2026-12-23 at midnight. Shorter text throws
            // ArgumentOutOfRangeException and non-digits throw FormatException.
            String sDate = xmlResult.SelectSingleNode("/string").InnerText;
            int nYear = Convert.ToInt32(sDate.Substring(0, 4));
            int nMonth = Convert.ToInt32(sDate.Substring(4, 2));
            int nDay = Convert.ToInt32(sDate.Substring(6, 2));
            return new DateTime(nYear, nMonth, nDay);
        }

        // Version Check
        public static void findVersion()
        {
            String sParam = "";

            XmlDocument xmlResult = HTTPUtil.getServerResponseXML(Constants.LICENSE_SERVER_URL, "patch/version.do", sParam);
            _versionViewer = xmlResult.SelectSingleNode("/version-model/version-viewer").InnerText;
            _versionMaker = xmlResult.SelectSingleNode("/version-model/version-maker").InnerText;
        }

        /// <summary>
        /// Any difference from the server version counts, not just a newer one. An unknown module
        /// leaves newVer as "", so the method returns true.
        /// </summary>
        public static bool isNewVerionExist(string module)
        {
            findVersion();
            String newVer = "";
            if (module.Equals("patchViewer"))
            {
                newVer = _versionViewer;
            }
            else if (module.Equals("patchMaker"))
            {
                newVer = _versionMaker;
            }

            if (!LantaLinFileHandler.GetRunningVersion().Equals(newVer))
            {
                string target = Constants.LICENSE_SERVER_URL + module + ".html";
                try
                {
                    // If opening the page fails, a message is shown, but true is still returned so
                    // the caller stops.
                    System.Diagnostics.Process.Start(target);
                }
                catch (System.ComponentModel.Win32Exception noBrowser)
                {
                    if (noBrowser.ErrorCode == -2147467259)
                        System.Windows.Forms.MessageBox.Show(noBrowser.Message);
                }
                catch (System.Exception other)
                {
                    System.Windows.Forms.MessageBox.Show(other.Message);
                }
                
                return true;
            }
            return false;
        }

    }
}
