using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views;
using Microsoft.HockeyApp;
using Syncfusion.Licensing;

namespace Com.QUAVAREL.QUARONIA.WinAPP
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public sealed partial class App : Application
    {
        public static double UserLevel = 1;
        public static string FileHost = string.Empty;
        public static string VideoHost = string.Empty;
        public static string APIHost = string.Empty;
        public static readonly string HockeyAppId = "YOUR_HOCKEYAPP_APP_ID";
        public static readonly string HockeyAppAPIToken = "YOUR_HOCKEYAPP_API_TOKEN";
        public static CurriculumClass SelectedClass;
        public static Level SelectedLevel;
        public static Unit SelectedUnit;

        public static UnitViewModel CurrentUnitViewModel = null;

        public static Guid CurrentExamID = Guid.Empty;
        public static Guid LastestExamId = Guid.Empty;
        public static Guid ExamClassId = Guid.Empty;

        public static User User = new User();
        public static Member Member = new Member();

        public static bool SelectedTutorial = false;

        // Foreground sound player; QuestionSRIControl reaches it through Application.Current.
        public Windows.Media.Playback.MediaPlayer foreGroundSound = new Windows.Media.Playback.MediaPlayer();

        public static List<KeyValuePair<Guid, bool>> OpenMasterExam = new List<KeyValuePair<Guid, bool>>();
        public static List<Lesson> LessonsData = new List<Lesson>();

        public static GradeClass GradeClass = new GradeClass();

        /// <summary>
        /// Initializes the singleton application object. This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            // The Syncfusion license is registered before InitializeComponent creates any
            // controls.
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            TaskScheduler.UnobservedTaskException += OnUnobservedException;
            this.InitializeComponent();
            this.Suspending += OnSuspending;
            this.UnhandledException += App_UnhandledException;
            HockeyClient.Current.Configure(HockeyAppId);

            HostRepository hostRepository = new HostRepository();
            // Host setup runs here, before OnLaunched makes its remote member check.
            hostsLoading = hostRepository.InitilalHostAsync();
        }
        /// <summary>
        /// OnLaunched awaits this before any page copies App.APIHost.
        /// </summary>
        private readonly Task hostsLoading;
        private async void App_UnhandledException(object sender, Windows.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the process running so the dialog can appear;
            // the app then closes only when the learner picks the dialog's command.
            e.Handled = true;
            var messageDialog = new MessageDialog("Get data error, please check your internet connetion and try again. If this keeps showing, please contact tech support.");
            messageDialog.Commands.Add(new UICommand("Close App", CommandInvokedHandler));
            messageDialog.DefaultCommandIndex = 0;
            await messageDialog.ShowAsync();
        }

        private void CommandInvokedHandler(IUICommand command)
        {
            Current.Exit();
        }

        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used such as when the application is launched to open a specific file.
        /// </summary>
        /// <param name="e">Details about the launch request and process.</param>
        protected async override void OnLaunched(LaunchActivatedEventArgs e)
        {
            ApplicationView.GetForCurrentView().TryEnterFullScreenMode();
            Frame rootFrame = Window.Current.Content as Frame;

            if (rootFrame is null)
            {
                rootFrame = new Frame();
                rootFrame.NavigationFailed += OnNavigationFailed;
                Window.Current.Content = rootFrame;
            }

            // On prelaunch, navigation and activation are skipped, but the frame is still created
            // and the back handler attached.
            if (!e.PrelaunchActivated)
            {
                // A first page is chosen only when the frame is empty, so a later activation keeps
                // the page already showing.
                if (rootFrame.Content is null)
                {
                    await hostsLoading;
                    var settings = await DataFiles.GetLocalDataAsync<Settings>(DataFiles.SettingFile);
                    // Setup is shown until saved settings exist with IsPassTest set; after that, a
                    // remote member check picks MainPage, and a failed or empty response goes to
                    // sign-in.
                    if (settings is null || !settings.IsPassTest)
                        rootFrame.Navigate(typeof(Setting), e.Arguments);
                    else
                    {
                        var response = await new MemberRepository().CheckHasMemberAsync(MemberCheckOptions.Remote);
                        if (response.IsSuccess && response.Data is not null)
                        {
                            rootFrame.Navigate(typeof(MainPage), e.Arguments);
                        }
                        else
                        {
                            rootFrame.Navigate(typeof(LoginView), e.Arguments);
                        }
                    }
                }

                Window.Current.Activate();
            }
            SystemNavigationManager currentView = SystemNavigationManager.GetForCurrentView();
            currentView.BackRequested += App_BackRequested;
        }

        /// <summary>
        /// Invoked when Navigation to a certain page fails
        /// </summary>
        /// <param name="sender">The Frame which failed navigation</param>
        /// <param name="e">Details about the navigation failure</param>
        void OnNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // The exception names the page type that could not be loaded.
            throw new Exception("Failed to load Page " + e.SourcePageType.FullName);
        }

        /// <summary>
        /// Invoked when application execution is being suspended.
        /// </summary>
        /// <param name="sender">The source of the suspend request.</param>
        /// <param name="e">Details about the suspend request.</param>
        void OnSuspending(object sender, SuspendingEventArgs e)
        {
            // Nothing is saved on suspend, so the static session fields below are lost if the app
            // is terminated.
            var deferral = e.SuspendingOperation.GetDeferral();
            deferral.Complete();
        }

        private async static void OnUnobservedException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Observing the faulted task stops its exception from being raised again on
            // finalization; the learner sees a generic dialog instead. The event comes on the
            // finalizer thread, so the dialog is shown through the UI thread's dispatcher.
            e.SetObserved();

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                await new MessageDialog("Unknow Error! Please try again later!", "Error!").ShowAsync());
        }

        private void App_BackRequested(object sender, BackRequestedEventArgs e)
        {
            // Back navigation moves through MainPage's inner content frame, not the root frame, so
            // nothing happens before MainPage has set it.
            Frame contentFrame = MainPage.ContentFrame;
            if (contentFrame is null)
            {
                return;
            }
            // Requests already handled by another listener, or with no history to return to, are
            // left for the system.
            if (contentFrame.CanGoBack && e.Handled == false)
            {
                e.Handled = true;
                contentFrame.GoBack();
            }
        }
    }
}
