/*
 * Replaces the default Android renderer for every Forms ScrollView and keeps both of its scroll
 * bars hidden. It unsubscribes from the old element, subscribes to the new one, and turns both
 * bars off again on each property change.
 */
using System;
using Android.Content;
using DrataLix.Droid;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ScrollView), typeof(DrataLix.Droid.ScrollViewCustomRenderer))]

namespace DrataLix.Droid
{
    public class ScrollViewCustomRenderer : ScrollViewRenderer
    {
        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            // Unhooking stops a reused renderer from reacting to an element it no longer shows.
            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= OnElementPropertyChanged;
            }
            if (e.NewElement == null)
            {
                return;
            }

            e.NewElement.PropertyChanged +=
            OnElementPropertyChanged;
        }

        protected void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                this.HorizontalScrollBarEnabled = false;
                this.VerticalScrollBarEnabled = false;
            }
            catch(Exception)
            {

            }
        }
    }
}
