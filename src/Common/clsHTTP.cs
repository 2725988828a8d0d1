using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Garvevio.Common
{
    /// <summary>
    /// Posts the XML requests to the order server and turns the replies into the shared DataSets.
    /// </summary>
    public class clsHTTP
    {
        public enum HTTPMethod
        {
            HTTP_POST,
            HTTP_GET
        }

        // Set while a request is in flight.
        public bool Runing;

        /// <summary>
        /// Sends the request and returns the reply text, or "-1" when the server cannot be reached.
        /// A list call (IgnoreIfRuning) goes ahead even while another request is in flight.
        /// </summary>
        public string send(string strURL, string strRequest, HTTPMethod method, bool IgnoreIfRuning)
        {
            Runing = true;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    return method == HTTPMethod.HTTP_POST ? client.UploadString(strURL, strRequest) : client.DownloadString(strURL);
                }
            }
            catch (WebException)
            {
                return "-1";
            }
            finally
            {
                Runing = false;
            }
        }

        /// <summary>
        /// The request XML of a DataSet's first row per table: one element per column, the
        /// values written as they are, so a Message that holds XML stays XML.
        /// </summary>
        public string strXML(DataSet ds, string tempFile)
        {
            StringBuilder xml = new StringBuilder();
            foreach (DataTable table in ds.Tables)
            {
                if (table.Rows.Count == 0)
                    continue;
                xml.Append("<" + table.TableName + ">");
                foreach (DataColumn column in table.Columns)
                    xml.Append("<" + column.ColumnName + ">" + table.Rows[0][column] + "</" + column.ColumnName + ">");
                xml.Append("</" + table.TableName + ">");
            }
            return xml.ToString();
        }

        /// <summary>
        /// Loads a reply envelope into the DataSet. Returns "0" on success, otherwise
        /// "ResDesc;ResCode".
        /// </summary>
        public string XMLstr(string strXMLResponse, DataSet ds)
        {
            ds.Clear();
            ds.ReadXml(new StringReader(strXMLResponse));
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(strXMLResponse);
            string code = doc.GetElementsByTagName("ResCode").Item(0).InnerText;
            return code == "0" ? "0" : doc.GetElementsByTagName("ResDesc").Item(0).InnerText + ";" + code;
        }

        /// <summary>
        /// Fills the login reply (LogResponse, Accounts, AgentInfo) from the payload of its
        /// &lt;Message&gt; element.
        /// </summary>
        public void XMLstrLogin(string strLogin, clsConfiguration config)
        {
            config.g_loginResponse.Clear();
            config.g_loginResponse.ReadXml(new StringReader("<XMLLoginData>" + strLogin + "</XMLLoginData>"), XmlReadMode.IgnoreSchema);
        }
    }
}
