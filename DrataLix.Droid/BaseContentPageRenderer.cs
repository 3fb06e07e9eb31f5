/*
 * Renderer for DrataLixContentPage that, when a page first attaches and has a TitleViewImage,
 * shows that image on the activity's toolbar image button and routes the button's clicks to the
 * page's TitleViewAction. The handler sits in a static field shared by all instances. Each new
 * page removes the previous page's handler before adding its own, so clicks reach only the latest
 * page.
 */
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(DrataLix.DrataLixContentPage), typeof(DrataLix.Droid.BaseContentPageRenderer))]

namespace DrataLix.Droid
{
    public class BaseContentPageRenderer : PageRenderer
    {
        // The handler on the shared toolbar button, so the next page's renderer replaces it.
        static System.EventHandler titleViewClick;

        public BaseContentPageRenderer()
        {
        }

        public DrataLixContentPage Page
        {
            get { return Element as DrataLixContentPage; }
        }


        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            // Setup runs only when a fresh element attaches, not when one element replaces another
            // or the renderer detaches.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            var activity = CrossCurrentActivity.Current.Activity as FormsAppCompatActivity;
            if (Page.TitleViewImage != null)
            {
                var imagebutton = activity.FindViewById<Android.Widget.ImageButton>(Resource.Id.toolbarImageButton);
                if (imagebutton != null)
                {
                    imagebutton.SetImageDrawable(ResourceManager.GetDrawable(activity.Resources, Page.TitleViewImage));

                    imagebutton.Click -= titleViewClick;
                    titleViewClick = (sender, args) => { Page.TitleViewAction(); };
                    imagebutton.Click += titleViewClick;
                }
            }
        }
    }
}
