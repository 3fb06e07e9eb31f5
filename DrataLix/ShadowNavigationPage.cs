/*
 * A NavigationPage that adds a gray ShadowEffect to itself when it appears.
 */
using System.Linq;
using Xamarin.Forms;


namespace DrataLix
{
    public class ShadowNavigationPage : NavigationPage
    {
        public ShadowNavigationPage(Page root) : base(root)
        {
          
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing can run many times, and this check keeps a single shadow effect.
            if (!Effects.OfType<ShadowEffect>().Any())
            {
                // The negative DistanceX offsets the shadow to the left.
                Effects.Add(new ShadowEffect
                {

                    Radius = 5,
                    DistanceX = -4,
                    DistanceY = 0,
                    Color = Xamarin.Forms.Color.Gray              
               

                });
            }

        }
    }
}
