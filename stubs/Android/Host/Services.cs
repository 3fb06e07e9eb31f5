// Stand-in for Android.Webkit, Google Play services' Tag Manager and java.util.concurrent.TimeUnit: a cookie store, a WebView running scripts in Jint, containers loaded from the package.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Java.Util.Concurrent
{
    public sealed class TimeUnit : Java.Lang.Object
    {
        readonly long millis;
        TimeUnit(long millis) { this.millis = millis; }
        public static readonly TimeUnit Milliseconds = new TimeUnit(1), Seconds = new TimeUnit(1000);
        /// <summary>
        /// An overflowing product wraps around here, whereas Java's toMillis saturates at
        /// Long.MAX_VALUE or Long.MIN_VALUE.
        /// </summary>
        public long ToMillis(long duration) => duration * millis;
    }
}

namespace Android.Webkit
{
    public interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class CookieManager : Java.Lang.Object
    {
        sealed class Entry { public string Name, Value, Domain, Path; public bool HostOnly, Secure; public DateTime? Expires; }

        readonly List<Entry> cookies = new List<Entry>();
        bool accept = true;

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetAcceptCookie(bool value) => accept = value;
        public bool AcceptCookie() => accept;

        static System.Uri ToUri(string url) => new System.Uri(url.Contains("://") ? url : "http://" + url);

        // Parses a Set-Cookie value for the url; a cookie set again replaces the one of the same name, domain and path.
        public void SetCookie(string url, string value)
        {
            if (!accept || string.IsNullOrWhiteSpace(value))
                return;
            var uri = ToUri(url);
            var parts = value.Split(';');
            var eq = parts[0].IndexOf('=');
            if (eq <= 0)
                return;
            var c = new Entry { Name = parts[0].Substring(0, eq).Trim(), Value = parts[0].Substring(eq + 1).Trim(), Domain = uri.Host, HostOnly = true, Path = "/" };
            foreach (var attr in parts.Skip(1))
            {
                var kv = attr.Split(new[] { '=' }, 2);
                var v = kv.Length > 1 ? kv[1].Trim() : "";
                switch (kv[0].Trim().ToLowerInvariant())
                {
                    case "domain" when v.Length > 0:
                        var d = v.TrimStart('.').ToLowerInvariant();
                        if (uri.Host != d && !uri.Host.EndsWith("." + d))
                            return;
                        c.Domain = d;
                        c.HostOnly = false;
                        break;
                    case "path" when v.StartsWith("/"): c.Path = v; break;
                    case "secure": c.Secure = true; break;
                    case "max-age" when int.TryParse(v, out var age): c.Expires = DateTime.UtcNow.AddSeconds(age); break;
                    case "expires" when c.Expires == null && DateTime.TryParse(v.Replace('-', ' '), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var at):
                        c.Expires = at;
                        break;
                }
            }
            lock (cookies)
            {
                cookies.RemoveAll(o => o.Name == c.Name && o.Domain == c.Domain && o.Path == c.Path);
                if (c.Expires == null || c.Expires > DateTime.UtcNow)
                    cookies.Add(c);
            }
        }

        // The Cookie header for the url: "name=value; ..." with longer paths first, or null when none applies.
        public string GetCookie(string url)
        {
            var uri = ToUri(url);
            var path = uri.AbsolutePath;
            lock (cookies)
            {
                var now = DateTime.UtcNow;
                var hits = cookies.Where(c => (c.Expires == null || c.Expires > now)
                        && (c.HostOnly ? uri.Host == c.Domain : uri.Host == c.Domain || uri.Host.EndsWith("." + c.Domain))
                        && (path == c.Path || path.StartsWith(c.Path.TrimEnd('/') + "/") || c.Path == "/")
                        && (!c.Secure || uri.Scheme == "https"))
                    .OrderByDescending(c => c.Path.Length).Select(c => c.Name + "=" + c.Value).ToList();
                return hits.Count == 0 ? null : string.Join("; ", hits);
            }
        }

        public void RemoveAllCookie() { lock (cookies) cookies.Clear(); }
        /// <summary>
        /// The callback gets null here, where Android passes a Boolean telling whether any cookies
        /// were removed.
        /// </summary>
        public void RemoveAllCookies(IValueCallback callback) { RemoveAllCookie(); callback?.OnReceiveValue(null); }
        public void RemoveSessionCookie() { lock (cookies) cookies.RemoveAll(c => c.Expires == null); }
        public void RemoveExpiredCookie() { lock (cookies) cookies.RemoveAll(c => c.Expires <= DateTime.UtcNow); }
        /// <summary>
        /// Nothing is persisted here; Android's flush writes the cookies to storage.
        /// </summary>
        public void Flush() { }
    }

    public class CookieSyncManager : Java.Lang.Object
    {
        static CookieSyncManager instance;

        public static CookieSyncManager CreateInstance(Context context) => instance ??= new CookieSyncManager();

        public static CookieSyncManager Instance => instance ?? throw new InvalidOperationException("CookieSyncManager::createInstance() needs to be called before CookieSyncManager::getInstance()");

        public void Sync() => CookieManager.Instance.Flush();
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public int MinimumFontSize { get; set; } = 8;
        public bool UseWideViewPort { get; set; }
    }

    // A web view without rendering: each loaded page gets a fresh script engine.
    public class WebView : Android.Views.View
    {
        Jint.Engine engine = new Jint.Engine();

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public void LoadUrl(string url) { Url = url; engine = new Jint.Engine(); }

