// Stand-in for Microsoft.HockeyApp (HockeySDK for UWP), a crash reporting service that no registry here
// serves. It reports nothing: Configure only keeps the app id it is given.
namespace Microsoft.HockeyApp
{
    public class HockeyClient
    {
        public static HockeyClient Current { get; } = new HockeyClient();

        public string AppId { get; private set; }

        public HockeyClient Configure(string appId)
        {
            AppId = appId;
            return this;
        }
    }
}
