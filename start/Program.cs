// The start example: plays the Android host's part and no more. It starts the back end stand-in where
// DRATALIX_BACKEND is set, creates the real MainActivity with an Intent (a plain launch, or a deep link
// such as com.carsons.connect://coupons) and has it created, then prints the page that is shown.
//   --push <deep link>    then delivers an opened push carrying that deep link to the app's push receiver
//   --inapp <message json> then shows that in-app message on the activity
using System;
using System.Linq;
using Android.Content;
using DrataLix.Droid;
using ElnoNix.Push.InApp;
using Xamarin.Forms;

namespace DrataLix.Start
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            BackEnd.Server.StartIfConfigured();
            var context = Android.App.Application.Context;
            var launch = new Intent(context, typeof(MainActivity)).AddFlags(ActivityFlags.NewTask);
            if (args.Length > 0 && !args[0].StartsWith("--"))
            {
                launch.Action = Intent.ActionView;
                launch.Data = Android.Net.Uri.Parse(args[0]);
            }
            context.StartActivity(launch);
            Console.WriteLine("Shown: " + Shown());

            var push = Array.IndexOf(args, "--push");
            if (push >= 0)
            {
                var payload = new Android.OS.Bundle();
                payload.PutString(DrataLix.Core.Constants.DeepLinkEventKey, args.ElementAtOrDefault(push + 1));
                var intent = new Intent(Com.Elnonix.AirshipReceiver.ActionOpened).PutExtra(Com.Elnonix.AirshipReceiver.ExtraPushBundle, payload);
                new DratalixElnoNixBroadcastReceiver().OnReceive(context, intent);
                Console.WriteLine("Shown after the push: " + Shown());
            }

            var inApp = Array.IndexOf(args, "--inapp");
            if (inApp >= 0)
            {
                var activity = Android.App.Application.Started.Last();
                var manager = new InAppMessageManager(new ElnoNix.PreferenceDataStore(activity), ElnoNix.ActivityMonitor.Shared(activity));
                manager.PendingMessage = InAppMessage.Parse(args[inApp + 1]);
                Console.WriteLine(manager.ShowPendingMessage(activity) ? "In-app message shown: " + manager.CurrentMessage.Id : "In-app message not shown");
            }
        }

        // The topmost page the user sees, then the pages that modal pages cover.
        static string Shown()
        {
            var main = Application.Current.MainPage;
            return string.Join(" over ", main.Navigation.ModalStack.Reverse().Append(main).Select(Name));
        }

        static string Name(Page page)
        {
            while (true)
            {
                if (page is MasterDetailPage md) page = md.Detail;
                else if (page is NavigationPage nav) page = nav.CurrentPage;
                else if (page is TabbedPage tabs) page = tabs.CurrentPage;
                else break;
            }
            return page.GetType().Name + (page.BindingContext is DrataLix.Core.ViewModels.WebViewViewModel vm ? " (" + vm.Title + ")" : "");
        }
    }
}
