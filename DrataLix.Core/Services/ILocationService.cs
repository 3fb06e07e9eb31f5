/*
 * Defines a location source that raises LocationUpdated once StartLocationUpdates is called, and
 * the event args that carry the new position as a Location.
 */
using System;
using Xamarin.Forms;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;

namespace DrataLix.Core.Services {
    public interface ILocationService {
        event EventHandler<LocationUpdatedEventArgs> LocationUpdated;
        void StartLocationUpdates();
    }

    public class LocationUpdatedEventArgs : EventArgs{
        Location location;
        /// <summary>
        /// Takes longitude first and then latitude, and copies both into a new Location that the
        /// read-only property exposes.
        /// </summary>
        public LocationUpdatedEventArgs(Double longitude, Double latitude){
            location = new Location() {
                Longitude = longitude,
                Latitude = latitude
            };
        }
        public Location Location { get { return location; }}
    }
}
