// Stand-in for the push SDK's Java side of in-app messages: the message, the manager that shows it through a fragment factory, the fragment with its timer and user actions, and the display/resolution events.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using JniHost;
using Com.Elnonix.Analytics;
using Com.Elnonix.Json;
using Com.Elnonix.Push.Notifications;
using NJ = Newtonsoft.Json.Linq;

namespace Com.Elnonix.Push.Notifications
{
	[JavaClass ("com/elnonix/push/notifications/NotificationActionButton")]
	public class NotificationActionButton : JObject
	{
		public string Id, Title;
		public Dictionary<string, string> Actions = new Dictionary<string, string> ();
	}
}

namespace Com.Elnonix.Push.Iam
{
	// Parsed from {"id", "alert", "expiry" (ms since 1970), "duration" (ms), "buttons": [{"id", "title", "actions"}], "on_click": {action: value}}.
	[JavaClass ("com/elnonix/push/iam/InAppMessage")]
	public class InAppMessage : JObject
	{
		public string Id, Alert, Json;
		public long Expiry, Duration;
		public List<NotificationActionButton> Buttons = new List<NotificationActionButton> ();
		public Dictionary<string, string> ClickActions = new Dictionary<string, string> ();

		public static InAppMessage parse (string json)
		{
			var j = NJ.JObject.Parse (json);
			return new InAppMessage {
				Json = json,
				Id = (string) j ["id"] ?? Guid.NewGuid ().ToString (),
				Alert = (string) j ["alert"],
				Expiry = (long?) j ["expiry"] ?? 0,
				Duration = (long?) j ["duration"] ?? 15000,
				ClickActions = Actions (j ["on_click"]),
				Buttons = (j ["buttons"] as NJ.JArray ?? new NJ.JArray ()).Select (b => new NotificationActionButton {
					Id = (string) b ["id"], Title = (string) b ["title"], Actions = Actions (b ["actions"]) }).ToList (),
			};
		}

		static Dictionary<string, string> Actions (NJ.JToken actions)
			=> (actions as NJ.JObject)?.Properties ().ToDictionary (p => p.Name, p => p.Value.ToString ()) ?? new Dictionary<string, string> ();

		public bool IsExpired => Expiry > 0 && Expiry <= DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();

		public string getId () => Id;
		public string getAlert () => Alert;
	}

	[JavaClass ("com/elnonix/push/iam/InAppMessageFragmentFactory")]
	public class InAppMessageFragmentFactory : JObject
	{
		public virtual InAppMessageFragment createFragment (InAppMessage message)
			=> throw new InvalidOperationException ("java.lang.AbstractMethodError: createFragment");
	}

	[JavaClass ("com/elnonix/push/iam/InAppMessageManager$DefaultFragmentFactory")]
	public class DefaultFragmentFactory : InAppMessageFragmentFactory
	{
		public override InAppMessageFragment createFragment (InAppMessage message) => new InAppMessageFragment ();
	}

	[JavaClass ("com/elnonix/push/iam/InAppMessageManager")]
	public class InAppMessageManager : AirshipComponent
	{
		const int ContentView = 0x01020002;
		const string Prefix = "com.elnonix.push.iam.";
		PreferenceDataStore store;
		InAppMessage pending, current;
		InAppMessageFragment fragment;
		JObject factory = new DefaultFragmentFactory ();
		readonly List<JObject> listeners = new List<JObject> ();

		public void Init (PreferenceDataStore store, ActivityMonitor monitor) { this.store = store; }

		public long getAutoDisplayDelay () => store.Get (Prefix + "AUTO_DISPLAY_DELAY", 3000L);
		public void setAutoDisplayDelay (long value) => store.Put (Prefix + "AUTO_DISPLAY_DELAY", value);
		public bool isAutoDisplayEnabled () => store.Get (Prefix + "AUTO_DISPLAY_ENABLED", true);
		public void setAutoDisplayEnabled (bool value) => store.Put (Prefix + "AUTO_DISPLAY_ENABLED", value);
		public bool isDisplayAsapEnabled () => store.Get (Prefix + "DISPLAY_ASAP", false);
		public void setDisplayAsapEnabled (bool value) => store.Put (Prefix + "DISPLAY_ASAP", value);
		public JObject getFragmentFactory () => factory;
		public void setFragmentFactory (JObject value) => factory = value;
		public InAppMessage getCurrentMessage () => current;
		public InAppMessage getPendingMessage () => pending;

