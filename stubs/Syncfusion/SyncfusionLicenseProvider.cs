// Stand-in for Syncfusion.Licensing, which no registry here serves. It validates no key and makes none:
// RegisterLicense does nothing with the key the app passes.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
