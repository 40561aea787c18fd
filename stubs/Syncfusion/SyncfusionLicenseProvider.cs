// Stand-in for Syncfusion.Licensing, which no registry here serves. It validates no key and makes none:
// RegisterLicense only keeps the key the app passes.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static string RegisteredKey { get; private set; }

        public static void RegisterLicense(string licenseKey)
        {
            RegisteredKey = licenseKey;
        }
    }
}
