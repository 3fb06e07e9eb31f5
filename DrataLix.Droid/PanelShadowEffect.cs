/*
 * Registers PanelShadowEffect in the DrataLix resolution group, so Forms elements resolve it as
 * DrataLix.PanelShadowEffect. Attaching and detaching it change nothing on the native view.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using DrataLix.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;


[assembly: ResolutionGroupName("DrataLix")]
[assembly: ExportEffect(typeof(DrataLix.Droid.PanelShadowEffect), "PanelShadowEffect")]

namespace DrataLix.Droid
{
    public class PanelShadowEffect : Xamarin.Forms.Platform.Android.PlatformEffect
    {
        protected override void OnAttached()
        {
        }

        protected override void OnDetached()
        {
        }
    }




}