        /// <summary>
        /// The data is dropped: only the base URL is kept and the script engine reset, whereas
        /// Android loads the given content.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => LoadUrl(baseUrl);

        // Reports the script's value JSON-encoded, "null" for undefined values or failing scripts, as Android does.
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            if (!Settings.JavaScriptEnabled)
            {
                resultCallback?.OnReceiveValue(null);
                return;
            }
            string json;
            try
            {
                var value = engine.Evaluate(script);
                var text = new Jint.Native.Json.JsonSerializer(engine).Serialize(value);
                json = text.Type == Jint.Runtime.Types.Undefined ? "null" : text.ToString();
            }
            catch (Exception)
            {
                json = "null";
            }
            // The callback runs synchronously on the calling thread, whereas Android evaluates
            // asynchronously and calls back on the UI thread.
            resultCallback?.OnReceiveValue(new Java.Lang.Object(JniHost.Vm.ToHandle(json), JniHandleOwnership.TransferLocalRef));
        }
    }
}

namespace Android.Gms.Common.Apis
{
    public sealed class Status : Java.Lang.Object
    {
        public Status(int statusCode, string message) { StatusCode = statusCode; StatusMessage = message; }
        public int StatusCode { get; }
        public string StatusMessage { get; }
        public bool IsSuccess => StatusCode <= 0;
    }

    public interface IResult : IJavaObject
    {
        Status Status { get; }
    }

    public interface IResultCallback : IJavaObject
    {
        void OnResult(Java.Lang.Object result);
    }

    public class PendingResult : Java.Lang.Object
    {
        readonly Task<IResult> work;
        readonly Func<Status, IResult> failed;

        internal PendingResult(Task<IResult> work, Func<Status, IResult> failed) { this.work = work; this.failed = failed; }

        // Hands the result to the callback, or a timed-out result when it is not ready in time.
        public void SetResultCallback(IResultCallback callback, long time, Java.Util.Concurrent.TimeUnit unit)
        {
            // This blocks the caller for up to the timeout; Google's setResultCallback returns at
            // once and calls back later.
            var result = work.Wait(TimeSpan.FromMilliseconds(unit.ToMillis(time))) ? work.Result : failed(new Status(15, "Timeout"));
            callback.OnResult((Java.Lang.Object)result);
        }
    }
}

namespace Android.Gms.Tagmanager
{
    using Android.Gms.Common.Apis;

    public interface IContainerHolder : IResult
    {
        string ContainerId { get; }
    }

    sealed class ContainerHolder : Java.Lang.Object, IContainerHolder
    {
        public ContainerHolder(string containerId, Status status) { ContainerId = containerId; Status = status; }
        public string ContainerId { get; }
        public Status Status { get; }
    }

    public class DataLayer : Java.Lang.Object
    {
        readonly Dictionary<string, object> model = new Dictionary<string, object>();

        public static IDictionary<string, object> MapOf(params object[] keysAndValues)
        {
            if (keysAndValues.Length % 2 != 0)
                throw new ArgumentException("expected even number of key-value pairs");
            var map = new Dictionary<string, object>();
            for (int i = 0; i < keysAndValues.Length; i += 2)
                map[(string)keysAndValues[i]] = keysAndValues[i + 1];
            return map;
        }

        // Merges the pushed values into the data layer's model; an "event" value fires the container's tags.
        public void Push(IDictionary<string, object> update)
        {
            lock (model)
                foreach (var kv in update)
                    model[kv.Key] = kv.Value;
            // No tags fire here: an event is only logged, where Tag Manager evaluates the
            // container's tags for it.
            if (update.TryGetValue("event", out var e))
                Android.Util.Log.Info("GoogleTagManager", "event " + e + ": " + string.Join(", ", update.Select(kv => kv.Key + "=" + kv.Value)));
        }

        /// <summary>
        /// Only a plain key is looked up; Tag Manager's get also follows dotted paths into nested
        /// maps.
        /// </summary>
        public object Get(string key) { lock (model) return model.TryGetValue(key, out var v) ? v : null; }
    }

    public class TagManagerClass : Java.Lang.Object
    {
        static TagManagerClass instance;
        readonly Context context;
        bool verbose;

        TagManagerClass(Context context) { this.context = context; }

        public static TagManagerClass GetInstance(Context context) => instance ??= new TagManagerClass(context.ApplicationContext);

        public DataLayer DataLayer { get; } = new DataLayer();

        public void SetVerboseLoggingEnabled(bool enable) => verbose = enable;

        // No network here, so a saved or fresh container never exists: the default container from the package's raw resource is loaded.
        public PendingResult LoadContainerPreferNonDefault(string containerId, int defaultContainerResourceId)
        {
            var work = Task.Run<IResult>(() =>
            {
                try
                {
                    // The raw resource is only opened and one byte read to check that it exists;
                    // the container in it is not parsed.
                    using (var s = context.Resources.OpenRawResource(defaultContainerResourceId))
                        s.ReadByte();
                    if (verbose)
                        Android.Util.Log.Info("GoogleTagManager", "Loaded default container for " + containerId);
                    return new ContainerHolder(containerId, new Status(0, "Success"));
                }
                catch (Content.Res.Resources.NotFoundException e)
                {
                    return new ContainerHolder(containerId, new Status(8, e.Message));
                }
            });
            return new PendingResult(work, status => new ContainerHolder(containerId, status));
        }
    }
}
