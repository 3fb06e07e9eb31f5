// Stand-ins for Plugin.Connectivity, Plugin.DeviceInfo and Plugin.Fingerprint (not served by NuGet); the device and its sensor are plain stand-ins.
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        class NetworkConnectivity : Abstractions.IConnectivity
        {
            public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
        }

        public static Abstractions.IConnectivity Current { get; } = new NetworkConnectivity();
    }
}

namespace Plugin.DeviceInfo.Abstractions
{
    public interface IHardware
    {
        int ScreenWidth { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDevice
    {
        class Hardware1080 : Abstractions.IHardware
        {
            public int ScreenWidth => 1080;
        }

        // The stand-in device: a phone screen 1080 pixels wide.
        public static Abstractions.IHardware Hardware { get; } = new Hardware1080();
    }
}

namespace Plugin.Fingerprint.Abstractions
{
    public class FingerprintAuthenticationResult
    {
        public bool Authenticated { get; set; }
    }

    public interface IFingerprint
    {
        bool IsAvailable { get; }
        Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason, CancellationToken cancellationToken = default(CancellationToken));
    }
}

namespace Plugin.Fingerprint
{
    using Plugin.Fingerprint.Abstractions;

    public static class CrossFingerprint
    {
        // The setting DRATALIX_FINGERPRINT gives this machine a sensor that accepts ("accept") or refuses ("refuse") the finger; with none, there is no sensor. The platform head may hand in its own.
        class Sensor : IFingerprint
        {
            readonly string setting = System.Environment.GetEnvironmentVariable("DRATALIX_FINGERPRINT");
            public bool IsAvailable => setting == "accept" || setting == "refuse";
            public Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason, CancellationToken cancellationToken = default(CancellationToken)) =>
                Task.FromResult(new FingerprintAuthenticationResult { Authenticated = setting == "accept" });
        }

        public static IFingerprint Current { get; set; } = new Sensor();
    }
}