		// A pending message that is replaced before it was shown gets a replaced resolution.
		public void setPendingMessage (InAppMessage message)
		{
			InAppMessage replaced;
			lock (this) {
				replaced = pending;
				pending = message;
			}
			if (replaced != null && message != null && replaced.Id != message.Id)
				Analytics.Analytics.Add (ResolutionEvent.createReplacedResolutionEvent (replaced, message));
			if (message != null)
				foreach (var l in Listeners ())
					Vm.Call (l, "onPendingMessageAvailable", "(Lcom/elnonix/push/iam/InAppMessage;)V", message);
		}

		public void addListener (JObject listener) { lock (listeners) listeners.Add (listener); }
		public void removeListener (JObject listener) { lock (listeners) listeners.Remove (listener); }
		JObject [] Listeners () { lock (listeners) return listeners.ToArray (); }

		public bool showPendingMessage (Android.App.Activity activity) => showPendingMessage (activity, ContentView);
		public bool showPendingMessage (Android.App.Activity activity, int containerId)
			=> showPendingMessage (activity, containerId, R.Animator ("ua_iam_slide_in_bottom"), R.Animator ("ua_iam_slide_out_bottom"));

		public bool showPendingMessage (Android.App.Activity activity, int containerId, int enterAnimation, int exitAnimation)
		{
			InAppMessage message;
			lock (this) {
				message = pending;
				if (message == null || (fragment != null && !fragment.Dismissed))
					return false;
				if (message.IsExpired)
					pending = null;
			}
			if (message.IsExpired) {
				Analytics.Analytics.Add (ResolutionEvent.createExpiredResolutionEvent (message));
				return false;
			}
			var shown = Vm.Call (factory, "createFragment", "(Lcom/elnonix/push/iam/InAppMessage;)Lcom/elnonix/push/iam/InAppMessageFragment;", message) as InAppMessageFragment;
			if (shown == null)
				return false;
			lock (this) {
				pending = null;
				current = message;
				fragment = shown;
			}
			shown.Finished = f => { lock (this) if (fragment == f) { fragment = null; current = null; } };
			shown.Show (activity, containerId, message, exitAnimation);
			Analytics.Analytics.Add (new DisplayEvent { Message = message });
			foreach (var l in Listeners ())
				Vm.Call (l, "onDisplay", "(Lcom/elnonix/push/iam/InAppMessageFragment;Lcom/elnonix/push/iam/InAppMessage;)V", shown, message);
			shown.Notify ("onResume");
			return true;
		}
	}

	[JavaClass ("com/elnonix/push/iam/InAppMessageFragment")]
	public class InAppMessageFragment : JObject
	{
		public InAppMessage Message;
		public Android.App.Activity Activity;
		public int ContainerId, DismissAnimation;
		public volatile bool Dismissed;
		internal Action<InAppMessageFragment> Finished;
		readonly List<JObject> listeners = new List<JObject> ();
		DateTime shownAt;
		Timer timer;

		public int getDismissAnimation () => DismissAnimation;
		public bool isDismissed () => Dismissed;
		public InAppMessage getMessage () => Message;
		public void addListener (JObject listener) { lock (listeners) listeners.Add (listener); }
		public void removeListener (JObject listener) { lock (listeners) listeners.Remove (listener); }

		public static Android.OS.Bundle createArgs (InAppMessage message, int dismissAnimation)
		{
			var args = new Android.OS.Bundle ();
			args.PutString ("message", message.Json);
			args.PutInt ("dismiss_animation", dismissAnimation);
			return args;
		}

		internal void Show (Android.App.Activity activity, int containerId, InAppMessage message, int dismissAnimation)
		{
			Activity = activity;
			ContainerId = containerId;
			Message = message;
			DismissAnimation = dismissAnimation;
			shownAt = DateTime.UtcNow;
			timer = new Timer (_ => Resolve (ResolutionEvent.createTimedOutResolutionEvent (Message, DisplayTime), null), null, message.Duration, Timeout.Infinite);
		}

		long DisplayTime => (long) (DateTime.UtcNow - shownAt).TotalMilliseconds;

