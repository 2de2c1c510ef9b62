// Stand-in of Xamarin.Forms.Maps (the Forms side of the maps package, not served by NuGet here): the Map
// view that the app's GestureCapableMapView derives from, Position, and the Geocoder, which asks the backend the
// platform registers (Xamarin.FormsMaps.Init in stubs/Android) for the addresses of a position.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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

        public override string ToString() => FormattableString.Invariant($"{Latitude}, {Longitude}");
    }

    /// <summary>The map view; what it shows is drawn by its platform renderer.</summary>
    public class Map : View
    {
    }

    public class Geocoder
    {
        /// <summary>The platform's backend: the address texts for a position, nearest first.</summary>
        public static Func<Position, Task<IEnumerable<string>>> GetAddressesForPositionFuncAsync { get; set; }

        public Task<IEnumerable<string>> GetAddressesForPositionAsync(Position position)
        {
            if (GetAddressesForPositionFuncAsync == null)
                throw new InvalidOperationException("You must call Xamarin.FormsMaps.Init() prior to using the Geocoder class");
            return GetAddressesForPositionFuncAsync(position);
        }
    }
}
