/*
 * Hosts a settings page whose list box chooses which settings page is shown in an inner frame.
 * Each time the page is navigated to, the first list entry is selected. That selection raises the
 * selection handler, which maps the chosen item's label text to the Language, Mic, SpeechView or
 * SRTest page and loads it into SettingFrame.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Settings;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Controls.Primitives;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class Setting : Page
    {
        CoreDispatcher dispatcher;
        Helpers.SRHelper sr;

        /// <summary>
        /// Initializes a new instance of the <see cref="Setting"/> class.
        /// </summary>
        public Setting()
        {
            this.InitializeComponent();
            // Captured at construction, so this is the dispatcher of the thread that creates the
            // page.
            dispatcher = CoreWindow.GetForCurrentThread().Dispatcher;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Setting the index raises SelectionChanged, so the inner frame loads the page mapped
            // to the first entry without a click.
            ScenarioControl.SelectedIndex = 0;

        }

        private void ScenarioControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox scenarioListBox = sender as ListBox;
            var item = scenarioListBox.SelectedItem as string;
            // Labels must match these strings exactly; any other text, or null when the item is
            // not a string, falls to default and leaves the frame as it was.
            switch (item)
            {
                case "1. Setup Language":
                    SettingFrame.Navigate(typeof(Language));
                    break;
                case "2. Setup Microphone":
                    SettingFrame.Navigate(typeof(Mic));
                    break;
                case "3. Setup Speeching":
                    SettingFrame.Navigate(typeof(SpeechView));
                    break;
                case "4. Test Setting":
                    SettingFrame.Navigate(typeof(SRTest));
                    break;
                default:
                    break;
            }
        }
    }
}
