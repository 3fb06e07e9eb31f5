// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init without a device, alerts logged and answered with their cancel button, FormsAppCompatActivity, renderer and effect bases, and a Platform that creates renderers for the shown elements and sends the pages Appearing and Disappearing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type element, Type renderer) { Element = element; Renderer = renderer; }
        public Type Element { get; }
        public Type Renderer { get; }
    }

    public static class Forms
    {
        public static Context Context { get; private set; }
        public static bool IsInitialized { get; private set; }
        public static List<AlertArguments> Alerts { get; } = new List<AlertArguments>();

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices();
            // The idiom is always Phone and the screen a fixed 1080 by 1920 pixels at scale 3,
            // unlike Xamarin.Forms on Android, which reads the display metrics of the device and
            // picks Tablet on large screens.
            Device.SetIdiom(TargetIdiom.Phone);
            Device.Info = new AndroidDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // Effects under their assembly's ResolutionGroupName, and [Dependency] implementations of the loaded assemblies.
            Registrar.RegisterAll(Type.EmptyTypes);
            foreach (var asm in Device.GetAssemblies())
                foreach (var a in asm.GetCustomAttributes<ExportRendererAttribute>())
                    Registrar.Registered.Register(a.Element, a.Renderer);
            // No dialog here: an alert is logged with its buttons and answered with its cancel button.
            MessagingCenter.Subscribe<Page, AlertArguments>(global::Android.App.Application.Context, Page.AlertSignalName, (page, alert) =>
            {
                var buttons = string.Join(", ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null));
                global::Android.Util.Log.Info("AlertDialog", $"{alert.Title}: {alert.Message} [{buttons}]");
                lock (Alerts) Alerts.Add(alert);
                alert.SetResult(false);
            });
            IsInitialized = true;
        }

        sealed class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary
            {
                [Device.Styles.TitleStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 24.0 } } },
                [Device.Styles.BodyStyleKey] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = 16.0 } } },
            };
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class AndroidPlatformServices : IPlatformServices
    {
        public static List<Uri> OpenedUris { get; } = new List<Uri>();

        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// The theme is always Light, where Android reads the night mode of the current
        /// configuration.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// The action runs at once on the calling thread, whereas Android posts it to the main
        /// looper when it is called from another thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        public Ticker CreateTicker() => new TimerTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public Color GetNamedColor(string name) => Color.Default;

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22, NamedSize.Body => 16,
            NamedSize.Caption => 12, NamedSize.Header => 14, NamedSize.Subtitle => 16, NamedSize.Title => 24, _ => 14,
        };

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await new HttpClient().GetAsync(uri, cancellationToken);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage();

        // No browser here: the URI is recorded and printed.
        public void OpenUriAction(Uri uri)
        {
            lock (OpenedUris) OpenedUris.Add(uri);
            global::Android.Util.Log.Info("Browser", "ACTION_VIEW " + uri);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            // The callback runs on thread-pool threads, whereas on Android it runs on the main
            // looper.
            timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
        }

        public void QuitApplication() => global::Android.Util.Log.Info("Forms", "QuitApplication");

        /// <summary>
        /// This is always a zero size, while Android measures the native view within the given
        /// constraints.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        sealed class TimerTicker : Ticker
        {
            static readonly MethodInfo send = typeof(Ticker).GetMethod("SendSignals", BindingFlags.Instance | BindingFlags.NonPublic, new[] { typeof(int) });
            Timer timer;
            /// <summary>
            /// Signals come every 16 ms from a thread-pool timer, whereas Android drives its ticker
            /// from an animator on the UI thread.
            /// </summary>
            protected override void EnableTimer() => timer = new Timer(_ => send.Invoke(this, new object[] { 16 }), null, 16, 16);
            protected override void DisableTimer() => timer?.Dispose();
        }

        sealed class FolderStorage : IIsolatedStorageFile
        {
            /// <summary>
            /// Files go to one folder under the system temp path that every run shares, not to the
            /// app's private storage as on Android.
            /// </summary>
            static readonly string root = Path.Combine(Path.GetTempPath(), "DrataLix.Droid.files");
            static string P(string path) => Path.Combine(root, path);
            public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(P(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(P(path)));
                return Task.FromResult<Stream>(new FileStream(P(path), mode, access, share));
            }
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    static class EffectHost
    {
        // Platform effects of the element get the renderer's views before they attach.
        public static void Register(Effect effect, global::Android.Views.ViewGroup container, AView control)
        {
            if (effect is PlatformEffect pe)
            {
                pe.SetContainer(container);
                pe.SetControl(control);
            }
        }
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
    {
        protected VisualElementRenderer() : base(Forms.Context) { }

        public TElement Element { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        public AView View => this;
        internal virtual AView ControlView => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var old = Element;
            Element = element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
                ((IElementController)element).EffectControlProvider = this;
            }
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        void IEffectControlProvider.RegisterEffect(Effect effect) => EffectHost.Register(effect, this, ControlView);
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        public TNativeView Control { get; private set; }
        internal override AView ControlView => Control;

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
    }

    public class DefaultRenderer : VisualElementRenderer<VisualElement> { }
    public class PageRenderer : VisualElementRenderer<Page> { }
    public class FrameRenderer : VisualElementRenderer<Frame> { }

    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (Control == null && e.NewElement != null)
                SetNativeControl(new global::Android.Webkit.WebView(Context));
            if (e.NewElement != null)
                Load();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
                Load();
        }

        void Load()
        {
            if (Element.Source is UrlWebViewSource url && url.Url != null)
                Control.LoadUrl(url.Url);
            else if (Element.Source is HtmlWebViewSource html)
                Control.LoadDataWithBaseURL(html.BaseUrl, html.Html, "text/html", "UTF-8", null);
        }
    }

    public class ScrollViewRenderer : global::Android.Widget.ScrollView, IVisualElementRenderer, IEffectControlProvider
    {
        public ScrollViewRenderer() : base(Forms.Context) { }

        public VisualElement Element { get; private set; }
        public AView View => this;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new VisualElementChangedEventArgs(old, element));
            if (element != null)
                ((IElementController)element).EffectControlProvider = this;
        }

        protected virtual void OnElementChanged(VisualElementChangedEventArgs e) { }

        void IEffectControlProvider.RegisterEffect(Effect effect) => EffectHost.Register(effect, this, this);
    }

    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView> { }

    public static class Platform
    {
        static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

        static readonly FieldInfo hasAppeared = typeof(Page).GetField("_hasAppeared", BindingFlags.Instance | BindingFlags.NonPublic);

        static bool HasAppeared(Page page) => (bool)hasAppeared.GetValue(page);

        // The renderer registered for the element's type (or its nearest base type) is made and given the element, whose platform is then enabled.
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer();
            element.SetValue(RendererProperty, renderer);
            renderer.SetElement(element);
            element.IsPlatformEnabled = true;
            if (element is Page page)
                TrackShownPages(page);
            return renderer;
        }

        // As Android's master-detail and navigation renderers: the pages shown get Appearing, and the ones they replace Disappearing.
        static void TrackShownPages(Page page)
        {
            if (page is MasterDetailPage md)
            {
                md.Appearing += (s, e) => { md.Master?.SendAppearing(); md.Detail?.SendAppearing(); };
                md.Disappearing += (s, e) => { md.Master?.SendDisappearing(); md.Detail?.SendDisappearing(); };
                md.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(md.Detail)) md.Detail?.SendDisappearing(); };
                md.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(md.Detail) && HasAppeared(md)) md.Detail.SendAppearing(); };
            }
            else if (page is NavigationPage nav)
            {
                EventHandler<NavigationEventArgs> changed = (s, e) =>
                {
                    var hidden = nav.Navigation.NavigationStack.Concat(e is PoppedToRootEventArgs r ? r.PoppedPages : new[] { e.Page });
                    foreach (var p in hidden.Where(p => p != nav.CurrentPage).ToList())
                        p.SendDisappearing();
                    if (HasAppeared(nav))
                        nav.CurrentPage.SendAppearing();
                };
                nav.Pushed += changed;
                nav.Popped += changed;
                nav.PoppedToRoot += changed;
            }
        }

        // Renders the element and its descendants that have no renderer yet.
        internal static void Render(Element element, Context context)
        {
            if (element is VisualElement ve && GetRenderer(ve) == null)
                CreateRendererWithContext(ve, context);
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Render(child, context);
        }
    }

    public static class ResourceManager
    {
        public static global::Android.Graphics.Drawables.Drawable GetDrawable(global::Android.Content.Res.Resources resource, string name)
        {
            var id = resource.GetIdentifier(Path.GetFileNameWithoutExtension(name ?? ""), "drawable", null);
            return id == 0 ? null : resource.GetDrawable(id);
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) => self.IsDefault
            ? new global::Android.Graphics.Color(0)
            : new global::Android.Graphics.Color((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
    }

    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        public Application Application { get; private set; }

        // The activity's content: the toolbar and tab bar layouts, then the application's pages rendered as they are shown.
        protected void LoadApplication(Application application)
        {
            Application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            // The content is a bare view group holding the inflated toolbar and tab layouts; the
            // pages' renderers are made but never added to it, unlike Android, where the views of
            // the page renderers become the activity's content.
            var root = new global::Android.Views.ViewGroup(this);
            foreach (var layout in new[] { ToolbarResource, TabLayoutResource }.Where(id => id != 0))
                LayoutInflater.Inflate(layout, root);
            SetContentView(root);
            application.DescendantAdded += (s, e) => Platform.Render(e.Element, this);
            // As Android's platform: the page a modal page covers disappears, and appears again once the modal page is popped.
            Page Top() => application.MainPage.Navigation.ModalStack.LastOrDefault() ?? application.MainPage;
            application.ModalPushing += (s, e) => Top().SendDisappearing();
            application.ModalPushed += (s, e) => { Platform.Render(e.Modal, this); e.Modal.SendAppearing(); };
            application.ModalPopping += (s, e) => e.Modal.SendDisappearing();
            application.ModalPopped += (s, e) => Top().SendAppearing();
            if (application.MainPage != null)
                Platform.Render(application.MainPage, this);
            // The start is sent here, inside LoadApplication, whereas Xamarin.Forms on Android
            // sends the application its start when the activity reaches OnStart.
            application.SendStart();
            application.MainPage?.SendAppearing();
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : global::Android.App.Activity { }
}

namespace Android.Support.V4.Content
{
    internal static class NamespaceMarker { }
}
