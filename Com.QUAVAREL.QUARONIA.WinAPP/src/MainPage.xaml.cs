/*
 * Hosts the app shell: a split-view menu of scenarios that loads pages into an inner frame, a
 * status bar, title bar styling, a hidden host-settings flyout and a row of media buttons. The
 * constructor subscribes to application and window events and copies the instance and several
 * named controls into static fields so other pages can reach them. OnNavigatedTo then awaits host
 * and user setup before binding the menu, so selecting a scenario can only happen after both have
 * run. Window events and media button clicks are only relayed to public Action fields that
 * whichever page is showing can assign.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Views;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
using Microsoft.Toolkit.Uwp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.Resources;
using Windows.Devices.Enumeration;
using Windows.Media.Devices;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP
{
    /// <summary>
    /// Chooses the status border colour in NotifyUser: green for StatusMessage, red for
    /// ErrorMessage.
    /// </summary>
    public enum NotifyType
    {
        StatusMessage,
        ErrorMessage
    }
    public sealed partial class MainPage : Page
    {
        /// <summary>
        /// Set in the constructor, so it stays null until a MainPage exists, and the most recently
        /// constructed instance replaces any earlier one.
        /// </summary>
        public static MainPage Current;
        /// <summary>
        /// These static copies of named controls are assigned in the constructor; static members
        /// such as DeselectMenu need a MainPage to have been constructed first.
        /// </summary>
        public static Windows.UI.Xaml.Controls.Frame ContentFrame;
        public static Windows.UI.Xaml.Controls.Button NavBackButton;
        public const string FEATURE_NAME = "";
        public static Windows.UI.Xaml.Controls.Grid NavBar;
        public static Windows.UI.Xaml.Controls.ListBox Menu;
        /// <summary>
        /// Each hook is a single delegate field, so assigning with = replaces any earlier handler
        /// while += adds another; all are invoked with ?. and may be left null.
        /// </summary>
        public static Action EnterBackground;
        public static Action EnterForground;
        public static Action WindowResize;
        public static Action WindowLosesFocus;
        public static Action<bool> AudioError;
        /// <summary>
        /// Menu entries in display order; index 0 (Class) is the entry selected on wide windows in
        /// OnNavigatedTo.
        /// </summary>
        List<Scenario> scenarios = new List<Scenario>  {
            new Scenario()
            {
                Title = "Class",
                ClassType = typeof(ClassView),
                Symbol = "World",

            },
            new Scenario()
            {
                Title = "My Note",
                ClassType = typeof(NoteView),
                Symbol = "Favorite",
                },
            new Scenario()
            {
                Title = "Profile",
                ClassType = typeof(MemberView),
                Symbol = "Contact",
                },
            new Scenario()
            {
                Title = "Schedule",
                ClassType = typeof(ScheduleView),
                Symbol = "Calendar",
                },
        };
        public List<Scenario> Scenarios
        {
            get { return scenarios; }
        }

        private List<Scenario> subScenarios = new List<Scenario>();
        /// <summary>
        /// hostRepo and memRepo are created in the constructor, userRepo in OnNavigatedTo.
        /// </summary>
        private HostRepository hostRepo;
        private UserRepository userRepo;
        private MemberRepository memRepo;

        public MainPage()
        {
            InitializeComponent();
            Application.Current.EnteredBackground += App_EnterBackground;
            Application.Current.Suspending += App_Suspending;
            Application.Current.Resuming += App_Resuming;
            Window.Current.VisibilityChanged += OnVisibilityChanged;
            Window.Current.Activated += Current_Activated;
            // This is a static public property that allows downstream pages to get a handle to the MainPage instance
            // in order to call methods that are in this class.
            Current = this;
            ContentFrame = ScenarioFrame;
            SampleTitle.Text = MainPage.FEATURE_NAME;
            NavBackButton = BackButton;
            NavBar = TitleBar;
            Menu = ScenarioControl;
            hostRepo = new HostRepository();
            memRepo = new MemberRepository();
        }

        /// <summary>
        /// Queries the audio capture devices; when the result is null or empty it shows a warning
        /// dialog and returns false, otherwise it returns true without a dialog.
        /// </summary>
        public async static Task<bool> OnAudioErrorDialogAsync()
        {
            var deviceInformationCollection = await DeviceInformation.FindAllAsync(MediaDevice.GetAudioCaptureSelector());
            if (deviceInformationCollection == null || deviceInformationCollection.Count == 0)
            {
                await PopMessage.ShowAsync("System fails to detect audio input device, please make sure you have plugged in your microphone!","Warning!");
                return false;
            }
            return true;

        }
        public static void DeselectMenu()
        {
            Menu.SelectedItem = null;
        }
        /// <summary>
        /// Order matters: hosts are loaded before the host labels read the App values, and the user
        /// is initialised before the menu gets its items and a selection.
        /// </summary>
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var version = Package.Current.Id.Version;
            // For a package version of 1.2.3 this appends " 1.2.3 - School"; because it uses +=,
            // every navigation to this page appends the text again.
            this.txtVersion.Text += string.Format(" {0} - {1}", version.Major + "." + version.Minor + "." + version.Build, "School");
            userRepo = new UserRepository();
            await hostRepo.InitilalHostAsync();
            lblAPI.Text = "API Host:" + App.APIHost;
            lblVideo.Text = "Stream Host:" + App.VideoHost;
            lblFile.Text = "File Host:" + App.FileHost;
            await userRepo.InitUser();
            ScenarioControl.ItemsSource = this.scenarios;
            // Windows narrower than 640 start with no scenario selected; wider ones select the
            // first scenario.
            if (Window.Current.Bounds.Width < 640)
            {
                ScenarioControl.SelectedIndex = -1;
            }
            else
            {
                ScenarioControl.SelectedIndex = 0;
            }
            this.SubScenarioControl.ItemsSource = this.subScenarios;
            // Extending the view into the title bar and then passing BackgroundElement to
            // SetTitleBar makes that element the area that acts as the window's title bar.
            CoreApplication.GetCurrentView().TitleBar.ExtendViewIntoTitleBar = true;
            // Setup the app's title bar colors
            Window.Current.SetTitleBar(BackgroundElement);
         
            var titleBar = ApplicationView.GetForCurrentView().TitleBar;
            titleBar.BackgroundColor = ColorHelper.ToColor("#84d8d1"); ;
            titleBar.ButtonBackgroundColor = ColorHelper.ToColor("#84d8d1");
            titleBar.ForegroundColor = Windows.UI.Colors.White;
            titleBar.ButtonForegroundColor = Windows.UI.Colors.Black;
            // Subscribed here rather than in the constructor, so resize handling starts only after
            // the first navigation, and each further navigation adds another subscription.
            Window.Current.SizeChanged += this.OnWindowSizeChanged;
        }


        private void OnWindowSizeChanged(object sender, WindowSizeChangedEventArgs e)
        {
            UpdatePositionAndVisibility();
            WindowResize?.Invoke();
        }

        /// <summary>
        /// Only makes TitleBar visible when the view is not in full-screen mode; in full-screen
        /// mode it is left as it is.
        /// </summary>
        private void UpdatePositionAndVisibility()
        {
            if (!ApplicationView.GetForCurrentView().IsFullScreenMode)
            {
                TitleBar.Visibility = Visibility.Visible;
             
            }
        }

        /// <summary>
        /// Maps window visibility to the EnterForground and EnterBackground hooks.
        /// </summary>
        private void OnVisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            if (e.Visible)
            {
                EnterForground?.Invoke();
            }
            else
            {
                EnterBackground?.Invoke();
            }
        }
        /// <summary>
        /// Only deactivation raises a hook; activation is ignored.
        /// </summary>
        private void Current_Activated(object sender, WindowActivatedEventArgs e)
        {
            if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
            {
                WindowLosesFocus?.Invoke();
            }
        }
        private async void App_Suspending(object sender, SuspendingEventArgs e)
        {

        }

        private void App_Resuming(object sender, object e)
        {
        }

        /// <summary>
        /// Entering the background raises WindowResize, not EnterBackground.
        /// </summary>
        private void App_EnterBackground(object sender, Windows.ApplicationModel.EnteredBackgroundEventArgs e)
        {
            WindowResize?.Invoke();
        }

        /// <summary>
        /// Sets the border colour from the type, then shows or collapses both StatusBorder and
        /// StatusPanel by whether the message is empty; passing string.Empty therefore hides the
        /// status area.
        /// </summary>
        public void NotifyUser(string strMessage, NotifyType type)
        {
            switch (type)
            {
                case NotifyType.StatusMessage:
                    StatusBorder.Background = new SolidColorBrush(Windows.UI.Colors.Green);
                    break;
                case NotifyType.ErrorMessage:
                    StatusBorder.Background = new SolidColorBrush(Windows.UI.Colors.Red);
                    break;
            }
            StatusBlock.Text = strMessage;
          
            // Collapse the StatusBlock if it has no text to conserve real estate.
            StatusBorder.Visibility = (StatusBlock.Text != String.Empty) ? Visibility.Visible : Visibility.Collapsed;
            if (StatusBlock.Text != String.Empty)
            {
                StatusBorder.Visibility = Visibility.Visible;
                StatusPanel.Visibility = Visibility.Visible;
            }
            else
            {
                StatusBorder.Visibility = Visibility.Collapsed;
                StatusPanel.Visibility = Visibility.Collapsed;
            }
        }

        // This is the click handler for the footer links; it opens the address held in the link's Tag.
        private async void Footer_Click(object sender, RoutedEventArgs e)
        {
            // The sender's Tag must hold an absolute address string, because the Uri constructor
            // throws on a relative one; the launch result is not used.
            bool isSuccess = await Windows.System.Launcher.LaunchUriAsync(new Uri((((HyperlinkButton)sender).Tag).ToString()));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the split view pane for the menu button.
            Splitter.IsPaneOpen = !Splitter.IsPaneOpen;
        }

        /// <summary>
        /// Default event handler for scenario list box, navigates the scenario frame to the page
        /// associated with the selected scenario.
        /// </summary>
        private async void ScenarioControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any earlier status message is cleared on every selection change.
            this.NotifyUser(string.Empty, NotifyType.StatusMessage);
            var myListBox = sender as ListBox;
            var item = myListBox.SelectedItem as Scenario;
            if (item != null)
            {
                // The Profile entry first checks for a locally stored member; without a
                // successful, non-null result the whole window frame, not ScenarioFrame, is sent
                // to LoginView.
                if (item.ClassType == typeof(MemberView))
                {
                    Response<Member> response = await new MemberRepository().CheckHasMemberAsync(MemberCheckOptions.Local);
                    if (!response.IsSuccess || response.Data == null)
                    {
                        (Window.Current.Content as Frame).Navigate(typeof(LoginView));
                        if (Window.Current.Bounds.Width < 640)
                        {
                            Splitter.IsPaneOpen = false;
                        }
                        return;
                    }
                }
                ScenarioFrame.Navigate(item.ClassType);
                // On narrow windows the pane is closed after navigating so the page is not covered
                // by the menu.
                if (Window.Current.Bounds.Width < 640)
                {
                    Splitter.IsPaneOpen = false;
                }
            }
        }

        /// <summary>
        /// Lets other pages, through Current, load a page with a parameter into the inner frame,
        /// with the same narrow-window pane closing as menu navigation.
        /// </summary>
        public void FrameNavigate(Type pageType, object parameter)
        {
            ScenarioFrame.Navigate(pageType, parameter);
            if (Window.Current.Bounds.Width < 640)
            {
                Splitter.IsPaneOpen = false;
            }
        }

        public TiltleBarControl customTitleBar;
        /// <summary>
        /// Only acts when no custom bar exists, so repeated calls do nothing; the page content is
        /// detached first because a UI element can have only one parent before it is moved into the
        /// bar.
        /// </summary>
        public void AddCustomTitleBar()
        {
            if (customTitleBar == null)
            {
                customTitleBar = new TiltleBarControl();

                // Always passes true here, whatever AreControlsInTitleBar currently holds.
                customTitleBar.EnableControlsInTitleBar(true);

                UIElement oldContent = this.Content;
                this.Content = null;

                customTitleBar.SetPageContent(oldContent);
                this.Content = customTitleBar;
            }
        }
        public void RemoveCustomTitleBar()
        {
            if (customTitleBar != null)
            {
                // SetPageContent(null) hands back the wrapped content, which becomes the page
                // content again before the bar is dropped.
                UIElement oldContent = customTitleBar.SetPageContent(null);
                this.Content = oldContent;
                customTitleBar = null;
            }
        }
        bool areControlsInTitleBar;
        /// <summary>
        /// The value is stored even without a custom bar, but it is passed on only while one
        /// exists.
        /// </summary>
        public bool AreControlsInTitleBar
        {
            get { return areControlsInTitleBar; }
            set
            {
                this.areControlsInTitleBar = value;
                if (customTitleBar != null)
                {
                    this.customTitleBar.EnableControlsInTitleBar(value);
                }
            }
        }

        #region Media control

        /// <summary>
        /// Each button handler below only invokes the matching Action, so a button does nothing
        /// until the active page assigns it.
        /// </summary>
        public System.Action OnPlayPauseClicked;
        public System.Action OnSlowClicked;
        public System.Action OnListenClicked;
        public System.Action OnRecordClicked;
        public System.Action OnPlayRecordClicked;
        public System.Action OnNextClicked;
        public System.Action OnPreviousClicked;
        public System.Action OnCCClicked;
        public System.Action OnFullScreenClicked;


        private void playPauseButton_Click(object sender, RoutedEventArgs e)
        {
            OnPlayPauseClicked?.Invoke();
        }

        private void slowButton_Click(object sender, RoutedEventArgs e)
        {
            OnSlowClicked?.Invoke();
        }

        private void speakButton_Click(object sender, RoutedEventArgs e)
        {
            OnListenClicked?.Invoke();
        }

        private void recordButton_Click(object sender, RoutedEventArgs e)
        {
            OnRecordClicked?.Invoke();
        }

        private void listenRecordButton_Click(object sender, RoutedEventArgs e)
        {
            OnPlayRecordClicked?.Invoke();
        }

        private void previousButton_Click(object sender, RoutedEventArgs e)
        {
            OnPreviousClicked?.Invoke();
        }

        private void nextButton_Click(object sender, RoutedEventArgs e)
        {
            OnNextClicked?.Invoke();
        }

        private void ccButton_Click(object sender, RoutedEventArgs e)
        {
            OnCCClicked?.Invoke();
        }

        /// <summary>
        /// Hides the media controls panel before raising the full-screen hook; this handler does
        /// not show the panel again.
        /// </summary>
        private void FullScreenButton_Click(object sender, RoutedEventArgs e)
        {
            MediaControlsPanel.Visibility = Visibility.Collapsed;
            OnFullScreenClicked?.Invoke();
        }

        #endregion

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            ContentFrame.GoBack();
        }
        /// <summary>
        /// Counts taps on the image that opens the hidden settings flyout.
        /// </summary>
        private int settingcount = 0;
        /// <summary>
        /// Taps one to three only raise the count to 3; the fourth tap shows the flyout attached to
        /// the tapped element and resets the count, so every fourth tap opens it.
        /// </summary>
        private void Image_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            if (settingcount < 3)
            {
                settingcount++;
                return;
            }
            Windows.UI.Xaml.Controls.Primitives.FlyoutBase.ShowAttachedFlyout((Windows.UI.Xaml.FrameworkElement)sender);
            settingcount = 0;
        }

        /// <summary>
        /// Saves the three host values, then refreshes the labels from the App host values rather
        /// than from the text boxes.
        /// </summary>
        private async void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            await hostRepo.SetHost(txtApiHost.Text, txtStreamHost.Text, txtFileHost.Text);
            lblAPI.Text = "API Host:" + App.APIHost;
            lblVideo.Text = "Stream Host:" + App.VideoHost;
            lblFile.Text = "File Host:" + App.FileHost;
        }
    }
}
