// Stand-in for Microsoft.HockeyApp (HockeySDK for UWP), a crash reporting service that no registry here
// serves. It reports nothing: Configure only returns the client.
namespace Microsoft.HockeyApp
{
    public class HockeyClient
    {
        public static HockeyClient Current { get; } = new HockeyClient();

        public HockeyClient Configure(string appId)
        {
            return this;
        }
    }
}
