// Test host: runs Xamarin.Forms with no device, starts the back-end stand-in, and gives the app a cookie store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DrataLix.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DrataLix.Tests
{
    public static class TestHost
    {
        public static BackEnd.Server Server { get; private set; }
        public static readonly List<string> OpenedUris = new List<string>();
        static bool started;

        public static void Start()
        {
            if (started) return;
            started = true;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("dratalix").FullName);
            int port = 20000 + Environment.ProcessId % 20000;
            Environment.SetEnvironmentVariable("DRATALIX_BACKEND", "http://localhost:" + port);
            Server = BackEnd.Server.StartIfConfigured();
            Device.PlatformServices = new Services();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, Resources>();
            DependencyService.Register<ICookieService, Cookies>();
            DependencyService.Register<DrataLix.Core.IGoogleTagManager, Tracker>();
        }

        class Resources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        public class Tracker : DrataLix.Core.IGoogleTagManager
        {
            public static readonly List<string> Pages = new List<string>();
            public Task Track_App_Page(string page) { lock (Pages) Pages.Add(page); return Task.CompletedTask; }
        }

        public class Cookies : ICookieService
        {
            public static CookieContainer Jar = new CookieContainer();
            public string GetCookieNameAndValues(string url) => Jar.GetCookieHeader(new Uri(url));
            public string GetCookies(string url) => Jar.GetCookieHeader(new Uri(url));
            public void SetCookie(Cookie cookie) => Jar.Add(cookie);
            public void SetCookie(string url, string cookie) => Jar.SetCookies(new Uri(url), cookie);
            public void DeleteAllCookiesForUrl(string url) { foreach (Cookie c in Jar.GetCookies(new Uri(url))) c.Expired = true; }
            public void DeleteAllCookies() => Jar = new CookieContainer();
        }

        class Services : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;
            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => new NoTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => input.GetHashCode().ToString();
            public string GetMD5Hash(string input) => GetHash(input);
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) { lock (OpenedUris) OpenedUris.Add(uri.ToString()); }
            public void StartTimer(TimeSpan interval, Func<bool> callback) { }
            public void QuitApplication() { }
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));
        }

        class NoTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }
    }
}
