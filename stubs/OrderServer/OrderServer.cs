// Stand-in for the brokerage order server that the Garvevio client posts its XML requests to
// (config.strURLOrder). The real server is not available; this one keeps users, accounts, cash,
// holdings, instruments, orders and trades in memory, loaded from seed.xml, and answers every
// request kind the client sends. It dispatches on <Srv> with the request codes of the MSG_* keys
// in the shared App.config. Run: OrderServer.exe PORT [SEED_PATH] (listens on http://127.0.0.1:PORT/).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace Garvevio.Stubs
{
    public class OrderServer
    {
        class User { public string Name, Password, Type, AgentName, AgentNameEng; public List<string> Nins = new List<string>(); }
        class Account { public string Nin; public XmlElement Seed; public decimal Cash, Credit; public string Active; public Dictionary<string, int> Hold = new Dictionary<string, int>(); }
        class Instrument { public string Code, Arb, Eng, Type, NoLimit, Etf; public decimal Last, Close, High, Low, Up, Down, Face, Comm, Profit; public int Accrued; public long Volume; }
        class Order
        {
            public int SlNo, Qty, Exe, FixType, Disclosed; public string Nin, Sym, Side, User, Status, Validity; public decimal Price, Stop, ExeValue, Fees;
            public DateTime Entered, Expiry;
            public bool Live { get { return Status == "OPN" || Status == "PEX"; } }
            public int Rem { get { return Live ? Qty - Exe : 0; } }
            public Order Copy() { return (Order)MemberwiseClone(); }
        }
        class Trade { public int No, SlNo, Qty; public string Nin, Sym, Side; public decimal Price, Value, Comm; public DateTime Time; }
        class Move { public string Nin, Desc, Detail; public DateTime Time; public decimal Amount; }
        class Op { public string Nin, Kind, Sym, Side; public int SlNo, Qty; public decimal Price; public DateTime Time; }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly Dictionary<string, string> codes = new Dictionary<string, string>();
        readonly Dictionary<string, User> users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly Dictionary<string, Instrument> instruments = new Dictionary<string, Instrument>();
        readonly Dictionary<string, User> sessions = new Dictionary<string, User>();
        readonly List<Order> orders = new List<Order>();
        readonly List<Trade> trades = new List<Trade>();
        readonly List<Move> moves = new List<Move>();
        readonly List<Op> ops = new List<Op>();
        XmlElement market, paramsNode;
        int nextSlNo = 1001, nextTradeNo = 1;
        string langEnglish, dayTom, byDate;
        HttpListener listener;

        public static void Main(string[] args)
        {
            OrderServer server = new OrderServer();
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            server.Start(int.Parse(args[0]), seed);
            Console.WriteLine("OrderServer listening on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads the seed file and starts answering on http://127.0.0.1:port/.</summary>
        public void Start(int port, string seedPath)
        {
            Load(seedPath);
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread loop = new Thread(Listen);
            loop.IsBackground = true;
            loop.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(delegate { Serve(ctx); });
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                body = r.ReadToEnd();
            string reply;
            lock (this)
            {
                try { reply = Handle(body); }
                catch (Exception ex) { reply = Error(1, ex.Message); }
            }
            byte[] bytes = new UTF8Encoding(false).GetBytes(reply);
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // ---------------------------------------------------------------- seed and settings

        static string Setting(string key)
        {
            // The hosting process's config first (the exe, or a test host sharing App.config),
            // else this assembly's own OrderServer.exe.config.
            string v = ConfigurationManager.AppSettings[key];
            if (v != null) return v;
            KeyValueConfigurationElement e = ConfigurationManager.OpenExeConfiguration(typeof(OrderServer).Assembly.Location).AppSettings.Settings[key];
            return e == null ? null : e.Value;
        }

        void Load(string seedPath)
        {
            foreach (string key in new[] { "MSG_LOGIN", "MSG_LOGIN_NO_PASS", "MSG_System_Params", "MSG_MARKET_STATUS", "MSG_BALANCE_REQUEST",
                "MSG_GET_MARKET_VAL", "MSG_GET_FUND_PARAMETERS", "MSG_GET_BALANCE_DETAILS", "MSG_GET_PORTFOLIO", "MSG_GET_ORDERS",
                "MSG_GET_ORDERS_BY_USER", "MSG_SAVE_ORDER", "MSG_SAVE_MULTIPLE_ORDER", "MSG_UPDATE_ORDER", "MSG_CANCEL_ORDER",
                "MSG_CANCEL_ORDERS", "MSG_GET_INV_REG", "MSG_CHANGE_PASS", "MSG_GET_DIALY_TRADES", "MSG_GET_COMPANIES",
                "MSG_GET_COMPANY_DETAILS", "MSG_GET_MARKET_DEPTH", "MSG_GET_SHARE_TRADES", "MSG_SAVE_INV_REG",
                "MSG_GET_ACCOUNT_STATEMENT", "MSG_GET_OPERATIONAL_STATEMENT", "MSG_GET_BILLS", "MSG_GET_ORDER_STATUS" })
                codes[Setting(key)] = key;
            langEnglish = Setting("LNG_ENGLISH");
            dayTom = Setting("MSG_GET_DAY_TOM_ORDERS");
            byDate = Setting("MSG_BY_DATE");

            XmlDocument seed = new XmlDocument();
            seed.Load(seedPath);
            market = (XmlElement)seed.SelectSingleNode("/Seed/Market");
            paramsNode = (XmlElement)seed.SelectSingleNode("/Seed/Params");
            DateTime openDate = DateTime.ParseExact(market.GetAttribute("OpenDate"), "yyyy-MM-dd", Inv);
            foreach (XmlElement u in seed.SelectNodes("/Seed/Users/User"))
            {
                User user = new User { Name = u.GetAttribute("Name"), Password = u.GetAttribute("Password"), Type = u.GetAttribute("Type"),
                    AgentName = u.GetAttribute("AgentName"), AgentNameEng = u.GetAttribute("AgentNameEng") };
                foreach (XmlElement n in u.SelectNodes("Nin")) user.Nins.Add(n.InnerText);
                users[user.Name] = user;
            }
            foreach (XmlElement a in seed.SelectNodes("/Seed/Accounts/Account"))
            {
                Account acc = new Account { Nin = a.GetAttribute("NIN"), Seed = a, Cash = Dec(a.GetAttribute("Cash")),
                    Credit = Dec(a.GetAttribute("Credit")), Active = a.GetAttribute("Active") };
                foreach (XmlElement h in a.SelectNodes("Holding")) acc.Hold[h.GetAttribute("Sym")] = int.Parse(h.GetAttribute("Qty"));
                accounts[acc.Nin] = acc;
                moves.Add(new Move { Nin = acc.Nin, Time = openDate, Desc = "Opening deposit|إيداع افتتاحي", Detail = "", Amount = acc.Cash });
            }
            foreach (XmlElement i in seed.SelectNodes("/Seed/Instruments/Instrument"))
            {
                Instrument ins = new Instrument { Code = i.GetAttribute("Code"), Arb = i.GetAttribute("Arb"), Eng = i.GetAttribute("Eng"),
                    Type = i.GetAttribute("Type"), NoLimit = i.GetAttribute("NoLimit"), Etf = i.GetAttribute("ISETF"),
                    Last = Dec(i.GetAttribute("Last")), Close = Dec(i.GetAttribute("Close")), High = Dec(i.GetAttribute("High")),
                    Low = Dec(i.GetAttribute("Low")), Up = Dec(i.GetAttribute("LimitUp")), Down = Dec(i.GetAttribute("LimitDown")),
                    Face = Dec(i.GetAttribute("FaceValue")), Comm = Dec(i.GetAttribute("Comm")), Profit = Dec(i.GetAttribute("Profit")),
                    Accrued = int.Parse(i.GetAttribute("AccruedDays")), Volume = long.Parse(i.GetAttribute("Volume")) };
                instruments[ins.Code] = ins;
            }
        }

        // ---------------------------------------------------------------- helpers

        // Numbers may come formatted by the client's culture (e.g. Arabic decimal separator).
        static decimal Dec(string s)
        {
            s = (s ?? "").Trim().Replace('\u066B', '.').Replace(',', '.');
            return s == "" ? 0 : decimal.Parse(s, NumberStyles.Number, Inv);
        }
        static string Money(decimal d) { return Math.Round(d, 2).ToString("0.00", Inv); }
        static string Num(decimal d) { return d.ToString("0.####", Inv); }
        static string E(string tag, object value)
        {
            string v = value is decimal ? Num((decimal)value) : Convert.ToString(value, Inv);
            return "<" + tag + ">" + SecurityElement.Escape(v ?? "") + "</" + tag + ">";
        }
        static string V(XmlDocument d, string tag)
        {
            XmlNodeList l = d.GetElementsByTagName(tag);
            return l.Count > 0 ? l[0].InnerText.Trim() : "";
        }
        static string Error(int code, string desc) { return "<Response>" + E("ResCode", code) + E("ResDesc", desc) + "</Response>"; }
        static string Ok(string inner) { return "<Response><ResCode>0</ResCode><ResDesc></ResDesc>" + inner + "</Response>"; }
        // Texts kept as "english|arabic".
        static string T(bool en, string both) { string[] p = both.Split('|'); return en ? p[0] : p[1]; }
        static DateTime Day(string s) { return DateTime.ParseExact(s, "yyyy-MM-dd", Inv); }

        string Name(string nin, bool en) { Account a; return accounts.TryGetValue(nin, out a) ? a.Seed.GetAttribute(en ? "Name_Eng" : "Name") : ""; }
        decimal Rate(Instrument ins) { return ins.Type == "SHRS" ? Dec(market.GetAttribute("Commission")) : ins.Comm; }
        // Non-share instruments are priced as a percentage of face value.
        decimal Value(Instrument ins, int qty, decimal price) { return Math.Round(qty * price * (ins.Type == "SHRS" ? 1 : ins.Face / 100), 2); }
        decimal ReservePrice(Order o) { return o.Price > 0 ? o.Price : instruments[o.Sym].Last; }
        decimal Reserved(string nin, Order except)
        {
            return orders.Where(o => o.Nin == nin && o.Side == "BUY" && o.Live && o != except)
                .Sum(o => { Instrument i = instruments[o.Sym]; decimal v = Value(i, o.Rem, ReservePrice(o)); return v + v * Rate(i); });
        }
        int InSells(string nin, string sym, Order except)
        {
            return orders.Where(o => o.Nin == nin && o.Sym == sym && o.Side == "SELL" && o.Live && o != except).Sum(o => o.Rem);
        }
        int Held(Account a, string sym) { int q; return a.Hold.TryGetValue(sym, out q) ? q : 0; }

        // ---------------------------------------------------------------- dispatch

        string Handle(string body)
        {
            XmlDocument d = new XmlDocument();
            d.XmlResolver = null;
            try { d.LoadXml(body.Trim().TrimStart('\uFEFF')); }
            catch { return Error(1, "Malformed request"); }
            string key;
            if (!codes.TryGetValue(V(d, "Srv"), out key)) return Error(1, "Unknown service " + V(d, "Srv"));
            bool en = V(d, "Lang") == langEnglish;
            switch (key)
            {
                case "MSG_LOGIN": return Login(d, en, false);
                case "MSG_LOGIN_NO_PASS": return Login(d, en, true);
                case "MSG_MARKET_STATUS": return "<Response><MarketStatus>" + E("Status", market.GetAttribute("Status")) + "</MarketStatus></Response>";
                case "MSG_GET_INV_REG": return InvReg(d, en, false);
                case "MSG_SAVE_INV_REG": return InvReg(d, en, true);
            }
            User user;
            if (!sessions.TryGetValue(V(d, "SessionID"), out user)) return Error(9, T(en, "Session expired, please log in again|انتهت الجلسة، يرجى الدخول مجددا"));
            string nin = V(d, "NIN");
            switch (key)
            {
                case "MSG_System_Params": return SystemParams(d);
                case "MSG_CHANGE_PASS": return ChangePass(d, en, user);
                case "MSG_GET_ORDERS_BY_USER": return OrdersByUser(d, en, user);
                case "MSG_SAVE_ORDER": return SaveOrder(d, en, user);
                case "MSG_SAVE_MULTIPLE_ORDER": return SaveMulti(d, en, user);
                case "MSG_UPDATE_ORDER": return UpdateOrder(d, en, user);
                case "MSG_CANCEL_ORDER":
                case "MSG_CANCEL_ORDERS": return Cancel(d, en, user);
                case "MSG_GET_COMPANIES": return Companies();
                case "MSG_GET_COMPANY_DETAILS": return CompanyDetails(d);
                case "MSG_GET_MARKET_DEPTH": return Depth(d);
                case "MSG_GET_SHARE_TRADES": return ShareTrades(d, en);
                case "MSG_GET_OPERATIONAL_STATEMENT": return OperationalStatement(d, en, user);
                case "MSG_GET_ORDER_STATUS": return OrderStatus(d, en, user);
                case "MSG_GET_PORTFOLIO":
                    if (V(d, "Mode") != "BYNIN") return Portfolio(user.Nins, en);
                    break;
                case "MSG_GET_DIALY_TRADES":
                case "MSG_GET_BILLS":
                    if (V(d, "Mode") == "BYUSER" || nin == "") return Trades(d, en, key == "MSG_GET_BILLS", user.Nins);
                    break;
            }
            if (!user.Nins.Contains(nin)) return Error(10, T(en, "Account not allowed|الحساب غير مسموح"));
            Account acc = accounts[nin];
            switch (key)
            {
                case "MSG_BALANCE_REQUEST": return "<Response>" + E("Balance", Money(acc.Cash - Reserved(nin, null))) + "</Response>";
                case "MSG_GET_MARKET_VAL":
                    return "<Response><PortValResponse>" + E("Val", Money(acc.Hold.Sum(h => Value(instruments[h.Key], h.Value, instruments[h.Key].Last)))) + "</PortValResponse></Response>";
                case "MSG_GET_FUND_PARAMETERS": return Fund(acc);
                case "MSG_GET_BALANCE_DETAILS": return BalanceDetails(acc, en);
                case "MSG_GET_PORTFOLIO": return Portfolio(new List<string> { nin }, en);
                case "MSG_GET_ORDERS": return Orders(d, en, nin);
                case "MSG_GET_DIALY_TRADES": return Trades(d, en, false, new List<string> { nin });
                case "MSG_GET_BILLS": return Trades(d, en, true, new List<string> { nin });
                case "MSG_GET_ACCOUNT_STATEMENT": return Statement(d, en, acc);
            }
            return Error(1, "Unhandled service " + key);
        }

        // ---------------------------------------------------------------- login, registration, password

        string Login(XmlDocument d, bool en, bool noPass)
        {
            string name = V(d, "UserName");
            if (name == "" && noPass)
            {
                // The password-less request may carry its LoginNoPass data as escaped text in <Message>.
                XmlDocument inner = new XmlDocument();
                inner.XmlResolver = null;
                inner.LoadXml(V(d, "Message").TrimStart('\uFEFF'));
                name = V(inner, "UserName");
                en = V(inner, "Lang") == langEnglish;
            }
            User user;
            if (!users.TryGetValue(name, out user) && noPass)
                user = users.Values.FirstOrDefault(u => u.Type == "investor" && u.Nins.Contains(name));
            if (user == null) return Error(2, T(en, "Unknown user name|اسم المستخدم غير معروف"));
            if (!noPass && user.Password != V(d, "Password")) return Error(4, T(en, "Wrong password|كلمة المرور غير صحيحة"));
            string session = Guid.NewGuid().ToString("N");
            sessions[session] = user;
            StringBuilder sb = new StringBuilder("<Response><ResCode>0</ResCode><ResDesc>OK</ResDesc><Message>\n");
            sb.Append("<LogResponse>" + E("SessionID", session) + E("InvestorType", user.Type) + "</LogResponse>");
            foreach (string nin in user.Nins)
            {
                Account a = accounts[nin];
                if (a.Active == "N") continue;
                sb.Append("<Accounts>" + E("NIN", nin));
                foreach (string f in new[] { "Name", "Name_Eng", "Mobile", "NATIONALITY", "Nationality_Eng", "PersonalId", "HomeTel", "WorkTel", "FaxTel", "POBOX", "Title" })
                    sb.Append(E(f, a.Seed.GetAttribute(f)));
                sb.Append("</Accounts>");
            }
            if (user.AgentName != "") sb.Append("<AgentInfo>" + E("Name", user.AgentName) + E("Name_Eng", user.AgentNameEng) + "</AgentInfo>");
            return sb.Append("</Message></Response>").ToString();
        }

        // Registration lookup (GetMultiInvRequest) and save (SaveInvRegRequest): NIN + e-trade password.
        string InvReg(XmlDocument d, bool en, bool save)
        {
            string nin = V(d, "NIN");
            User user;
            if (!users.TryGetValue(nin, out user))
                user = users.Values.FirstOrDefault(u => (u.Type == "multi_investor" || u.Type == "investor") && u.Nins.Contains(nin));
            if (user == null) return Error(7, T(en, "Unknown investor number|رقم المساهم غير معروف"));
            if (user.Password != V(d, "EtradePass")) return Error(29, T(en, "Wrong password|كلمة المرور غير صحيحة"));
            StringBuilder sb = new StringBuilder();
            if (save)
            {
                List<string> chosen = d.GetElementsByTagName("SelNIN").Cast<XmlNode>().Select(n => n.InnerText.Trim()).ToList();
                foreach (string c in chosen.Where(c => !user.Nins.Contains(c)))
                    sb.Append("<Responce>" + E("NIN", c) + E("State", T(en, "Rejected|مرفوض")) + E("RejRes", T(en, "Not an account of this investor|ليس من حسابات هذا المساهم")) + "</Responce>");
                foreach (string n in user.Nins)
                {
                    accounts[n].Active = chosen.Contains(n) ? "Y" : "N";
                    sb.Append("<Responce>" + E("NIN", n) + E("State", T(en, chosen.Contains(n) ? "Active|فعال" : "Inactive|غير فعال")) + E("RejRes", "") + "</Responce>");
                }
                return Ok(sb.ToString());
            }
            Func<IEnumerable<string>, string> list = ns => string.Concat(ns.Select(n => "<Investor>" + E("NIN", n) + E("Name", Name(n, en)) + "</Investor>"));
            sb.Append(E("InvStatus", user.Nins.Any(n => accounts[n].Active == "Y") ? "0" : "1"));
            sb.Append("<Active>" + list(user.Nins.Where(n => accounts[n].Active == "Y")) + "</Active>");
            sb.Append("<InActive>" + list(user.Nins.Where(n => accounts[n].Active != "Y")) + "</InActive>");
            sb.Append("<AllNins>" + list(user.Nins) + "</AllNins>");
            return Ok(sb.ToString());
        }

        string ChangePass(XmlDocument d, bool en, User user)
        {
            if (user.Password != V(d, "OldPass")) return Error(4, T(en, "Wrong password|كلمة المرور غير صحيحة"));
            if (V(d, "NewPass") == "") return Error(5, T(en, "Empty password|كلمة المرور فارغة"));
            user.Password = V(d, "NewPass");
            return Ok("");
        }

        string SystemParams(XmlDocument d)
        {
            string code = V(d, "ByParam");
            StringBuilder sb = new StringBuilder("<Response><Params>");
            foreach (XmlElement p in paramsNode.SelectNodes("Param"))
                if (code == "" || p.GetAttribute("Code") == code)
                    sb.Append("<Param>" + E("ParamCode", p.GetAttribute("Code")) + E("ParamDescArb", p.GetAttribute("Arb")) + E("ParamDescEng", p.GetAttribute("Eng"))
                        + E("ParamValueFrom", p.GetAttribute("From")) + E("ParamValueTo", p.GetAttribute("To")) + "</Param>");
            return sb.Append("</Params></Response>").ToString();
        }

        // ---------------------------------------------------------------- cash and holdings

        string Fund(Account a)
        {
            decimal reserved = Reserved(a.Nin, null);
            string yes = a.Credit > 0 ? "Y" : "N";
            string s = "<Response><BalDlsResponse>" + E("IsFundClient", yes) + E("IsActiveFundClient", yes) + E("isActive", "Y") + E("IsOrdersEnabled", "Y")
                + E("CollectedBalance", Money(Math.Max(0, a.Cash))) + E("CashBalanceNotCollected", "0.00")
                + E("CreditRatio", Money(a.Credit > 0 ? 100 : 0)) + E("FundedAmountInMarket", Money(Math.Max(0, reserved - Math.Max(0, a.Cash))));
            if (a.Credit > 0)
            {
                decimal debt = Math.Max(0, -a.Cash);
                s += E("FundAvailableCredit", Money(a.Credit - debt)) + E("FundDebt", Money(debt)) + E("ActualFunded", Money(debt))
                    + E("RiskFeesType", "0") + E("RiskFeesValue", "0");
            }
            return s + "</BalDlsResponse></Response>";
        }

        string BalanceDetails(Account a, bool en)
        {
            decimal reserved = Reserved(a.Nin, null);
            decimal today = moves.Where(m => m.Nin == a.Nin && m.Time.Date == DateTime.Today).Sum(m => m.Amount);
            return "<Response><BalDlsResponse>" + E("Name", a.Seed.GetAttribute(en ? "Name_Eng" : "Name")) + E("CurrentBal", Money(a.Cash))
                + E("ChqColl", "0.00") + E("BUYBal", Money(reserved)) + E("T3Bal", "0.00") + E("OnLineBal", Money(today))
                + E("TodayDepo", "0.00") + E("TradeBal", Money(a.Cash - reserved)) + E("TodayDepos", "0.00")
                + E("AllowedBal", Money(Math.Max(0, a.Cash - reserved))) + "</BalDlsResponse></Response>";
        }

        string Portfolio(List<string> nins, bool en)
        {
            StringBuilder sb = new StringBuilder("<Response>");
            foreach (string nin in nins)
            {
                Account a = accounts[nin];
                sb.Append("<NINShrs>" + E("NIN", nin) + E("Cur_Bal", Money(a.Cash)));
                foreach (KeyValuePair<string, int> h in a.Hold.Where(h => h.Value > 0))
                {
                    Instrument i = instruments[h.Key];
                    sb.Append("<PfItem>" + E("CAcc", nin) + E("Cmp", i.Code) + E("Cmp_arb", en ? i.Eng : i.Arb) + E("ShrsNo", h.Value)
                        + E("MkVal", Money(Value(i, h.Value, i.Last))) + E("ShareInMarket", InSells(nin, h.Key, null)) + "</PfItem>");
                }
                sb.Append("</NINShrs>");
            }
            return sb.Append("</Response>").ToString();
        }

        // ---------------------------------------------------------------- orders

        string OrderXml(Order o, bool en)
        {
            Instrument i = instruments[o.Sym];
            string state = o.Status == "CAN" ? "Cancelled|ملغي" : o.Status == "COMP" ? "Executed|منفذ" : o.Exe > 0 ? "Partially executed|منفذ جزئيا" : "Open|مفتوح";
            string validity = o.Validity == "1" ? "GTC|حتى الإلغاء" : o.Validity == "6" ? "GTD|حتى تاريخ" : "Day|يومي";
            return "<Order>" + E("SL_NO", o.SlNo) + E("OrdType", o.Side == "BUY" ? T(en, "BUY|شراء") : T(en, "SELL|بيع")) + E("NIN", o.Nin)
                + E("CmpCode", o.Sym) + E("ArbCode", i.Arb) + E("ShrsNo", o.Qty) + E("ExeShrs", o.Exe) + E("RemShrs", o.Rem)
                + E("ShrPrc", o.Price) + E("AvgPrice", o.Exe > 0 ? Math.Round(o.ExeValue / o.Exe, 4) : 0m) + E("MarketPrice", o.Price < 0 ? "Y" : "N")
                + E("FixType", o.FixType) + E("StopPrice", o.Stop) + E("DisclosedVolume", o.Disclosed) + E("Status", o.Status)
                + E("StateDesc", T(en, state)) + E("FixStatus", "") + E("OrderValidity", o.Validity) + E("OrderValidityDesc", T(en, validity))
                + E("OrdDate", o.Entered.ToString("dd/MM/yyyy", Inv)) + E("ExpirationDateTime", o.Expiry.ToString("dd-MM-yyyy", Inv))
                + E("EntryDate", o.Entered.ToString("dd/MM/yyyy", Inv)) + E("EntryTime", o.Entered.ToString("HH:mm:ss", Inv))
                + E("CreatedBy", o.User) + E("DealAcc", o.Nin) + E("IsFundedOrder", "N") + E("FundAmount", "0") + E("CashBalance", "0")
                + E("ActualFund", "0") + E("RemainingFund", "0") + E("InitRiskFees", "0") + E("RemainingRiskFees", "0") + E("RiskFeesType", "0")
                + E("AcumTradingFees", Money(o.Fees)) + E("TotalTradingFees", Money(o.Fees)) + "</Order>";
        }

        // Searchway DAY_TOM: live orders and today's finished ones; BY_DATE: orders entered that day.
        bool Wanted(Order o, string way, string date, string slNo)
        {
            if (slNo != "") return o.SlNo.ToString(Inv) == slNo;
            if (way == byDate && date != "") return o.Entered.Date == Day(date);
            return o.Live || o.Entered.Date == DateTime.Today;
        }

        string Orders(XmlDocument d, bool en, string nin)
        {
            StringBuilder sb = new StringBuilder("<Response>" + E("MinDiscloseVolume", market.GetAttribute("MinDiscloseVolume")) + "<Orders>");
            foreach (Order o in orders.Where(o => o.Nin == nin && Wanted(o, V(d, "Searchway"), V(d, "ByDate"), V(d, "BySlNO"))))
                sb.Append(OrderXml(o, en));
            return sb.Append("</Orders></Response>").ToString();
        }

        string OrdersByUser(XmlDocument d, bool en, User user)
        {
            StringBuilder sb = new StringBuilder("<Response>" + E("MinDiscloseVolume", market.GetAttribute("MinDiscloseVolume")));
            foreach (string nin in user.Nins)
            {
                List<Order> list = orders.Where(o => o.Nin == nin && Wanted(o, V(d, "SearchWay"), V(d, "Date"), "")).ToList();
                if (list.Count == 0) continue;
                sb.Append("<InvOrders>" + E("NIN", nin) + E("Name", Name(nin, en)));
                foreach (Order o in list) sb.Append(OrderXml(o, en));
                sb.Append("</InvOrders>");
            }
            return sb.Append("</Response>").ToString();
        }

        // Fills quantity, price, type and validity of o from a save/update request and checks them against
        // the account, leaving out the reservation of the order being replaced; "" when acceptable.
        string Check(XmlDocument d, bool en, Order o, Order replaced, string qtyTag)
        {
            Instrument ins;
            if (!instruments.TryGetValue(o.Sym, out ins)) return T(en, "Unknown symbol|رمز غير معروف");
            decimal qty = Dec(V(d, qtyTag));
            if (qty <= 0 || qty != Math.Floor(qty)) return T(en, "Invalid quantity|كمية غير صحيحة");
            o.Qty = (int)qty;
            if (o.Qty <= o.Exe) return T(en, "Quantity must exceed the executed quantity|يجب أن تزيد الكمية عن المنفذ");
            o.FixType = V(d, "FixType") == "" ? 2 : int.Parse(V(d, "FixType"));
            bool marketPrice = V(d, "MkPrc").ToUpper() == "Y" || o.FixType == 1 || o.FixType == 3 || Dec(V(d, "ShrPrc")) < 0;
            o.Price = marketPrice ? -1 : Dec(V(d, "ShrPrc"));
            o.Stop = Dec(V(d, "StopPrice"));
            o.Disclosed = (int)Dec(V(d, "DiscloseVolume"));
            o.Validity = V(d, "OrdVald") == "" ? "0" : V(d, "OrdVald");
            o.Expiry = o.Validity == "6" ? DateTime.ParseExact(V(d, "ExpirationDateTime"), "yyyyMMdd", Inv) : o.Entered.Date;
            if (o.Validity == "6" && o.Expiry <= DateTime.Today) return T(en, "Expiry date must be after today|تاريخ الانتهاء يجب أن يكون بعد اليوم");
            if (!marketPrice && o.Price <= 0) return T(en, "Invalid price|سعر غير صحيح");
            if (!marketPrice && ins.NoLimit == "N" && (o.Price > ins.Up || o.Price < ins.Down))
                return T(en, "Price outside the allowed limits|السعر خارج الحدود المسموحة");
            Account a = accounts[o.Nin];
            if (o.Side == "BUY")
            {
                decimal v = Value(ins, o.Qty - o.Exe, ReservePrice(o));
                if (v + v * Rate(ins) > a.Cash - Reserved(o.Nin, replaced) + a.Credit) return T(en, "Insufficient balance|الرصيد غير كاف");
            }
            else if (o.Qty - o.Exe > Held(a, o.Sym) - InSells(o.Nin, o.Sym, replaced))
                return T(en, "Insufficient shares|عدد الأسهم غير كاف");
            return "";
        }

        // A market order, or a limit order crossing the last price, executes at once at the last price.
        void TryExecute(Order o)
        {
            Instrument ins = instruments[o.Sym];
            if (o.FixType == 3 || o.FixType == 4) return; // stop orders wait for their trigger
            if (o.Price > 0 && (o.Side == "BUY" ? o.Price < ins.Last : o.Price > ins.Last)) return;
            int qty = o.Rem;
            decimal value = Value(ins, qty, ins.Last), comm = Math.Round(value * Rate(ins), 2);
            Account a = accounts[o.Nin];
            DateTime now = DateTime.Now;
            decimal amount = o.Side == "BUY" ? -(value + comm) : value - comm;
            a.Cash += amount;
            a.Hold[o.Sym] = Held(a, o.Sym) + (o.Side == "BUY" ? qty : -qty);
            o.Exe += qty;
            o.ExeValue += qty * ins.Last;
            o.Fees += comm;
            o.Status = "COMP";
            ins.Volume += qty;
            Trade t = new Trade { No = nextTradeNo++, SlNo = o.SlNo, Nin = o.Nin, Sym = o.Sym, Side = o.Side, Qty = qty, Price = ins.Last, Value = value, Comm = comm, Time = now };
            trades.Add(t);
            moves.Add(new Move { Nin = o.Nin, Time = now, Amount = amount,
                Desc = o.Side == "BUY" ? "Buy|شراء" : "Sell|بيع", Detail = " " + qty + " " + o.Sym + " @ " + Num(ins.Last) + " #" + t.No });
            Log(o, "EXEC", qty, ins.Last);
        }

        void Log(Order o, string kind, int qty, decimal price)
        {
            ops.Add(new Op { Nin = o.Nin, SlNo = o.SlNo, Kind = kind, Sym = o.Sym, Side = o.Side, Qty = qty, Price = price, Time = DateTime.Now });
        }

        Order NewOrder(XmlDocument d, User user, string nin)
        {
            return new Order { SlNo = 0, Nin = nin, Sym = V(d, "Sym"), Side = V(d, "OrdType").ToUpper().StartsWith("S") || V(d, "OrdType").Contains("بيع") ? "SELL" : "BUY",
                User = user.Name, Status = "OPN", Entered = DateTime.Now };
        }

        void Place(Order o)
        {
            o.SlNo = nextSlNo++;
            orders.Add(o);
            Log(o, "NEW", o.Qty, o.Price);
            TryExecute(o);
        }

        string SaveOrder(XmlDocument d, bool en, User user)
        {
            string nin = V(d, "NIN");
            if (!user.Nins.Contains(nin)) return Error(10, T(en, "Account not allowed|الحساب غير مسموح"));
            Order o = NewOrder(d, user, nin);
            string err = Check(d, en, o, null, "ShrsNo");
            if (err != "") return Error(11, err);
            Place(o);
            return Ok(E("NewSLNO", o.SlNo));
        }

        // One order for each <NIN>; ShrsNo -1 buys as many as the account's balance allows.
        string SaveMulti(XmlDocument d, bool en, User user)
        {
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode n in d.GetElementsByTagName("NIN").Cast<XmlNode>().ToList())
            {
                string nin = n.InnerText.Trim(), err = "";
                Order o = NewOrder(d, user, nin);
                if (!user.Nins.Contains(nin)) err = T(en, "Account not allowed|الحساب غير مسموح");
                else if (V(d, "ShrsNo") == "-1" && instruments.ContainsKey(o.Sym))
                {
                    Instrument ins = instruments[o.Sym];
                    Account a = accounts[nin];
                    decimal price = V(d, "MkPrc").ToUpper() == "Y" || Dec(V(d, "ShrPrc")) <= 0 ? ins.Last : Dec(V(d, "ShrPrc"));
                    decimal unit = Value(ins, 1, price) * (1 + Rate(ins));
                    XmlDocument one = (XmlDocument)d.Clone();
                    one.GetElementsByTagName("ShrsNo")[0].InnerText = Math.Floor((a.Cash - Reserved(nin, null) + a.Credit) / unit).ToString(Inv);
                    err = Check(one, en, o, null, "ShrsNo");
                }
                else err = Check(d, en, o, null, "ShrsNo");
                if (err == "") Place(o);
                sb.Append("<OrdState>" + E("NIN", nin) + E("State", err == "" ? T(en, "Accepted|مقبول") : T(en, "Rejected|مرفوض"))
                    + E("NewSLNO", err == "" ? o.SlNo.ToString(Inv) : "") + E("RejRes", err) + "</OrdState>");
            }
            return Ok(sb.ToString());
        }

        Order Find(string slNo, User user)
        {
            return orders.FirstOrDefault(o => o.SlNo.ToString(Inv) == slNo && user.Nins.Contains(o.Nin));
        }

        // ShrsNO is the new total quantity (remaining entered plus already executed).
        string UpdateOrder(XmlDocument d, bool en, User user)
        {
            Order o = Find(V(d, "SL_NO"), user);
            if (o == null) return Error(17, T(en, "Order not found|الأمر غير موجود"));
            if (!o.Live) return Error(18, T(en, "Order is no longer active|الأمر لم يعد قائما"));
            Order changed = o.Copy();
            string err = Check(d, en, changed, o, "ShrsNO");
            if (err != "") return Error(11, err);
            orders[orders.IndexOf(o)] = changed;
            Log(changed, "AMEND", changed.Qty, changed.Price);
            TryExecute(changed);
            return Ok(E("Done", "1"));
        }

        // CanOrderRequest has one <SL_NO>, CanOrdersRequest several.
        string Cancel(XmlDocument d, bool en, User user)
        {
            string err = "";
            foreach (XmlNode n in d.GetElementsByTagName("SL_NO"))
            {
                Order o = Find(n.InnerText.Trim(), user);
                if (o == null) err = T(en, "Order not found|الأمر غير موجود") + " " + n.InnerText;
                else if (!o.Live) err = T(en, "Order is no longer active|الأمر لم يعد قائما") + " " + n.InnerText;
                else
                {
                    Log(o, "CANCEL", o.Rem, o.Price);
                    o.Status = "CAN";
                }
            }
            return err == "" ? Ok(E("Done", "1")) : Error(18, err);
        }

        string OrderStatus(XmlDocument d, bool en, User user)
        {
            Order o = Find(V(d, "SL_NO"), user);
            if (o == null) return Error(17, T(en, "Order not found|الأمر غير موجود"));
            StringBuilder sb = new StringBuilder(OrderXml(o, en));
            foreach (Trade t in trades.Where(t => t.SlNo == o.SlNo))
                sb.Append("<Exec>" + E("TradeNo", t.No) + E("TradeDate", t.Time.ToString("dd/MM/yyyy", Inv)) + E("TradeTime", t.Time.ToString("HH:mm:ss", Inv))
                    + E("Qty", t.Qty) + E("Price", t.Price) + E("Value", Money(t.Value)) + E("Commission", Money(t.Comm)) + "</Exec>");
            return Ok(sb.ToString());
        }

        // ---------------------------------------------------------------- companies and market

        string Companies()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Instrument i in instruments.Values)
                sb.Append("<Company>" + E("CompCode", i.Code) + E("CMPArabCode", i.Arb) + E("CMPEngName", i.Eng) + E("CodeType", i.Type)
                    + E("FaceValue", i.Face) + E("CommPercentage", i.Comm) + E("ProfitPercentage", i.Profit) + E("AccruedDays", i.Accrued)
                    + E("NoLimit", i.NoLimit) + E("ISETF", i.Etf) + E("limmitUp", i.Up) + E("limmitDown", i.Down) + "</Company>");
            return Ok(sb.ToString());
        }

        IEnumerable<Order> Book(string sym, string side)
        {
            return orders.Where(o => o.Sym == sym && o.Side == side && o.Live && o.FixType != 3 && o.FixType != 4);
        }

        string CompanyDetails(XmlDocument d)
        {
            StringBuilder sb = new StringBuilder();
            Instrument i;
            if (instruments.TryGetValue(V(d, "CompCode"), out i))
            {
                decimal change = i.Last - i.Close;
                List<Order> buys = Book(i.Code, "BUY").ToList(), sells = Book(i.Code, "SELL").ToList();
                sb.Append("<CMPDetails>" + E("CompCode", i.Code) + E("NoLimit", i.NoLimit) + E("LimmitUp", i.Up) + E("LimmitDown", i.Down)
                    + E("LstTrd", i.Last) + E("CloPrc", i.Close) + E("HighPrice", i.High) + E("LowPrice", i.Low)
                    + E("AskPrc", sells.Count > 0 ? sells.Min(o => o.Price) : 0m) + E("BPrc", buys.Count > 0 ? buys.Max(o => o.Price) : 0m)
                    + E("ChangeValue", change) + E("ChangePerc", i.Close == 0 ? "0" : Money(change / i.Close * 100))
                    + E("TotVol", i.Volume) + E("COLOR", change > 0 ? "+" : change < 0 ? "-" : "") + E("AcceptMar", "Y") + "</CMPDetails>");
            }
            string status = market.GetAttribute("Status");
            decimal indexChange = Dec(market.GetAttribute("IndexChange"));
            List<Trade> today = trades.Where(t => t.Time.Date == DateTime.Today).ToList();
            sb.Append("<MarketData>" + E("MarState", status == "602" ? "open" : status == "604" ? "close" : status == "606" ? "tal" : status == "607" ? "clca" : "pre")
                + E("ChangePercSign", indexChange < 0 ? "-" : "+") + E("ChangePerc", Math.Abs(indexChange)) + E("SucessOrdersNum", today.Count)
                + E("TotalMarketAmount", Money(today.Sum(t => t.Value))) + E("MarketIndicator", market.GetAttribute("Index"))
                + E("SharesNumber", today.Sum(t => t.Qty)) + "</MarketData>");
            return Ok(sb.ToString());
        }

        // Price levels (aggregated, best first) and single orders (time order) of each side.
        string Depth(XmlDocument d)
        {
            string sym = V(d, "CompCode");
            StringBuilder sb = new StringBuilder();
            foreach (string side in new[] { "BUY", "SELL" })
            {
                List<Order> book = Book(sym, side).ToList();
                bool buy = side == "BUY";
                // Market-price orders (-1) come first on either side.
                var levels = book.GroupBy(o => o.Price).Select(g => new { Price = g.Key, Vol = g.Sum(o => o.Rem) })
                    .OrderBy(l => l.Price < 0 ? 0 : 1).ThenBy(l => buy ? -l.Price : l.Price).Take(5);
                foreach (var l in levels)
                    sb.Append("<" + (buy ? "MarketPriceBuy" : "MarketPriceSell") + ">" + E("Price", l.Price) + E("Volum", l.Vol) + "</" + (buy ? "MarketPriceBuy" : "MarketPriceSell") + ">");
                foreach (Order o in book.OrderBy(o => o.SlNo))
                    sb.Append("<" + (buy ? "MarketOrderBuy" : "MarketOrderSell1") + ">" + E("Price", o.Price) + E("Volum", o.Rem) + "</" + (buy ? "MarketOrderBuy" : "MarketOrderSell1") + ">");
            }
            return Ok(sb.ToString());
        }

        // ---------------------------------------------------------------- reports

        // Share trades (all accounts) leave out whose trade it was.
        string TradeXml(string tag, Trade t, bool en, bool bill, bool own)
        {
            Instrument i = instruments[t.Sym];
            decimal net = t.Side == "BUY" ? t.Value + t.Comm : t.Value - t.Comm;
            return "<" + tag + ">" + (own ? E("NIN", t.Nin) + E("Name", Name(t.Nin, en)) : "") + E("TradeNo", t.No) + E("SL_NO", t.SlNo) + E("CompCode", t.Sym)
                + E("CompName", en ? i.Eng : i.Arb) + E("OrdType", t.Side == "BUY" ? T(en, "BUY|شراء") : T(en, "SELL|بيع"))
                + E("Qty", t.Qty) + E("Price", t.Price) + E("Value", Money(t.Value)) + E("Commission", Money(t.Comm))
                + (bill ? E("Net", Money(net)) : "") + E("TradeDate", t.Time.ToString("dd/MM/yyyy", Inv)) + E("TradeTime", t.Time.ToString("HH:mm:ss", Inv)) + "</" + tag + ">";
        }

        // Daily trades (DialyTransRequest: ByDate Y uses Date, else today; Brief Y sums per account, symbol and side)
        // and bills (BillsRequest: one row per trade of Date, with commission and net).
        string Trades(XmlDocument d, bool en, bool bills, List<string> nins)
        {
            DateTime day = (bills || V(d, "ByDate") == "Y") && V(d, "Date") != "" ? Day(V(d, "Date")) : DateTime.Today;
            List<Trade> list = trades.Where(t => nins.Contains(t.Nin) && t.Time.Date == day).OrderBy(t => t.No).ToList();
            if (!bills && V(d, "Brief") == "Y")
                list = list.GroupBy(t => t.Nin + "|" + t.Sym + "|" + t.Side).Select(g => new Trade { No = g.First().No, SlNo = g.First().SlNo, Nin = g.First().Nin,
                    Sym = g.First().Sym, Side = g.First().Side, Qty = g.Sum(t => t.Qty), Value = g.Sum(t => t.Value), Comm = g.Sum(t => t.Comm),
                    Price = Math.Round(g.Sum(t => t.Qty * t.Price) / g.Sum(t => t.Qty), 4), Time = g.Last().Time }).ToList();
            return Ok(string.Concat(list.Select(t => TradeXml(bills ? "Bill" : "Trade", t, en, bills, true))));
        }

        // All of the day's trades of one symbol, optionally filtered by time, price and volume ranges.
        string ShareTrades(XmlDocument d, bool en)
        {
            IEnumerable<Trade> list = trades.Where(t => t.Sym == V(d, "CompCode") && t.Time.Date == DateTime.Today);
            if (V(d, "TimeFrom") != "") list = list.Where(t => t.Time.TimeOfDay >= TimeSpan.Parse(V(d, "TimeFrom"), Inv) && t.Time.TimeOfDay <= TimeSpan.Parse(V(d, "TimeTo"), Inv));
            if (V(d, "PriceFrom") != "") list = list.Where(t => t.Price >= Dec(V(d, "PriceFrom")) && t.Price <= Dec(V(d, "PriceTo")));
            if (V(d, "VolFrom") != "") list = list.Where(t => t.Qty >= Dec(V(d, "VolFrom")) && t.Qty <= Dec(V(d, "VolTo")));
            return Ok(string.Concat(list.Select(t => TradeXml("Trade", t, en, false, false))));
        }

        // Cash movements (deposits and trades) of one account between FromDate and ToDate, with running balance.
        string Statement(XmlDocument d, bool en, Account a)
        {
            DateTime from = Day(V(d, "FromDate")), to = Day(V(d, "ToDate"));
            decimal balance = a.Cash - moves.Where(m => m.Nin == a.Nin && m.Time.Date >= from).Sum(m => m.Amount);
            StringBuilder sb = new StringBuilder(E("OpenBal", Money(balance)));
            foreach (Move m in moves.Where(m => m.Nin == a.Nin && m.Time.Date >= from && m.Time.Date <= to))
            {
                balance += m.Amount;
                sb.Append("<Stmt>" + E("Date", m.Time.ToString("dd/MM/yyyy", Inv)) + E("Desc", T(en, m.Desc) + m.Detail)
                    + E("Debit", Money(m.Amount < 0 ? -m.Amount : 0)) + E("Credit", Money(m.Amount > 0 ? m.Amount : 0)) + E("Balance", Money(balance)) + "</Stmt>");
            }
            return Ok(sb.Append(E("CloseBal", Money(balance))).ToString());
        }

        // Order operations (new, amend, cancel, execution) of all the user's accounts on Date.
        string OperationalStatement(XmlDocument d, bool en, User user)
        {
            DateTime day = V(d, "Date") == "" ? DateTime.Today : Day(V(d, "Date"));
            StringBuilder sb = new StringBuilder();
            foreach (Op o in ops.Where(o => user.Nins.Contains(o.Nin) && o.Time.Date == day))
                sb.Append("<Op>" + E("NIN", o.Nin) + E("Name", Name(o.Nin, en)) + E("Time", o.Time.ToString("HH:mm:ss", Inv)) + E("SL_NO", o.SlNo)
                    + E("Operation", o.Kind) + E("CompCode", o.Sym) + E("OrdType", o.Side == "BUY" ? T(en, "BUY|شراء") : T(en, "SELL|بيع"))
                    + E("Qty", o.Qty) + E("Price", o.Price) + "</Op>");
            return Ok(sb.ToString());
        }
    }
}
