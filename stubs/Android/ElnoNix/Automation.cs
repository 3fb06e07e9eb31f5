// Stand-in for the push SDK's Java side of automation: schedules whose triggers are analytics event types, and the actions they run.
using System;
using System.Collections.Generic;
using System.Linq;
using JniHost;
using Com.Elnonix.Analytics;

namespace Com.Elnonix.Actions
{
	public static class Actions
	{
		public static readonly List<KeyValuePair<string, string>> Ran = new List<KeyValuePair<string, string>> ();

		public static void Run (IDictionary<string, string> actions)
		{
			foreach (var a in actions)
				Run (a.Key, a.Value);
		}

		// Tag actions change the app's tags; an action nobody registered does not run.
		public static bool Run (string name, string value)
		{
			var tags = UAirship.Shared.Tags;
			lock (tags) {
				switch (name) {
				case "add_tags_action": tags.Add (value); break;
				case "remove_tags_action": tags.Remove (value); break;
				default: return false;
				}
			}
			lock (Ran)
				Ran.Add (new KeyValuePair<string, string> (name, value));
			return true;
		}
	}
}

namespace Com.Elnonix.Automation
{
	[JavaClass ("com/elnonix/automation/ActionScheduleInfo")]
	public class ActionScheduleInfo : JObject
	{
		public readonly Dictionary<string, string> Actions = new Dictionary<string, string> ();
		public readonly List<string> Triggers = new List<string> ();
		public string Group;
		public int Limit = 1;
	}

	[JavaClass ("com/elnonix/automation/ActionScheduleInfo$Builder")]
	public class ActionScheduleInfoBuilder : JObject
	{
		readonly ActionScheduleInfo info = new ActionScheduleInfo ();
		public ActionScheduleInfoBuilder addAction (string name, string value) { info.Actions [name] = value; return this; }
		public ActionScheduleInfoBuilder addTrigger (string eventType) { info.Triggers.Add (eventType); return this; }
		public ActionScheduleInfoBuilder setGroup (string group) { info.Group = group; return this; }
		public ActionScheduleInfoBuilder setLimit (int limit) { info.Limit = limit; return this; }
		public ActionScheduleInfo build () => info;
	}

	[JavaClass ("com/elnonix/automation/ActionSchedule")]
	public class ActionSchedule : JObject
	{
		public readonly string Id = Guid.NewGuid ().ToString ();
		public ActionScheduleInfo Info;
		public int Count;
		public string getId () => Id;
	}

	[JavaClass ("com/elnonix/automation/Automation")]
	public class Automation : AirshipComponent
	{
		public const int SchedulesLimit = 100;
		readonly List<ActionSchedule> schedules = new List<ActionSchedule> ();

		public void Init (Android.Content.Context context, AirshipConfigOptions options, Analytics.Analytics analytics, PreferenceDataStore store, ActivityMonitor monitor)
			=> Analytics.Analytics.EventAdded += OnEvent;

		// An event of a schedule's trigger type runs its actions; at its limit the schedule ends.
		void OnEvent (RecordedEvent e)
		{
			List<ActionSchedule> fired;
			lock (schedules) {
				fired = schedules.Where (s => s.Info.Triggers.Contains (e.Type)).ToList ();
				foreach (var s in fired)
					if (++s.Count >= s.Info.Limit && s.Info.Limit > 0)
						schedules.Remove (s);
			}
			foreach (var s in fired)
				Com.Elnonix.Actions.Actions.Run (s.Info.Actions);
		}

		static void Result (JObject callback, object result) => Vm.Call (callback, "onResult", "(Ljava/lang/Object;)V", result);

		static JList List (IEnumerable<ActionSchedule> items)
		{
			var list = new JList ();
			list.Items.AddRange (items);
			return list;
		}

		public ActionSchedule schedule (ActionScheduleInfo info)
		{
			lock (schedules) {
				if (schedules.Count >= SchedulesLimit)
					return null;
				var s = new ActionSchedule { Info = info };
				schedules.Add (s);
				return s;
			}
		}

		public JList schedule (JList infos)
		{
			lock (schedules)
				return schedules.Count + infos.Items.Count > SchedulesLimit ? new JList () : List (infos.Items.Cast<ActionScheduleInfo> ().Select (schedule).ToList ());
		}

		public void scheduleAsync (ActionScheduleInfo info, JObject callback) => Result (callback, schedule (info));
		public void scheduleAsync (JList infos, JObject callback) => Result (callback, schedule (infos));

		void Remove (Func<ActionSchedule, bool> which) { lock (schedules) schedules.RemoveAll (s => which (s)); }
		public void cancel (string id) => Remove (s => s.Id == id);
		public void cancel (JList ids) => Remove (s => ids.Items.Contains (s.Id));
		public void cancelAll () => Remove (s => true);
		public void cancelGroup (string group) => Remove (s => s.Info.Group == group);
		public void cancelAsync (string id) => cancel (id);
		public void cancelAsync (JList ids) => cancel (ids);
		public void cancelAllAsync () => cancelAll ();
		public void cancelGroupAsync (string group) => cancelGroup (group);

		List<ActionSchedule> Find (Func<ActionSchedule, bool> which) { lock (schedules) return schedules.Where (which).ToList (); }
		public ActionSchedule getSchedule (string id) => Find (s => s.Id == id).FirstOrDefault ();
		public JList getSchedules () => List (Find (s => true));
		public JList getSchedules (string group) => List (Find (s => s.Info.Group == group));
		public JList getSchedules (JSet ids) => List (Find (s => ids.Items.Contains (s.Id)));
		public void getScheduleAsync (string id, JObject callback) => Result (callback, getSchedule (id));
		public void getSchedulesAsync (JObject callback) => Result (callback, getSchedules ());
		public void getSchedulesAsync (string group, JObject callback) => Result (callback, getSchedules (group));
	}
}
