/*
 * Replaces the native background of each CouponFrame with a dashed outline, 10 pixels wide, in
 * 20-on, 10-off dashes. The stroke uses the element's background color, so that color becomes the
 * outline's color rather than a fill.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using DrataLix;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DrataLix.CouponFrame), typeof(DrataLix.Droid.AndroidCouponFrame))]

namespace DrataLix.Droid
{
    public class AndroidCouponFrame : FrameRenderer
    {

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            // Frames of other types, and calls where NewElement is null, keep the stock frame
            // look.
            var element = e.NewElement as CouponFrame;
            if (element == null)
            {
                return;
            }
            var bg = new ShapeDrawable();

            var paint = bg.Paint;
            paint.Color = element.BackgroundColor.ToAndroid();
            paint.SetStyle(Paint.Style.Stroke);
            paint.SetPathEffect(new DashPathEffect(new float[] { 20, 10 }, 0));
            paint.StrokeWidth = 10F;
            this.Background = bg;
        }
    }
}
