/*
 * Holds one client's settings, login state and shared DataSets, and translates interface texts.
 * The constructor fills each public field whose name matches an appSettings key, converting the
 * text to the field's type, and then builds the request, parameter and report tables. The report
 * tables get no columns, because the reply filler adds one string column per child element it
 * meets. OutLangData loads the tab-separated language file on its first call into a static
 * dictionary that all instances then share.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using Garvevio.XML;

namespace Garvevio.Common
{
    /// <summary>
    /// Session state, settings and shared DataSets of one client. The string settings (server URL,
    /// version, request codes, language tokens, feature switches) are read from the appSettings of
    /// the program's .config file under their own names.
    /// </summary>
    public class clsConfiguration
    {
        /// <summary>Language codes as int constants, comparable with CurrentLanguage.</summary>
        public static class enuLanguage
        {
            public const int ARABIC = 1;
            public const int ENGLISH = 2;
        }

        /// <summary>
        /// Same values as enuLanguage, so either can be compared with CurrentLanguage.
        /// </summary>
        public static class ELanguage
        {
            public const int ARABIC = 1;
            public const int ENGLISH = 2;
        }

        // 1 Arabic, 2 English, 0 designer texts only, below 0 also hides the language menu.
        public int CurrentLanguage;
        public string LNG_ARABIC;
        public string LNG_ENGLISH;

        public string strURLOrder;
        public string _VERSION_NUMBER;
        public string _PAGE_CODE;
        /// <summary>
        /// Defaults to Garvevio.xml in the user's temp folder unless an appSettings key of the same
        /// name gives another path, since the constructor overwrites initialized fields too.
        /// </summary>
        public string _TEMP_FILE = Path.Combine(Path.GetTempPath(), "Garvevio.xml");
        public string AppName;
        public string BrowserName;
        /// <summary>
        /// One client per configuration, so its Runing flag is shared by every caller that goes
        /// through this configuration.
        /// </summary>
        public clsHTTP HTTP = new clsHTTP();

        public string MSG_LOGIN;
        public string MSG_LOGIN_NO_PASS;
        public string MSG_System_Params;
        public string MSG_MARKET_STATUS;
        public string MSG_BALANCE_REQUEST;
        public string MSG_GET_MARKET_VAL;
        public string MSG_GET_FUND_PARAMETERS;
        public string MSG_GET_BALANCE_DETAILS;
        public string MSG_GET_PORTFOLIO;
        public string MSG_GET_ORDERS;
        public string MSG_GET_ORDERS_BY_USER;
        public string MSG_SAVE_ORDER;
        public string MSG_SAVE_MULTIPLE_ORDER;
        public string MSG_UPDATE_ORDER;
        public string MSG_CANCEL_ORDER;
        public string MSG_CANCEL_ORDERS;
        public string MSG_GET_INV_REG;
        public string MSG_CHANGE_PASS;
        public string MSG_GET_DIALY_TRADES;
        public string MSG_GET_COMPANIES;
        public string MSG_GET_COMPANY_DETAILS;
        public string MSG_GET_MARKET_DEPTH;
        public string MSG_GET_SHARE_TRADES;
        public string MSG_SAVE_INV_REG;
        public string MSG_GET_ACCOUNT_STATEMENT;
        public string MSG_GET_OPERATIONAL_STATEMENT;
        public string MSG_GET_BILLS;
        public string MSG_GET_ORDER_STATUS;
        // Search ways of the order lists, sent in <Searchway>.
        public string MSG_GET_DAY_TOM_ORDERS;
        public string MSG_BY_DATE;

        public string strChkPsword;
        public string strInvestor;
        public string strCredit;
        public string strComession;
        public string strEnableSave;
        public string strEnableUpdate;
        public string strEnableCancel;
        public string strEnableReport;
        public string strEnableOperationalStatement;

        /// <summary>
        /// A string, not a bool: it starts as "false", and an appSettings key of the same name
        /// would replace even that.
        /// </summary>
        public string strLoged = "false";
        public string strLoginID = "";
        public string strLoginName = "";
        public string strLoginNameEng = "";
        public string strPassword = "";
        public string strCurrentNIN = "";
        public string strCurrentNINName = "";
        public string strCurrentNINNameEnglish = "";
        public string strCurrentCompany = "";
        public string strXMLSelectedNin = "";
        public string strXMLSelectedName = "";
        public string strLastCompaniesDetails = "";
        public List<string> ordersSLNO = new List<string>();
        /// <summary>
        /// A double read from appSettings is converted with the current culture, so the decimal
        /// mark of the config value must match the machine's settings.
        /// </summary>
        public double MinDiscloseVolume;

        /// <summary>
        /// Row 0 of its LogResponse table supplies InvestorType and SessionID to every order
        /// request, so requests can only be built after a login reply has been loaded.
        /// </summary>
        public XMLLoginData g_loginResponse = new XMLLoginData();
        public XMLRequest g_XMLRequest = new XMLRequest();
        public DataSet g_loginRequest = new DataSet("LoginRequest");
        public DataSet g_XMLResponse = new DataSet("Response");
        public XMLCompany g_Companies = new XMLCompany();
        public XMLPortfolio g_Portfolio = new XMLPortfolio();
        public XMLRegister g_Register = new XMLRegister();
        public DataSet g_Reports = new DataSet("Reports");
        public DataSet g_systemParams = new DataSet("SystemParams");
        public DataSet g_parameters = new DataSet("Parameters");

        /// <summary>
        /// Static and null until the first OutLangData call, so every configuration reads the same
        /// texts.
        /// </summary>
        private static Dictionary<string, string[]> langData;

        public clsConfiguration()
        {
            // GetFields without flags returns public fields only, so the private langData is
            // skipped; a field with no appSettings key keeps its initializer value.
            // Convert.ChangeType turns "2" into 2 for CurrentLanguage, but a key named after a
            // List or DataSet field would throw InvalidCastException, since a string cannot
            // convert to those types.
            foreach (FieldInfo field in GetType().GetFields())
            {
                string value = ConfigurationManager.AppSettings[field.Name];
                if (value != null)
                    field.SetValue(this, Convert.ChangeType(value, field.FieldType));
            }
            // The no-password login request carries only these two columns.
            AddColumns(g_loginRequest.Tables.Add("LoginNoPass"), "UserName", "Lang");
            // Left without columns: ClsReport's filler adds a string column for each child element
            // it meets in a Trade reply.
            g_Reports.Tables.Add("DialyReport");
            g_Reports.Tables.Add("ShareTrades");
            AddColumns(g_systemParams.Tables.Add("Params"), "ParamCode", "DescArb", "DescEng", "ValueFrom", "ValueTo");
            AddColumns(g_parameters.Tables.Add("Parameters"), "MarketOpen", "ComessionRate", "LimitPercent", "RefreshPeriode");
        }

        /// <summary>
        /// DataColumnCollection.Add(name) makes string columns, so every parameter value is kept as
        /// text.
        /// </summary>
        private static void AddColumns(DataTable table, params string[] columns)
        {
            foreach (string column in columns)
                table.Columns.Add(column);
        }

        /// <summary>
        /// The text of a language key in the current language: English for 2, Arabic otherwise.
        /// A key the language file lacks comes back as itself.
        /// </summary>
        public string OutLangData(string key)
        {
            // The first call reads LangData.txt from the program folder. If the file is missing,
            // File.ReadAllLines throws, langData stays null and the next call tries again.
            if (langData == null)
            {
                // Filling a local dictionary first means a read failure never leaves a half-filled
                // table in the shared field.
                Dictionary<string, string[]> data = new Dictionary<string, string[]>();
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LangData.txt")))
                {
                    string[] parts = line.Split('\t');
                    // Only lines with exactly three tab-separated fields count (key, Arabic text,
                    // English text); a later line with the same key replaces the earlier one.
                    if (parts.Length == 3)
                        data[parts[0]] = parts;
                }
                langData = data;
            }
            string[] texts;
            if (!langData.TryGetValue(key, out texts))
                return key;
            // Any value other than 2, including 0 and negative values, picks the Arabic column;
            // for example "btnClose<TAB>A<TAB>Close" gives "Close" only when CurrentLanguage is 2.
            return CurrentLanguage == enuLanguage.ENGLISH ? texts[2] : texts[1];
        }
    }
}
