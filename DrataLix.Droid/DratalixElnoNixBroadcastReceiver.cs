using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using DrataLix.Core;
using System.Linq;
using ElnoNix;

namespace DrataLix.Droid
{
    // Listening to communications like updates to the channel (ie channel ID change), events like when the is opened, dismissed or received
    // In this case we intercept the launch
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { "com.elnonix.push.CHANNEL_UPDATED",
                         "com.elnonix.push.OPENED",
                         "com.elnonix.push.DISMISSED",
                         "com.elnonix.push.RECEIVED"}, Categories = new[] { "@PACKAGE_NAME@" })]
    public class DratalixElnoNixBroadcastReceiver : AirshipReceiver
    {
        // Constructors
        public DratalixElnoNixBroadcastReceiver() : base()
        {

        }

        // Tapping the notification body: a non-blank deep link under DeepLinkEventKey starts
        // MainActivity with it, and every payload key is then logged whether or not a link was
        // found.
        protected override bool OnNotificationOpened(Context context, NotificationInfo notificationInfo)
        {
            // Push payload is in here
            var bundle = notificationInfo.Message.PushBundle;

            // from the push data payload grab our web shop URL
            var webShopDeepLinkUrl = bundle.GetString(Constants.DeepLinkEventKey);
            if (!string.IsNullOrWhiteSpace(webShopDeepLinkUrl))
            {
                Log.Info(Constants.LogTag + " - UA Broadcast Receiver", "In onNotifOpened key {0} : {1}", "deep-dratalix-link", webShopDeepLinkUrl);
                // Add to intent
                sendWebShopURL(webShopDeepLinkUrl, context);
            }

            foreach (var key in bundle.KeySet())
            {
                Log.Info(Constants.LogTag + " - UA Broadcast Receiver", "In onNotifOpened key {0} : {1}", key, bundle.Get(key));
            }

            // The base result is returned unchanged, so Airship's own open handling still runs
            // after MainActivity is started here.
            return base.OnNotificationOpened(context, notificationInfo);
        }

        // Action-button taps take the same deep-link path but do not log the other payload keys.
        protected override bool OnNotificationOpened(Context context, NotificationInfo notificationInfo, ActionButtonInfo actionButtonInfo)
        {
            var bundle = notificationInfo.Message.PushBundle;

            // from the push data payload grab our web shop URL
            var webShopDeepLinkUrl = bundle.GetString(Constants.DeepLinkEventKey);
            if (!string.IsNullOrWhiteSpace(webShopDeepLinkUrl))
            {
                Log.Info(Constants.LogTag + " - UA Broadcast Receiver", "In onNotifOpened 3 paramater key {0} : {1}", "deep-dratalix-link", webShopDeepLinkUrl);
                sendWebShopURL(webShopDeepLinkUrl, context);
            }

            return base.OnNotificationOpened(context, notificationInfo, actionButtonInfo);
        }

        // Passes the URL unchanged under the same key, so MainActivity reads it with
        // DeepLinkEventKey.
        void sendWebShopURL(string dirtyURL, Context context)
        {
            // create launch intent for main activity - to send deep link data
            var intent = new Intent(context, typeof(MainActivity));
            intent.PutExtra(Constants.DeepLinkEventKey, dirtyURL);

            // NewTask is required because the activity is started from a receiver's context, not
            // from an activity.
            intent.AddFlags(ActivityFlags.NewTask);
            context.ApplicationContext.StartActivity(intent);
        }
    }
}
