/*
 * Defines the in-memory shapes of the messages: a base DataSet with helpers that build a named
 * table of string columns and add it to the set, a table type that can be indexed by row, and one
 * subclass per message whose constructor names the set and adds its tables in a fixed order. Table
 * positions follow that order, so moving an AddTable call changes every Tables[i] lookup. Some
 * subclasses also keep a table in a property, so callers can use it without looking it up by name.
 */
using System.ComponentModel;
using System.Data;

namespace Garvevio.XML
{
    /// <summary>
    /// Base of the typed DataSets the replies travel in: each subclass builds its tables in code.
    /// Every column is a string, as the readers parse the texts themselves.
    /// </summary>
    [DesignerCategory("code")]
    public class XMLDataSet : DataSet
    {
        /// <summary>
        /// Plain DataTable form of the generic helper. For example, AddTable("Responce", "NIN",
        /// "State", "RejRes") adds a table with three string columns in that order.
        /// </summary>
        protected DataTable AddTable(string name, params string[] columns)
        {
            return AddTable<DataTable>(name, columns);
        }

        /// <summary>
        /// Creates T, names it, adds one string column per name in the given order, then registers
        /// the table in Tables. A name used twice in one table, or a table name used twice in one
        /// set, makes Add throw. With no column names the table is added empty.
        /// </summary>
        protected T AddTable<T>(string name, params string[] columns) where T : DataTable, new()
        {
            T table = new T();
            table.TableName = name;
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            Tables.Add(table);
            return table;
        }
    }

    /// <summary>A table whose rows can be read by position: AgentInfo[0]["Name"].</summary>
    public class XMLTable : DataTable
    {
        /// <summary>
        /// Reads through Rows, so an index outside 0 to Rows.Count - 1 throws just as Rows does.
        /// </summary>
        public DataRow this[int index]
        {
            get { return Rows[index]; }
        }
    }

    public class XMLOrders : XMLDataSet
    {
        public XMLOrders()
        {
            DataSetName = "XMLOrders";
            // Orders must stay Tables[0]: the main windows look orders up by serial there.
            AddTable("Orders", "OrdType", "NIN", "CmpCode", "ShrsNo", "ShrPrc", "CreatedBy", "EntryTime", "EntryDate",
                "Status", "ExeShrs", "RemShrs", "SL_NO", "DealAcc", "StateDesc", "OrdDate", "FixStatus", "ArbCode",
                "MarketPrice", "OrderValidity", "OrderValidityDesc", "ExpirationDateTime", "AvgPrice", "StopPrice",
                "FixType", "IsFundedOrder", "FundAmount", "CashBalance", "ActualFund", "RemainingFund", "InitRiskFees",
                "RemainingRiskFees", "RiskFeesType", "DisclosedVolume", "Name", "AccumTradingFees", "TotalTradingFees");
            // Added second, so it sits at Tables[1].
            AddTable("MultyOrders", "NIN", "State", "NewSLNO", "RejRes");
        }
    }

    public class XMLPortfolio : XMLDataSet
    {
        public XMLPortfolio()
        {
            DataSetName = "XMLPortfolio";
            // One row per holding; numeric values such as MkVal and Total are also kept as text.
            AddTable("NINShrs", "NINId", "CAcc", "Cmp", "Cmp_arb", "ShrsNo", "MkVal", "MlValD", "Balance", "Total",
                "ShareInMarket", "Name");
        }
    }

    public class XMLCompany : XMLDataSet
    {
        public XMLCompany()
        {
            DataSetName = "XMLCompany";
            // CompCode must stay column 0 and CMPArabCode column 1.
            Companies = AddTable("Companies", "CompCode", "CMPArabCode", "CMPEngName", "CodeType", "ISETF", "NoLimit",
                "FaceValue", "CommPercentage", "ProfitPercentage", "AccruedDays", "limmitUp", "limmitDown");
            AddTable("CMPDetails", "CompCode", "NoLimit", "LimmitUp", "LimmitDown", "ChangeValue", "ChangePerc",
                "HighPrice", "LowPrice", "COLOR", "AskPrc", "BPrc", "CloPrc", "TotVol", "LstTrd", "AcceptMar");
            AddTable("MarketData", "MarState", "ChangePercSign", "ChangePerc", "SucessOrdersNum", "TotalMarketAmount",
                "MarketIndicator", "SharesNumber");
            // The four depth tables share one two-column layout and are added after MarketData, so
            // they sit at Tables[3] through Tables[6].
            foreach (string depth in new string[] { "MarketPriceBuy", "MarketPriceSell", "MarketOrderBuy", "MarketOrderSell1" })
                AddTable(depth, "Price", "Volum");
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps callers from replacing the
        /// reference.
        /// </summary>
        public DataTable Companies { get; private set; }
    }

    public class XMLRegister : XMLDataSet
    {
        public XMLRegister()
        {
            DataSetName = "XMLRegister";
            // The three lists share the NIN/Name layout: frmRegisterSelect checks an AllNins row
            // when its NIN text matches an Active row, and maps list item i to AllNins row i.
            foreach (string list in new string[] { "Active", "InActive", "AllNins" })
                AddTable(list, "NIN", "Name");
            // frmRegisterSelect clears this table and refills it from the reply's Responce
            // elements on every successful save.
            AddTable("Responce", "NIN", "State", "RejRes");
        }
    }

    public class XMLLoginData : XMLDataSet
    {
        public XMLLoginData()
        {
            DataSetName = "XMLLoginData";
            AddTable("LogResponse", "InvestorType", "SessionID", "ResCode", "ResDesc");
            // Typed as XMLTable so rows can be read as Accounts[0]["NIN"]. LogResponse is a plain
            // table reached by name.
            Accounts = AddTable<XMLTable>("Accounts", "NIN", "Name", "Name_Eng", "Mobile", "PersonalId", "HomeTel", "WorkTel",
                "FaxTel", "POBOX", "Title", "NATIONALITY", "Nationality_Eng");
            AgentInfo = AddTable<XMLTable>("AgentInfo", "Name", "Name_Eng");
        }

        public XMLTable Accounts { get; private set; }
        public XMLTable AgentInfo { get; private set; }
    }

    /// <summary>The request envelope built as rows before clsHTTP.strXML turns it into text.</summary>
    public class XMLRequest : XMLDataSet
    {
        public XMLRequest()
        {
            DataSetName = "XMLRequest";
            // frmRegisterSelect writes the same envelope as text, with Srv, Message, Version and
            // LstLogin in that order and no AppId.
            Request = AddTable("Request", "Srv", "Message", "Version", "LstLogin", "AppId");
        }

        public DataTable Request { get; private set; }
    }
}
