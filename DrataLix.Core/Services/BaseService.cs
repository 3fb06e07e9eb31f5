/*
 * Sends the app's HTTP requests through one HttpClient whose handler does no cookie work. Cookies
 * therefore live only in this service's CookieContainer, keyed to CookieStoreUri rather than to
 * each request URL. Every public call goes through SendAsync, which checks connectivity, may
 * retarget the URL to the DRATALIX_BACKEND origin, attaches the Cookie header, sends, and records
 * each Set-Cookie both locally and in the platform ICookieService. GetAsync and PostAsync throw on
 * a non-success status and deserialize JSON, PostFormData only reports success, and GetLogOffAsync
 * swallows connection failures and then drops the cookies.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace DrataLix.Core.Services
{
    /// <summary>
    /// Thrown by SendAsync before any request is built when the connectivity plugin reports no
    /// connection.
    /// </summary>
    public class NoConnectivityException : Exception
    {
        public NoConnectivityException() : base("Device is not connected to the Internet.") { }
    }

    /// <summary>
    /// HTTP calls to the shop's web back end. Cookies are kept per service for CookieStoreUri, and
    /// the cookies it sets are handed to the platform cookie store that the web views use.
    /// The setting DRATALIX_BACKEND (an origin such as http://127.0.0.1:5080) sends every request
    /// to that server instead, keeping path, query and cookies.
    /// </summary>
    public class BaseService
    {
        /// <summary>
        /// Read once when the type is first used; null leaves every URL as given.
        /// </summary>
        static readonly string backEnd = Environment.GetEnvironmentVariable("DRATALIX_BACKEND");

        readonly bool useCookies;
        /// <summary>
        /// With UseCookies off, the handler neither sends nor stores cookies, so the container
        /// below and the useCookies flag decide all cookie traffic.
        /// </summary>
        readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false });
        CookieContainer cookies = new CookieContainer();

        public BaseService(bool useCookies)
        {
            this.useCookies = useCookies;
            CookieStoreUri = new Uri(Constants.ShopUrl);
        }

        public string BaseApiUrl => Constants.ShopUrl + "/";

        public Uri CookieStoreUri { get; set; }

        public void clearAllCookies()
        {
            // Only the local container is replaced; cookies already passed to ICookieService stay
            // there.
            cookies = new CookieContainer();
        }

        /// <summary>Takes "name=value; name2=value2" as a cookie header holds them.</summary>
        public void addCookies(string cookieNameAndValues)
        {
            if (string.IsNullOrWhiteSpace(cookieNameAndValues))
                return;
            // Example: "a=1; b=x=y; junk" adds a=1 and b with value "x=y", because only the first
            // '=' splits, and skips "junk".
            foreach (var pair in cookieNameAndValues.Split(';').Select(p => p.Trim()).Where(p => p.Contains("=")))
            {
                int i = pair.IndexOf('=');
                cookies.Add(CookieStoreUri, new Cookie(pair.Substring(0, i), pair.Substring(i + 1)));
            }
        }

        async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, HttpContent content)
        {
            if (!CrossConnectivity.Current.IsConnected)
                throw new NoConnectivityException();
            var uri = new Uri(url);
            // Example: a url whose path and query are "/cart?id=3" keeps "/cart?id=3" and takes
            // scheme, host and port from the backend origin. Cookies stay keyed to CookieStoreUri,
            // so they still go along.
            var target = backEnd == null ? uri : new Uri(new Uri(backEnd), uri.PathAndQuery);
            var request = new HttpRequestMessage(method, target) { Content = content };
            // When useCookies is false, nothing is sent or stored, even if addCookies filled the
            // container.
            if (useCookies && cookies.Count > 0)
                request.Headers.Add("Cookie", cookies.GetCookieHeader(CookieStoreUri));
            var response = await client.SendAsync(request).ConfigureAwait(false);
            if (useCookies && response.Headers.TryGetValues("Set-Cookie", out var setCookies))
                foreach (var setCookie in setCookies)
                {
                    cookies.SetCookies(CookieStoreUri, setCookie);
                    // The platform store gets only the scheme and host of CookieStoreUri, without
                    // port or path.
                    DependencyService.Get<ICookieService>().SetCookie(CookieStoreUri.Scheme + "://" + CookieStoreUri.Host, setCookie);
                }
            return response;
        }

        public async Task<T> GetAsync<T>(string url)
        {
            var response = await SendAsync(HttpMethod.Get, url, null).ConfigureAwait(false);
            // A non-2xx status throws HttpRequestException before the body is read.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        /// <summary>A new session (clearCookies) starts with no cookies of an earlier one.</summary>
        public async Task<TResult> PostAsync<TResult, TBody>(string url, TBody body, bool clearCookies)
        {
            // Clearing before the send means the request carries no Cookie header, and any
            // Set-Cookie in the reply goes into the fresh container.
            if (clearCookies)
                clearAllCookies();
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var response = await SendAsync(HttpMethod.Post, url, content).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<TResult>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        public async Task<bool> PostFormData(string url, string formData)
        {
            var content = new StringContent(formData, Encoding.UTF8, "application/x-www-form-urlencoded");
            var response = await SendAsync(HttpMethod.Post, url, content).ConfigureAwait(false);
            // Error statuses give false instead of throwing; having no connection still throws
            // NoConnectivityException.
            return response.IsSuccessStatusCode;
        }

        public async Task GetLogOffAsync(string url)
        {
            try
            {
                // The response and its status are not examined.
                await SendAsync(HttpMethod.Get, url, null).ConfigureAwait(false);
            }
            catch (HttpRequestException) { }
            catch (NoConnectivityException) { }
            // Reached after success, after an HttpRequestException or with no connectivity, so
            // local cookies are dropped in each of those cases.
            clearAllCookies();
        }
    }
}
