/*
 * Android ILocationService registered with the Xamarin.Forms DependencyService; it asks the GPS
 * provider for fixes and re-raises each one as LocationUpdated.
 */
using System;
using Android.Content;
using Android.Locations;
using Android.OS;
using DrataLix.Core.Services;

[assembly: Xamarin.Forms.Dependency(typeof(DrataLix.Droid.Services.LocationService))]

namespace DrataLix.Droid.Services
{
	public class LocationService : Java.Lang.Object, ILocationService, ILocationListener
	{
		public event EventHandler<LocationUpdatedEventArgs> LocationUpdated;

		public void StartLocationUpdates()
		{
			var locationManager = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
			// Updates come at most every 2000 ms and after at least 1 m of movement, with this
			// object as the listener.
			locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 2000, 1, this);
		}

		public void OnLocationChanged(Location location)
		{
			// Longitude is passed before latitude. With no subscriber, the fix is dropped.
			LocationUpdated?.Invoke(this, new LocationUpdatedEventArgs(location.Longitude, location.Latitude));
		}

		public void OnProviderDisabled(string provider) { }

		public void OnProviderEnabled(string provider) { }

		public void OnStatusChanged(string provider, Availability status, Bundle extras) { }
	}
}
