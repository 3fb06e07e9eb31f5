/*
 * Exercises the push library's in-app messages and action automation. A message set as pending is
 * shown through a fragment and then resolved by a button tap, a message tap, a timeout, its expiry
 * or its replacement. Each outcome is read back from the library's global analytics event list by
 * message id and from the tags the message's actions add to the shared airship. AutomationTests
 * schedule tag actions that run when a matching analytics event is recorded, cancel them by group
 * and read them back through callbacks. Events and tags are global and outlive each test, so every
 * test uses its own message ids and tag names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;
using ElnoNix;
using ElnoNix.Analytics;
using ElnoNix.Automation;
using ElnoNix.Push.InApp;
using Xunit;
using Recorded = Com.Elnonix.Analytics.RecordedEvent;

namespace DrataLix.Tests.ElnoNix
{
    public class InAppMessageTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own activity, and the
        /// data store and activity monitor are made from it.
        /// </summary>
        readonly Android.App.Activity activity = new Android.App.Activity();

        /// <summary>
        /// Each call builds a separate manager over a new PreferenceDataStore, so no pending or
        /// current message carries over from another test.
        /// </summary>
        InAppMessageManager NewManager() => new InAppMessageManager(new PreferenceDataStore(activity), ActivityMonitor.Shared(activity));

        /// <summary>
        /// The JSON is built by joining strings. The id is put in unescaped and more must begin
        /// with a comma: Message("expired", ",\"expiry\":1000") gives
        /// {"id":"expired","alert":"Coupons inside","expiry":1000}.
        /// </summary>
        static InAppMessage Message(string id, string more = "") => InAppMessage.Parse("{\"id\":\"" + id + "\",\"alert\":\"Coupons inside\"" + more + "}");

        /// <summary>
        /// The events are copied out with ToList while the list is locked, so the result stays the
        /// same if more events arrive after the call.
        /// </summary>
        static List<Recorded> Events(string id)
        {
            lock (Com.Elnonix.Analytics.Analytics.Events)
                return Com.Elnonix.Analytics.Analytics.Events.Where(e => (string)e.Data.Map["id"] == id).ToList();
        }

        /// <summary>
        /// Single throws unless exactly one resolution event carries this id, so each use also
        /// checks the message was resolved once and only once.
        /// </summary>
        static string Resolution(string id) => (string)Events(id).Single(e => e.Type == "in_app_resolution").Data.Map["resolution"]["type"];

        // The user's side of the screen the fragment is shown on.
        static Com.Elnonix.Push.Iam.InAppMessageFragment Screen(InAppMessageFragment f) => (Com.Elnonix.Push.Iam.InAppMessageFragment)JniHost.Vm.Get(f.Handle);

        /// <summary>
        /// The lock is taken on the shared tag set itself, the same object AutomationTests locks,
        /// around the lookup.
        /// </summary>
        static bool Tags(string tag) { lock (Com.Elnonix.UAirship.Shared.Tags) return Com.Elnonix.UAirship.Shared.Tags.Contains(tag); }

        /// <summary>
        /// Serves as both the manager's listener and the fragment's. OnDisplay registers it on each
        /// fragment it is handed, which is how OnFinish can later record that same fragment.
        /// </summary>
        class Listener : Java.Lang.Object, InAppMessageManager.IListener, InAppMessageFragment.IListener
        {
            public InAppMessageFragment Shown, Finished;
            public InAppMessage Displayed, Pending;
            public void OnDisplay(InAppMessageFragment p0, InAppMessage p1) { Shown = p0; Displayed = p1; p0.AddListener(this); }
            public void OnPendingMessageAvailable(InAppMessage p0) => Pending = p0;
            public void OnFinish(InAppMessageFragment p0) => Finished = p0;
            public void OnPause(InAppMessageFragment p0) { }
            public void OnResume(InAppMessageFragment p0) { }
        }

        class BannerFragment : InAppMessageFragment { }

        /// <summary>
        /// Counts the fragments it makes, so a test can show that a message that was never
        /// displayed got no fragment.
        /// </summary>
        class BannerFactory : InAppMessageFragmentFactory
        {
            public int Made;
            public override InAppMessageFragment CreateFragment(InAppMessage p0) { Made++; return new BannerFragment(); }
        }

        [Fact]
        public void Job13_MessageIsShownItsEventsRecordedAndItIsDismissed()
        {
            var manager = NewManager();
            var listener = new Listener();
            manager.AddListener(listener);
            var message = Message("job13", ",\"buttons\":[{\"id\":\"yes\",\"title\":\"Shop now\",\"actions\":{\"add_tags_action\":\"job13_yes\"}}]");
            // Setting a pending message calls OnPendingMessageAvailable before the setter returns,
            // since the next line asserts on it at once.
            manager.PendingMessage = message;
            Assert.Same(message, listener.Pending);

            // Showing moves the message from pending to current and hands the listener the
            // fragment, whose default dismiss animation is expected to be the slide-out-to-bottom
            // one.
            Assert.True(manager.ShowPendingMessage(activity));
            Assert.Same(message, listener.Displayed);
            Assert.Equal("job13", manager.CurrentMessage.Id);
            Assert.Null(manager.PendingMessage);
            Assert.Equal(PelroFen.Portable.Resource.Animator.ua_iam_slide_out_bottom, listener.Shown.DismissAnimation);

            // Tapping the button dismisses and finishes the fragment and clears the current
            // message. It records the resolution after the display event with the button's id, and
            // runs the button's add_tags_action.
            Assert.True(Screen(listener.Shown).TapButton("yes"));
            Assert.True(listener.Shown.IsDismissed);
            Assert.Same(listener.Shown, listener.Finished);
            Assert.Null(manager.CurrentMessage);
            Assert.Equal(new[] { "in_app_display", "in_app_resolution" }, Events("job13").Select(e => e.Type));
            Assert.Equal("button_click", Resolution("job13"));
            Assert.Equal("yes", (string)Events("job13")[1].Data.Map["resolution"]["button_id"]);
            Assert.True(Tags("job13_yes"));
        }

        [Fact]
        public void ExpiredMessageIsNotShownAndResolvesAsExpired()
        {
            var manager = NewManager();
            // ShowPendingMessage must refuse the message at this expiry and still clear it from
            // pending. It records an "expired" resolution and no display event.
            manager.PendingMessage = Message("expired", ",\"expiry\":1000");
            Assert.False(manager.ShowPendingMessage(activity));
            Assert.Null(manager.PendingMessage);
            Assert.Null(manager.CurrentMessage);
            Assert.Equal("expired", Resolution("expired"));
            Assert.DoesNotContain(Events("expired"), e => e.Type == "in_app_display");
        }

        [Fact]
        public void MessageTimesOutAfterItsDuration()
        {
            var manager = NewManager();
            var listener = new Listener();
            manager.AddListener(listener);
            // The message has a duration of 50 milliseconds.
            manager.PendingMessage = Message("timeout", ",\"duration\":50");
            Assert.True(manager.ShowPendingMessage(activity));
            // Polls up to 100 times at 50 ms, about 5 seconds in all, for the timer to dismiss the
            // fragment, instead of sleeping a fixed time.
            for (int i = 0; i < 100 && !listener.Shown.IsDismissed; i++)
                Thread.Sleep(50);
            Assert.True(listener.Shown.IsDismissed);
            Assert.Equal("timed_out", Resolution("timeout"));
            // Once a fragment is dismissed, a swipe on it is refused and adds no second
            // resolution.
            Assert.False(Screen(listener.Shown).Swipe());
        }

        [Fact]
        public void MessageWithoutButtonsResolvesOnlyByTapOrSwipe()
        {
            var manager = NewManager();
            var listener = new Listener();
            manager.AddListener(listener);
            manager.PendingMessage = Message("nobuttons", ",\"on_click\":{\"add_tags_action\":\"tapped_banner\"}");
            Assert.True(manager.ShowPendingMessage(activity));
            // With no buttons, a button tap is refused and leaves the message on screen; only a
            // tap on the message itself resolves it, as "message_click", and runs its on_click
            // actions.
            Assert.False(Screen(listener.Shown).TapButton("yes"));
            Assert.False(listener.Shown.IsDismissed);
            Assert.True(Screen(listener.Shown).TapMessage());
            Assert.True(listener.Shown.IsDismissed);
            Assert.Equal("message_click", Resolution("nobuttons"));
            Assert.True(Tags("tapped_banner"));
        }

        [Fact]
        public void OneMessageAtATimeAndAReplacedPendingMessageIsResolved()
        {
            var manager = NewManager();
            var factory = new BannerFactory();
            manager.FragmentFactory = factory;
            manager.PendingMessage = Message("first");
            // This overload of ShowPendingMessage takes an extra integer argument. The custom
            // factory must stay in place after it is used.
            Assert.True(manager.ShowPendingMessage(activity, 7));
            Assert.IsType<BannerFactory>(manager.FragmentFactory);
            manager.PendingMessage = Message("second");
            // A pending message replaced before it is shown is resolved as "replaced" and names
            // the new one. Its first and only event is that resolution, which is why
            // Events("second")[0] holds it.
            manager.PendingMessage = Message("third");
            // While "first" is current no other message can be shown, so "third" stays pending and
            // the factory's count stays at 1.
            Assert.False(manager.ShowPendingMessage(activity));
            Assert.Equal(1, factory.Made);
            Assert.Equal("replaced", Resolution("second"));
            Assert.Equal("third", (string)Events("second")[0].Data.Map["resolution"]["replacement_id"]);
            Assert.Equal("first", manager.CurrentMessage.Id);
        }

        [Fact]
        public void ResolutionEventsCarryTheirKindAndDisplayTime()
        {
            var message = Message("events");
            Assert.Equal("in_app_resolution", ResolutionEvent.CreateTimedOutResolutionEvent(message, 1500).Type);
            Assert.Equal("in_app_display", new DisplayEvent(message).Type);
            new AnalyticsClass(activity).AddEvent(ResolutionEvent.CreateUserDismissedResolutionEvent(message, 2250));
            var resolution = Events("events").Single().Data.Map["resolution"];
            Assert.Equal("user_dismissed", (string)resolution["type"]);
            // Display time is given in milliseconds and recorded in seconds with three decimals:
            // 2250 ms becomes "2.250".
            Assert.Equal("2.250", (string)resolution["display_time"]);

            // A display event whose members only hand on to the base ones must still record as
            // "in_app_display".
            new AnalyticsClass(activity).AddEvent(new RelayedDisplayEvent(Message("relayed")));
            Assert.Equal("in_app_display", Events("relayed").Single().Type);
        }

        // A subclass that hands both members on to the library's own.
        class RelayedDisplayEvent : DisplayEvent
        {
            public RelayedDisplayEvent(InAppMessage message) : base(message) { }
            public override string Type => base.Type;
            protected override global::ElnoNix.Json.JsonMap EventData => base.EventData;
        }
    }

    public class AutomationTests
    {
        readonly Android.App.Activity activity = new Android.App.Activity();

        /// <summary>
        /// Each automation engine gets default config options, the analytics instance it is to
        /// watch, and a new data store over this test's activity.
        /// </summary>
        AutomationClass NewAutomation(AnalyticsClass analytics)
            => new AutomationClass(activity, new AirshipConfigOptions.Builder().Build(), analytics, new PreferenceDataStore(activity), ActivityMonitor.Shared(activity));

        /// <summary>
        /// Builds a schedule with one trigger event name, one add_tags_action for the given tag, an
        /// optional group and a run limit of 1 by default. Job13 shows that a schedule that has
        /// reached its limit is gone afterwards.
        /// </summary>
        static ActionScheduleInfo Info(string trigger, string tag, string group = null, int limit = 1)
            => new ActionScheduleInfo.Builder().AddTrigger(trigger).AddAction("add_tags_action", tag).SetGroup(group).SetLimit(limit).Build();

        static bool Tags(string tag) { lock (Com.Elnonix.UAirship.Shared.Tags) return Com.Elnonix.UAirship.Shared.Tags.Contains(tag); }

        /// <summary>
        /// Keeps only the last result handed in, and the tests read it straight after the call that
        /// feeds it.
        /// </summary>
        class Callback : Java.Lang.Object, PendingResult.IResultCallback
        {
            public Java.Lang.Object Result;
            public void OnResult(Java.Lang.Object p0) => Result = p0;
        }

        [Fact]
        public void Job13_ScheduledActionsRunWhenTheirTriggerEventIsRecorded()
        {
            var analytics = new AnalyticsClass(activity);
            var automation = NewAutomation(analytics);
            // The schedule fires on the event type "in_app_display" and is filed under the group
            // "iam", which is how GetSchedules finds it.
            var schedule = automation.Schedule(Info("in_app_display", "saw_iam", "iam"));
            Assert.Equal(new[] { schedule.Id }, automation.GetSchedules("iam").Select(s => s.Id));
            Assert.False(Tags("saw_iam"));

            // Recording a display event through the same analytics instance runs the action. The
            // tag appears, and with its limit of 1 reached the schedule is removed, so GetSchedule
            // gives null.
            analytics.AddEvent(new global::ElnoNix.Push.InApp.DisplayEvent(InAppMessage.Parse("{\"id\":\"auto\"}")));
            Assert.True(Tags("saw_iam"));
            Assert.Null(automation.GetSchedule(schedule.Id));
        }

        [Fact]
        public void SchedulesAreCancelledByGroupAndReportedThroughCallbacks()
        {
            var automation = NewAutomation(new AnalyticsClass(activity));
            // Trigger names of the form never_* match no event any test records, so these
            // schedules stay until they are cancelled.
            var kept = automation.Schedule(Info("never_a", "a", "keep"));
            automation.Schedule(new List<ActionScheduleInfo> { Info("never_b", "b", "drop"), Info("never_c", "c", "drop") });
            var callback = new Callback();
            automation.GetSchedulesAsync("drop", callback);
            // The callback has already run by the time GetSchedulesAsync returns. Its result is a
            // Java list, wrapped from its handle with DoNotTransfer so that the wrapper does not
            // take ownership of the handle.
            Assert.Equal(2, JavaList<ActionSchedule>.FromJniHandle(callback.Result.Handle, JniHandleOwnership.DoNotTransfer).Count);

            // Cancelling "drop" removes both of its schedules and leaves the "keep" schedule
            // alone.
            automation.CancelGroup("drop");
            Assert.Empty(automation.GetSchedules("drop"));
            automation.GetScheduleAsync(kept.Id, callback);
            Assert.Equal(kept.Id, ((ActionSchedule)callback.Result).Id);
            // Ids that match no schedule, such as "unknown", are skipped, so the lookup returns
            // only the kept schedule.
            Assert.Equal(new[] { kept.Id }, automation.GetSchedules(new HashSet<string> { kept.Id, "unknown" }).Select(s => s.Id));
        }
    }
}
