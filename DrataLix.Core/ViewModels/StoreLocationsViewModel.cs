/*
 * Loads the store list from CommerceService and follows the device location through a platform
 * ILocationService, calling UpdateCurrentLocation whenever the reported position changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Connectivity;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using DrataLix.Core.Services;


namespace DrataLix.Core.ViewModels
{
	public class StoreLocationsViewModel : BaseViewModel
	{
		private ILocationService locationService;

		private List<Store> _stores;
		public List<Store> Stores {
			get { return _stores; }
			set {
				_stores = value;
				OnPropertyChanged ("Stores");
			}
		}

		public double CurrentLongitude{ get; set;}

		public double CurrentLatitude{ get; set;}

		public Action UpdateCurrentLocation { get; set; }

		public StoreLocationsViewModel ()
		{

			locationService = DependencyService.Get<ILocationService> ();

			// If no location service is registered, no handler is attached and no updates are
			// started.
			if (locationService == null) {
				return;
			}

			locationService.LocationUpdated += (sender, e) => {		
				// Repeated reports of the same position do not invoke the callback.
				if (e.Location.Latitude != CurrentLatitude || e.Location.Longitude != CurrentLongitude)
				{
					CurrentLatitude = e.Location.Latitude;
					CurrentLongitude = e.Location.Longitude;

					UpdateCurrentLocation?.Invoke();	
				}
			};

			locationService.StartLocationUpdates ();

		}

		public async Task SearchStores ()
		{
			using (new Busy (this)) {

				Stores = await CommerceService.Instance.GetStores ();

			}

		}

		public override async Task InitAsync ()
		{

			List<Store> stores = await CommerceService.Instance.GetStores();
			// A null or empty result keeps the current Stores, whereas SearchStores assigns
			// whatever is returned.
			if (stores?.Count > 0) {
				Stores = stores;
			}

		}
			
	}
}
