using System.Windows;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System;

namespace LantaLin
{
    public class HTTPUtil
    {
        /// <summary>
        /// Posts param as a UTF-8 form body to url + action and parses the reply as XML. Any
        /// failure, bad XML included, becomes a plain Exception whose text ends with the original
        /// message.
        /// </summary>
        public static XmlDocument getServerResponseXML(string url, string action, string param)
        {
            byte[] data = Encoding.UTF8.GetBytes(param);

            WebRequest webRequest = WebRequest.Create(url + action);
            XmlDocument xrslt = new XmlDocument();

            try
            {

                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.ContentLength = data.Length;

                Stream newStream = webRequest.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                using (WebResponse response = webRequest.GetResponse())
                {
                    // The reply is decoded with Encoding.Default, not with the UTF-8 used for the
                    // request.
                    string xml = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default).ReadToEnd();
                    xrslt.LoadXml(xml);
                }
            }
            catch (Exception e)
            {
                throw new Exception("LantaLin서버와 통신중 에러가 발생하였습니다!\r\n" + e.Message);
            }

            return xrslt;
        }
    }
}
