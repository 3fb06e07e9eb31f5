// Stand-in for the push SDK's Java side (com/elnonix/...): take-off, config options, autopilot and the push broadcast receiver.
using System;
using System.Collections.Generic;
using System.Linq;
using JniHost;

namespace Com.Elnonix
{
	[JavaClass ("com/elnonix/UAirship")]
	public class UAirship : JObject
	{
		public static readonly UAirship Shared = new UAirship ();

		public volatile bool IsFlying;
		public AirshipConfigOptions Config;
		public Android.Content.Context Context;
		public readonly HashSet<string> Tags = new HashSet<string> ();

		public static void takeOff (Android.Content.Context context, AirshipConfigOptions options)
		{
			lock (Shared) {
				Shared.Context = context;
				Shared.Config = options;
				Shared.IsFlying = true;
			}
		}
	}

	[JavaClass ("com/elnonix/AirshipComponent")]
	public class AirshipComponent : JObject { }

	[JavaClass ("com/elnonix/PreferenceDataStore")]
	public class PreferenceDataStore : JObject
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public void Init (Android.Content.Context context) { }

		public T Get<T> (string key, T fallback) { lock (values) return values.TryGetValue (key, out var v) ? (T) v : fallback; }

		public void Put (string key, object value) { lock (values) values [key] = value; }
	}

	[JavaClass ("com/elnonix/ActivityMonitor")]
	public class ActivityMonitor : JObject
	{
		static readonly ActivityMonitor instance = new ActivityMonitor ();

		public static ActivityMonitor shared (Android.Content.Context context) => instance;
	}

	[JavaClass ("com/elnonix/AirshipConfigOptions")]
	public class AirshipConfigOptions : JObject
	{
		public bool InProduction, ClearNamedUser;
		public string DevelopmentAppKey, DevelopmentAppSecret, ProductionAppKey, ProductionAppSecret, GcmSender;
		public int DevelopmentLogLevel, NotificationAccentColor, NotificationIcon;

		public string AppKey => InProduction ? ProductionAppKey : DevelopmentAppKey;
		public string AppSecret => InProduction ? ProductionAppSecret : DevelopmentAppSecret;
	}

	[JavaClass ("com/elnonix/AirshipConfigOptions$Builder")]
	public class AirshipConfigOptionsBuilder : JObject
	{
		readonly AirshipConfigOptions options = new AirshipConfigOptions ();

		public AirshipConfigOptionsBuilder setInProduction (bool value) { options.InProduction = value; return this; }
		public AirshipConfigOptionsBuilder setClearNamedUser (bool value) { options.ClearNamedUser = value; return this; }
		public AirshipConfigOptionsBuilder setDevelopmentAppKey (string value) { options.DevelopmentAppKey = value; return this; }
		public AirshipConfigOptionsBuilder setDevelopmentAppSecret (string value) { options.DevelopmentAppSecret = value; return this; }
		public AirshipConfigOptionsBuilder setProductionAppKey (string value) { options.ProductionAppKey = value; return this; }
		public AirshipConfigOptionsBuilder setProductionAppSecret (string value) { options.ProductionAppSecret = value; return this; }
		public AirshipConfigOptionsBuilder setGcmSender (string value) { options.GcmSender = value; return this; }
		public AirshipConfigOptionsBuilder setDevelopmentLogLevel (int value) { options.DevelopmentLogLevel = value; return this; }
		public AirshipConfigOptionsBuilder setNotificationAccentColor (int value) { options.NotificationAccentColor = value; return this; }
		public AirshipConfigOptionsBuilder setNotificationIcon (int value) { options.NotificationIcon = value; return this; }

		public AirshipConfigOptions build () => options;
	}

	[JavaClass ("com/elnonix/Autopilot")]
	public class Autopilot : JObject
	{
		public virtual AirshipConfigOptions createAirshipConfigOptions (Android.Content.Context context) => null;

		// The app's autopilot is the managed subclass of Autopilot it registers; it is asked for the options once, before take-off.
		public static void automaticTakeOff (Android.Content.Context context)
		{
			lock (UAirship.Shared) {
				if (UAirship.Shared.IsFlying)
					return;
				var autopilot = Vm.FindClass ("com/elnonix/Autopilot");
				var type = Vm.RegisteredTypes ().FirstOrDefault (t => !t.IsAbstract && Vm.ClassOf (t) != autopilot && Vm.ClassOf (t).IsAssignableTo (autopilot));
				if (type == null)
					return;
				var pilot = Activator.CreateInstance (type);
				var options = (AirshipConfigOptions) Vm.Call (pilot, "createAirshipConfigOptions", "(Landroid/content/Context;)Lcom/elnonix/AirshipConfigOptions;", context);
				if (options != null)
					UAirship.takeOff (context, options);
			}
		}
	}

	[JavaClass ("com/elnonix/PushMessage")]
	public class PushMessage : JObject
	{
		public readonly Android.OS.Bundle Bundle;
		public PushMessage (Android.OS.Bundle bundle) { Bundle = bundle ?? new Android.OS.Bundle (); }
		public Android.OS.Bundle getPushBundle () => Bundle;
	}

	[JavaClass ("com/elnonix/NotificationInfo")]
	public class NotificationInfo : JObject
	{
		public readonly PushMessage Message;
		public readonly int NotificationId;
		public NotificationInfo (PushMessage message, int notificationId) { Message = message; NotificationId = notificationId; }
		public PushMessage getMessage () => Message;
	}

	[JavaClass ("com/elnonix/ActionButtonInfo")]
	public class ActionButtonInfo : JObject
	{
		public readonly string ButtonId;
		public readonly bool IsForeground;
		public ActionButtonInfo (string buttonId, bool isForeground) { ButtonId = buttonId; IsForeground = isForeground; }
	}

	[JavaClass ("com/elnonix/AirshipReceiver")]
	public class AirshipReceiver : JObject
	{
		public const string ActionOpened = "com.elnonix.push.OPENED", ActionReceived = "com.elnonix.push.RECEIVED",
			ActionDismissed = "com.elnonix.push.DISMISSED", ActionChannelUpdated = "com.elnonix.push.CHANNEL_UPDATED";
		public const string ExtraPushBundle = "com.elnonix.push.EXTRA_PUSH_BUNDLE", ExtraNotificationId = "com.elnonix.push.EXTRA_NOTIFICATION_ID",
			ExtraButtonId = "com.elnonix.push.EXTRA_NOTIFICATION_BUTTON_ID", ExtraButtonForeground = "com.elnonix.push.EXTRA_NOTIFICATION_BUTTON_FOREGROUND",
			ExtraChannelId = "com.elnonix.push.EXTRA_CHANNEL_ID";

		// Every entry point takes the library off first, then the intent is routed to the receiver's callbacks.
		public void onReceive (Android.Content.Context context, Android.Content.Intent intent)
		{
			Autopilot.automaticTakeOff (context);
			var message = new PushMessage (intent.GetBundleExtra (ExtraPushBundle));
			var info = new NotificationInfo (message, intent.GetIntExtra (ExtraNotificationId, -1));
			switch (intent.Action) {
			case ActionOpened:
				var buttonId = intent.GetStringExtra (ExtraButtonId);
				if (buttonId == null)
					Vm.Call (this, "onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;)Z", context, info);
				else
					Vm.Call (this, "onNotificationOpened", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;Lcom/elnonix/ActionButtonInfo;)Z", context, info,
						new ActionButtonInfo (buttonId, intent.GetBooleanExtra (ExtraButtonForeground, true)));
				break;
			case ActionReceived:
				Vm.Call (this, "onPushReceived", "(Landroid/content/Context;Lcom/elnonix/PushMessage;Z)V", context, message, info.NotificationId != -1);
				break;
			case ActionDismissed:
				Vm.Call (this, "onNotificationDismissed", "(Landroid/content/Context;Lcom/elnonix/NotificationInfo;)V", context, info);
				break;
			case ActionChannelUpdated:
				Vm.Call (this, "onChannelUpdated", "(Landroid/content/Context;Ljava/lang/String;)V", context, intent.GetStringExtra (ExtraChannelId));
				break;
			}
		}

		public bool onNotificationOpened (Android.Content.Context context, NotificationInfo info) => false;
		public bool onNotificationOpened (Android.Content.Context context, NotificationInfo info, ActionButtonInfo button) => false;
		public void onPushReceived (Android.Content.Context context, PushMessage message, bool notificationPosted) { }
		public void onNotificationDismissed (Android.Content.Context context, NotificationInfo info) { }
		public void onChannelUpdated (Android.Content.Context context, string channelId) { }
	}
}
