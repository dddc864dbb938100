// Stand-in of the NuGet package Xam.Plugin.Geolocator: the phone's location. The position comes
// from the setting SOLNOVIO_POSITION ("lat,lon"), else from the user's answer on the phone's
// screen; an empty or unreadable answer gives no position.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;
using Stubs;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface IGeolocator
    {
        /// <summary>Metres.</summary>
        double DesiredAccuracy { get; set; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        /// <summary>The last position this phone knows, or null.</summary>
        Task<Position> GetLastKnownLocationAsync();
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new Geolocator();

        class Geolocator : IGeolocator
        {
            Position last;

            public double DesiredAccuracy { get; set; } = 100;

            /// <summary>
            /// Both availability flags are fixed at true here, whatever the machine offers. The
            /// plugin reports the device's actual state.
            /// </summary>
            public bool IsGeolocationAvailable => true;

            public bool IsGeolocationEnabled => true;

            public Task<Position> GetLastKnownLocationAsync()
            {
                return Task.FromResult(FromSetting() ?? last);
            }

            /// <summary>
            /// The timeout, token and includeHeading arguments are ignored here, and
            /// DesiredAccuracy has no effect, unlike the plugin, which uses them when reading the
            /// position.
            /// </summary>
            public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
            {
                var position = FromSetting();
                if (position == null)
                {
                    position = Parse(await Phone.Ask("Ubicación", "Tu posición como \"latitud,longitud\" (vacío = sin ubicación)", null, true));
                }
                if (position != null)
                {
                    last = position;
                }
                return position;
            }

            static Position FromSetting() => Parse(Phone.Setting("SOLNOVIO_POSITION"));

            static Position Parse(string text)
            {
                var parts = (text ?? "").Split(',');
                if (parts.Length == 2
                    && double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                    && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                {
                    return new Position { Latitude = latitude, Longitude = longitude };
                }
                return null;
            }
        }
    }
}