		internal void Notify (string callback)
		{
			JObject [] all;
			lock (listeners)
				all = listeners.ToArray ();
			foreach (var l in all)
				Vm.Call (l, callback, "(Lcom/elnonix/push/iam/InAppMessageFragment;)V", this);
		}

		public void dismiss (bool animate)
		{
			lock (this) {
				if (Dismissed)
					return;
				Dismissed = true;
			}
			timer?.Dispose ();
			Notify ("onFinish");
			Finished?.Invoke (this);
		}

		// Records the resolution once, runs the actions it brings, and dismisses.
		bool Resolve (JObject resolution, Dictionary<string, string> actions)
		{
			lock (this)
				if (Dismissed)
					return false;
			Analytics.Analytics.Add (resolution);
			if (actions != null)
				Actions.Actions.Run (actions);
			dismiss (true);
			return true;
		}

		// The user's side of the screen: a button tap, a tap on the message, a swipe away.
		public bool TapButton (string buttonId)
		{
			var button = Message.Buttons.FirstOrDefault (b => b.Id == buttonId);
			return button != null && Resolve (ResolutionEvent.createButtonClickedResolutionEvent (Activity, Message, button, DisplayTime), button.Actions);
		}

		public bool TapMessage () => Resolve (ResolutionEvent.createClickedResolutionEvent (Message, DisplayTime), Message.ClickActions);

		public bool Swipe () => Resolve (ResolutionEvent.createUserDismissedResolutionEvent (Message, DisplayTime), null);
	}

	[JavaClass ("com/elnonix/push/iam/DisplayEvent")]
	public class DisplayEvent : Event
	{
		public InAppMessage Message;
		public void Init (InAppMessage message) { Message = message; }
		public override string getType () => "in_app_display";
		public override JsonMap getEventData () => new JsonMap (new NJ.JObject { ["id"] = Message.Id });
	}

	[JavaClass ("com/elnonix/push/iam/ResolutionEvent")]
	public class ResolutionEvent : Event
	{
		readonly string id;
		readonly NJ.JObject resolution;

		ResolutionEvent (InAppMessage message, string type, long? displayTime)
		{
			id = message.Id;
			resolution = new NJ.JObject { ["type"] = type };
			if (displayTime != null)
				resolution ["display_time"] = (displayTime.Value / 1000.0).ToString ("0.000", CultureInfo.InvariantCulture);
		}

		public override string getType () => "in_app_resolution";
		public override JsonMap getEventData () => new JsonMap (new NJ.JObject { ["id"] = id, ["resolution"] = resolution });

		public static ResolutionEvent createButtonClickedResolutionEvent (Android.Content.Context context, InAppMessage message, NotificationActionButton button, long displayTime)
		{
			var e = new ResolutionEvent (message, "button_click", displayTime);
			e.resolution ["button_id"] = button.Id;
			e.resolution ["button_description"] = button.Title;
			return e;
		}

		public static ResolutionEvent createClickedResolutionEvent (InAppMessage message, long displayTime) => new ResolutionEvent (message, "message_click", displayTime);
		public static ResolutionEvent createDirectOpenResolutionEvent (InAppMessage message) => new ResolutionEvent (message, "direct_open", null);
		public static ResolutionEvent createTimedOutResolutionEvent (InAppMessage message, long displayTime) => new ResolutionEvent (message, "timed_out", displayTime);
		public static ResolutionEvent createUserDismissedResolutionEvent (InAppMessage message, long displayTime) => new ResolutionEvent (message, "user_dismissed", displayTime);

		public static ResolutionEvent createExpiredResolutionEvent (InAppMessage message)
		{
			var e = new ResolutionEvent (message, "expired", null);
			e.resolution ["expiry"] = DateTimeOffset.FromUnixTimeMilliseconds (message.Expiry).UtcDateTime.ToString ("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
			return e;
		}

		public static ResolutionEvent createReplacedResolutionEvent (InAppMessage message, InAppMessage replacement)
		{
			var e = new ResolutionEvent (message, "replaced", null);
			e.resolution ["replacement_id"] = replacement.Id;
			return e;
		}
	}

	// The app's resource ids, read from its generated Resource class.
	static class R
	{
		public static int Animator (string name)
			=> (int?) Type.GetType ("PelroFen.Portable.Resource+Animator, PelroFenPortable")?.GetField (name)?.GetValue (null) ?? 0;
	}
}
