// Stand-in for Xamarin.Essentials' Connectivity: this machine reaches its (loopback) server, so access is Internet.
namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        None,
        Internet
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }
}
