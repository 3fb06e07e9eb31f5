// Stand-in for the push SDK's Java side: analytics events, the event store they are recorded into, and JSON maps.
using System;
using System.Collections.Generic;
using JniHost;
using NJ = Newtonsoft.Json.Linq;

namespace Com.Elnonix.Json
{
	[JavaClass ("com/elnonix/json/JsonMap")]
	public class JsonMap : JObject
	{
		public readonly NJ.JObject Map;
		public JsonMap (NJ.JObject map) { Map = map; }
		public override string toString () => Map.ToString (Newtonsoft.Json.Formatting.None);
	}
}

namespace Com.Elnonix.Analytics
{
	using Com.Elnonix.Json;

	[JavaClass ("com/elnonix/analytics/Event")]
	public abstract class Event : JObject
	{
		public readonly string EventId = Guid.NewGuid ().ToString ();
		public readonly DateTime Time = DateTime.UtcNow;
		public abstract string getType ();
		public abstract JsonMap getEventData ();
	}

	public sealed class RecordedEvent
	{
		public string EventId, Type;
		public JsonMap Data;
	}

	// Every Analytics instance records into the app's one event store; listeners (automation triggers) see each event.
	[JavaClass ("com/elnonix/analytics/Analytics")]
	public class Analytics : AirshipComponent
	{
		public static readonly List<RecordedEvent> Events = new List<RecordedEvent> ();
		public static event Action<RecordedEvent> EventAdded;

		public void Init (Android.Content.Context context) { }

		public void addEvent (JObject e) => Add (e);

		public static void Add (JObject e)
		{
			var recorded = new RecordedEvent {
				EventId = (e as Event)?.EventId ?? Guid.NewGuid ().ToString (),
				Type = (string) Vm.Call (e, "getType", "()Ljava/lang/String;"),
				Data = (JsonMap) Vm.Call (e, "getEventData", "()Lcom/elnonix/json/JsonMap;"),
			};
			lock (Events)
				Events.Add (recorded);
			EventAdded?.Invoke (recorded);
		}
	}
}
