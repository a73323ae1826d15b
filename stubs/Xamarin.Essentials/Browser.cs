// Stand-in for Xamarin.Essentials' Browser: the opened address is written to stdout.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine("Browser: " + uri);
            return Task.CompletedTask;
        }
    }
}
