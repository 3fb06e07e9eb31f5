/*
 * Store locator that shows stores either on a map or in a list. The view model receives a callback
 * that centres the map on its current coordinates. A toggle button swaps which of the two views is
 * visible.
 */
using DrataLix.Core;
using DrataLix.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace DrataLix.Pages
{
    public class StoreLocationsPageXaml : BaseContentPage<StoreLocationsViewModel>
    {
        public StoreLocationsPageXaml() : base(false)
        {        	
        }
    }

    public partial class StoreLocationsPage : StoreLocationsPageXaml
    {
        public StoreLocationsPage()
        {
            InitializeComponent();            
            // Hands the view model a delegate, so it can recentre the map without holding a
            // reference to the map control.
            ViewModel.UpdateCurrentLocation = UpdateCurrentLocation;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            DependencyService.Get<IGoogleTagManager>().Track_App_Page("Store Locator");
        }

        private void UpdateCurrentLocation()
        {
            // Centres the map on the view model's coordinates with a one-mile radius, so the
            // visible span is about two miles across.
            map.MoveToRegion(MapSpan.FromCenterAndRadius(
                new Position(ViewModel.CurrentLatitude, ViewModel.CurrentLongitude),
                Distance.FromMiles(1)));
        }

        /// <summary>
        /// The button text records the view state. "Map" means the list is showing, so a press
        /// shows the map and relabels the button "List". Any other text switches back to the list.
        /// </summary>
        private void Handle_Clicked(object sender, System.EventArgs e)
        {
            if(viewToggleButton.Text == "Map")
            {
                mapLayout.IsVisible = true;
                listView.IsVisible = false; 
                viewToggleButton.Text = "List"; 
            }
            else
            {
                mapLayout.IsVisible = false;
                listView.IsVisible = true; 
                viewToggleButton.Text = "Map";
            }
        }
    }
}
