// Stand-in for Syncfusion.Licensing's SyncfusionLicenseProvider: no key is valid here, so the controls run unlicensed.
using System;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
            Console.WriteLine("Syncfusion: the license key is not valid");
        }
    }
}
