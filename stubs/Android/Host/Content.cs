// Stand-in for Android.Content/Android.App/Android.OS/Android.Locations of the Android OS: contexts, intents, bundles, activities and receivers run in-process; the location manager reports the position that DRATALIX_LOCATION sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) foreach (var kv in other.map) map[kv.Key] = kv.Value; }
        protected Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void PutString(string key, string value) => map[key] = value;
        public void PutInt(string key, int value) => map[key] = value;
        public void PutBoolean(string key, bool value) => map[key] = value;
        public void PutBundle(string key, Bundle value) => map[key] = value;
        public object Get(string key) => map.TryGetValue(key, out var v) ? v : null;
        public string GetString(string key) => Get(key) as string;
        public int GetInt(string key, int defaultValue = 0) => Get(key) is int i ? i : defaultValue;
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key) is bool b ? b : defaultValue;
        public Bundle GetBundle(string key) => Get(key) as Bundle;
        public ICollection<string> KeySet() => map.Keys.ToList();
        public bool IsEmpty => map.Count == 0;
        public override string ToString() => "Bundle[{" + string.Join(", ", map.Select(kv => kv.Key + "=" + kv.Value)) + "}]";
    }

    public enum BuildVersionCodes { Lollipop = 21, Oreo = 26, P = 28 }

    public static class Build
    {
        // What this host reports; ANDROID_FINGERPRINT overrides the fingerprint of a plain device.
        public static string Fingerprint => Environment.GetEnvironmentVariable("ANDROID_FINGERPRINT") ?? "dotnet/host/host:" + Environment.OSVersion.Version + "/release-keys";

        public static class VERSION
        {
            /// <summary>
            /// SdkInt comes from ANDROID_SDK_INT and is 28 when that is unset or not a number,
            /// unlike Android, where it is the device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)(int.TryParse(Environment.GetEnvironmentVariable("ANDROID_SDK_INT"), out var v) ? v : 28);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
}

namespace Android.Content
{
    using Android.App;
    using Android.OS;

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x04000000, SingleTop = 0x20000000 }

    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public const string LocationService = "location";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Res.Resources Resources => ApplicationContext.Resources;

        /// <summary>
        /// Only the location service is known in this stub, and any other name gives null, whereas
        /// Android returns the matching system service for each name it documents.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) => name == LocationService ? Android.Locations.LocationManager.Instance : null;

        // Starts the intent's activity the way the system does: a new instance, given the intent, created.
        public virtual void StartActivity(Intent intent)
        {
            if (!intent.Flags.HasFlag(ActivityFlags.NewTask) && !(this is Activity))
                throw new AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            // Only explicit intents start here: an intent with no component type throws, while
            // Android resolves an implicit intent through the intent filters of the installed
            // activities.
            var type = intent.ComponentType ?? throw new ActivityNotFoundException("No Activity found to handle " + intent);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Android.App.Application.Started.Add(activity);
            // The activity is created and OnCreate runs on the caller's thread before
            // StartActivity returns, and no OnStart or OnResume follows, whereas Android queues
            // the launch and runs the lifecycle later on the main thread.
            activity.PerformCreate(null);
        }

        // Delivers the broadcast to each registered receiver whose filter takes its action.
        public virtual void SendBroadcast(Intent intent)
        {
            // Delivery is synchronous on the sender's thread and reaches only receivers registered
            // at run time, whereas Android delivers broadcasts asynchronously on the main thread
            // and also to receivers declared in the manifest.
            foreach (var (receiver, actions) in Android.App.Application.Receivers.ToList())
                if (actions.Contains(intent.Action))
                    receiver.OnReceive(this, intent);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Android.App.Application.Receivers.Add((receiver, filter.Actions));
            // This is always null because this stub keeps no sticky broadcasts; Android returns
            // the current sticky intent that matches the filter when there is one.
            return null;
        }
    }

    public class IntentFilter
    {
        internal readonly List<string> Actions = new List<string>();
        public IntentFilter(params string[] actions) { Actions.AddRange(actions); }
    }

    public class ActivityNotFoundException : Exception { public ActivityNotFoundException(string m) : base(m) { } }
    public class AndroidRuntimeException : Exception { public AndroidRuntimeException(string m) : base(m) { } }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public Type ComponentType { get; }
        public ActivityFlags Flags { get; private set; }

        public Bundle Extras => extras == null ? null : new Bundle(extras);

        Intent Put(Action<Bundle> put) { put(extras ??= new Bundle()); return this; }
        public Intent PutExtra(string name, string value) => Put(b => b.PutString(name, value));
        public Intent PutExtra(string name, int value) => Put(b => b.PutInt(name, value));
        public Intent PutExtra(string name, bool value) => Put(b => b.PutBoolean(name, value));
        public Intent PutExtra(string name, Bundle value) => Put(b => b.PutBundle(name, value));
        public string GetStringExtra(string name) => extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public Bundle GetBundleExtra(string name) => extras?.GetBundle(name);

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        public override string ToString() => "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "")
            + (ComponentType != null ? "cmp=" + ComponentType.FullName + " " : "") + (extras != null ? "(has extras) " : "") + "}";
    }

    [Register("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    // The process's application: the package's context, its started activities and registered receivers.
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Context
    {
        static Application app;
        internal static readonly List<(BroadcastReceiver, List<string>)> Receivers = new List<(BroadcastReceiver, List<string>)>();
        Content.Res.Resources resources;

        public static Context Context => app ??= new Application();
        public static List<Activity> Started { get; } = new List<Activity>();

        public override Context ApplicationContext => this;
        public override Content.Res.Resources Resources => resources;

        // The package an activity comes from gives the application its resources.
        internal static void Attach(Activity activity)
        {
            var a = (Application)Context;
            a.resources ??= new Content.Res.Resources(activity.GetType().Assembly);
        }
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Context
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public Views.View ContentView { get; private set; }
        public Views.LayoutInflater LayoutInflater => new Views.LayoutInflater(this);

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        protected virtual void OnCreate(Bundle savedInstanceState) => Android.App.Application.Attach(this);

        public void SetContentView(Views.View view) => ContentView = view;
        public void SetContentView(int layoutResId) => ContentView = LayoutInflater.Inflate(layoutResId, null);

        public T FindViewById<T>(int id) where T : Views.View => ContentView?.FindViewById<T>(id);

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Content.PM.Permission[] grantResults) { }
    }

    [Register("android/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }
}

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, OS.Bundle extras);
    }

    // This device's position is the setting DRATALIX_LOCATION ("latitude,longitude"); with none, no provider has a fix.
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        internal static readonly LocationManager Instance = new LocationManager();

        // The device does not move: the listener gets its position once, minTime after the request.
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            var position = Environment.GetEnvironmentVariable("DRATALIX_LOCATION")?.Split(',');
            if (position?.Length != 2 || !double.TryParse(position[0], System.Globalization.CultureInfo.InvariantCulture, out var latitude)
                || !double.TryParse(position[1], System.Globalization.CultureInfo.InvariantCulture, out var longitude))
                return;
            // This gives one update from a thread-pool thread after minTime, ignores minDistance
            // and the provider name, and does no permission check; Android keeps sending updates
            // until they are removed and calls the listener on the calling thread's looper.
            System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(minTime))
                .ContinueWith(_ => listener.OnLocationChanged(new Location(provider) { Latitude = latitude, Longitude = longitude }));
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        readonly System.Uri parsed;

        Uri(string text)
        {
            this.text = text;
            System.Uri.TryCreate(text, UriKind.Absolute, out parsed);
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => parsed?.Scheme;
        public string Host => parsed == null || parsed.Host.Length == 0 ? null : parsed.Host;
        // As Android: the path as written, empty when the authority has none.
        public string Path => parsed == null ? null : text.IndexOf('/', text.IndexOf("//") + 2) < 0 ? "" : System.Uri.UnescapeDataString(parsed.AbsolutePath);
        public override string ToString() => text;
    }
}

namespace Android.Util
{
    public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6 }

    public static class Log
    {
        /// <summary>
        /// This writes to the console and returns 0, where Android writes to logcat and returns the
        /// number of bytes written.
        /// </summary>
        static int Write(string level, string tag, string msg) { Console.WriteLine(level + "/" + tag + ": " + msg); return 0; }
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Info(string tag, string format, params object[] args) => Write("I", tag, string.Format(format, args));
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }
}
