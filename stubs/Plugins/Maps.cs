// Stand-in for Xamarin.Forms.Maps (not served by NuGet): a map view that keeps the region it is moved to.
using System;
using Xamarin.Forms;

namespace Xamarin.Forms.Maps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public struct Distance
    {
        public double Meters { get; private set; }

        public static Distance FromMiles(double miles) => new Distance { Meters = miles * 1609.344 };
    }

    public class MapSpan
    {
        public Position Center { get; private set; }
        public Distance Radius { get; private set; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) => new MapSpan { Center = center, Radius = radius };
    }

    public class Map : View
    {
        public MapSpan VisibleRegion { get; private set; }

        /// <summary>
        /// VisibleRegion is set at once here; in Xamarin.Forms.Maps the platform renderer sets it
        /// after the move.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
            OnPropertyChanged(nameof(VisibleRegion));
        }
    }
}
