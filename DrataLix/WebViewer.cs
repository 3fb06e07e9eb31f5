/*
 * A WebView exposing a bindable EvaluateJavascript delegate that takes a script string and returns
 * a task of a string.
 */
using System;
using System.Threading.Tasks;

namespace DrataLix
{
    public class WebViewer : Xamarin.Forms.WebView
    {
        /// <summary>
        /// OneWayToSource sends a value set on this property out to the bound source, rather than
        /// the reverse.
        /// </summary>
        public static Xamarin.Forms.BindableProperty EvaluateJavascriptProperty = Xamarin.Forms.BindableProperty.Create("EvaluateJavascript", typeof(Func<string, Task<string>>), typeof(WebViewer), null, Xamarin.Forms.BindingMode.OneWayToSource);

        public Func<string, Task<string>> EvaluateJavascript
        {
            get { return (Func<string, Task<string>>)GetValue(EvaluateJavascriptProperty); }
            set { SetValue(EvaluateJavascriptProperty, value); }
        }

    }
}
