// Stand-in for the shop's web back end: a small local HTTP server answering the endpoints the app calls,
// computed from each request and the accounts and coupons in backend-data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackEnd
{
    public class Server
    {
        const string SessionCookie = "WC_USERSESSION";
        readonly HttpListener listener = new HttpListener();
        readonly JObject data;
        readonly Dictionary<string, JObject> sessions = new Dictionary<string, JObject>();

        public string Origin { get; }

        public Server(int port, string dataFile = null)
        {
            data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppContext.BaseDirectory, "backend-data.json")));
            Origin = "http://localhost:" + port;
            listener.Prefixes.Add(Origin + "/");
        }

        public static Server Start(int port)
        {
            var server = new Server(port);
            server.Restart();
            return server;
        }

        public void Restart()
        {
            listener.Start();
            Task.Run(Loop);
        }

        public void Stop() => listener.Stop();

        // Starts the server where the app's setting DRATALIX_BACKEND points at this machine.
        public static Server StartIfConfigured()
        {
            var origin = Environment.GetEnvironmentVariable("DRATALIX_BACKEND");
            return origin == null ? null : Start(new Uri(origin).Port);
        }

        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 5080);
            Console.WriteLine("Back end stand-in listening. Press Ctrl+C to stop.");
            Task.Delay(-1).Wait();
        }

        async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (HttpListenerException) { return; }
                try { Answer(context.Request, context.Response); }
                catch (Exception e) { context.Response.StatusCode = 500; Console.Error.WriteLine(e); }
                context.Response.Close();
            }
        }

        void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string body = new StreamReader(request.InputStream).ReadToEnd();
            string token = request.Cookies[SessionCookie]?.Value;
            JObject sessionUser = token != null && sessions.TryGetValue(token, out var u) ? u : null;
            switch (request.Url.AbsolutePath)
            {
                case "/Promotion/LoginNGetCoupon":
                    Json(response, LoginNGetCoupon(JObject.Parse(body)["LoginNGetCouponReq"] as JObject, sessionUser, response));
                    break;
                case "/Logon":
                    var form = HttpUtility.ParseQueryString(body);
                    var user = FindUser(form["email1"], form["logonPassword"]);
                    if (user == null)
                        response.StatusCode = 401;
                    else
                        StartSession(user, response);
                    break;
                case "/Logoff":
                    if (token != null)
                        sessions.Remove(token);
                    response.AppendHeader("Set-Cookie", SessionCookie + "=; Path=/; Expires=Thu, 01 Jan 1970 00:00:00 GMT");
                    break;
                case "/coupon.json":
                    var now = DateTime.Now;
                    var byId = new JObject();
                    foreach (JObject c in data["coupons"])
                        if ((DateTime)c["StartDate"] <= now && now <= (DateTime)c["EndDate"])
                            byId[(string)c["ID"]] = c;
                    Json(response, new JObject { ["byId"] = byId });
                    break;
                default:
                    response.StatusCode = 404;
                    break;
            }
        }

        JObject LoginNGetCoupon(JObject req, JObject sessionUser, HttpListenerResponse response)
        {
            string email = (string)req?["_EmailAddress"], password = (string)req?["_Password"];
            JObject user = null;
            string status = null;
            if (email != null)
            {
                // With a password the account is checked; without one the caller's session must be this account's.
                user = password != null ? FindUser(email, password)
                    : sessionUser != null && string.Equals((string)sessionUser["email"], email, StringComparison.OrdinalIgnoreCase) ? sessionUser : null;
                status = user != null ? "Success" : "Failure";
                if (user != null && password != null)
                    StartSession(user, response);
            }
            var coupons = data["storeCoupons"].Concat(user?["coupons"] ?? new JArray())
                .Where(c => Wanted((JObject)c, (string)req?["_CouponType"], (string)req?["_CouponStatus"]));
            var resp = new JObject { ["AuthStatus"] = status, ["CouponList"] = new JArray(coupons) };
            if (user != null)
                resp["CustomerInfo"] = new JObject { ["FirstName"] = user["firstName"], ["LastName"] = user["lastName"] };
            return new JObject { ["LoginNGetCouponResp"] = resp };
        }

        static bool Wanted(JObject coupon, string type, string status)
        {
            bool typeOk = type == null || type == "ALL" || type == (string)coupon["CouponType"];
            bool statusOk = status != "VALID" || DateTime.Parse((string)coupon["ValidTill"]) >= DateTime.Today;
            return typeOk && statusOk;
        }

        JObject FindUser(string email, string password) =>
            data["users"].Cast<JObject>().FirstOrDefault(u => string.Equals((string)u["email"], email?.Trim(), StringComparison.OrdinalIgnoreCase) && (string)u["password"] == password);

        void StartSession(JObject user, HttpListenerResponse response)
        {
            var token = Guid.NewGuid().ToString("N");
            sessions[token] = user;
            response.AppendHeader("Set-Cookie", SessionCookie + "=" + token + "; Path=/");
        }

        static void Json(HttpListenerResponse response, JToken value)
        {
            var bytes = Encoding.UTF8.GetBytes(value.ToString(Formatting.None));
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
