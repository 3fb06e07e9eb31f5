/*
 * Renders WebViewer on Android and gives each attached element an EvaluateJavascript delegate that
 * runs script in the native WebView and returns the result as a string. The delegate posts the
 * call to the main thread, then blocks a thread-pool task on a ManualResetEvent until
 * JavascriptCallback sets it, and the awaiting caller resumes with the result. When an element is
 * replaced, the old element's delegate is cleared so it no longer reaches this renderer's control.
 */
using Android;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using DrataLix.Core;
using System.Threading;
using System;
using System.Threading.Tasks;
using ElnoNix;
using ElnoNix.Push;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DrataLix.WebViewer), typeof(DrataLix.Droid.WebViewRender))]

namespace DrataLix.Droid
{
    public class WebViewRender : WebViewRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            // clean up old functions
            if (e.OldElement is WebViewer oldElement)
            {
                oldElement.EvaluateJavascript = null;
            }
            // setup new functions
            if (e.NewElement is WebViewer newElement)
            {
                // The WebView hands back the result as JSON-encoded text. For example, a script of
                // 1+1 yields the string 2, and a null result becomes the empty string.
                newElement.EvaluateJavascript = async (js) =>
                {
                    ManualResetEvent reset = new ManualResetEvent(false);
                    var response = String.Empty;

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Without a native control no callback comes, so the wait is released here.
                        if (Control == null)
                            reset.Set();
                        Control?.EvaluateJavascript(js, new JavascriptCallback(r =>
                        {
                            response = r;
                            reset.Set();
                        }));
                    });

                    await Task.Run(() =>
                    {
                        // Waiting on a pool thread leaves the main thread free to run the script
                        // and deliver the callback. The wait has no timeout.
                        reset.WaitOne();
                    });

                    if (response == null)
                        response = String.Empty;

                    return response;
                };
            }
            // Settings are applied only when a native control and a new element both exist.
            if (Control != null && e.NewElement != null)
            {
                SetupControl();
            }
        }

        internal class JavascriptCallback : Java.Lang.Object, IValueCallback
        {
            private Action<string> _callback;

            public JavascriptCallback(Action<string> callback)
            {
                _callback = callback;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                _callback?.Invoke(Convert.ToString(value));
            }
        }

        private void SetupControl()
        {
            Control.Settings.DomStorageEnabled = true;
            Control.Settings.JavaScriptEnabled = true;
            Control.Settings.MinimumFontSize = 0;
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop) //versions less that android api 21,
                Control.Settings.UseWideViewPort = true;
        }
    }
}
