/*
 * Shows the videos of one unit in a grid. The unit's Guid arrives as the navigation parameter, and
 * the videos are wrapped in SegmentViewModel objects sorted by segment name. Tapping an item
 * copies its Video into a VideoViewModel through a JSON round trip and fills in the class, level
 * and unit names from App state. If MainPage's audio error dialog then returns true, the app
 * navigates to SegmentDetailView with that model.
 */
using System;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Newtonsoft.Json;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class UnitDetailView : Page
    {
        VideoRepository videoRepo;

        public UnitDetailView()
        {
            InitializeComponent();
            videoRepo = new VideoRepository();
        }

        /// <summary>
        /// Invoked immediately when the Navigate Parameter to this instance of <see cref="UnitDetailView"/>.
        /// </summary>
        /// <param name="e">Provides data for the navigation event.</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            string routeString = "";
            Frame frame = MainPage.ContentFrame;
            foreach (PageStackEntry pageEntry in frame.BackStack)
            {
                routeString += pageEntry.SourcePageType.ToString() + "\n";
            }
            // The shared back button is shown only when the main content frame has history to go
            // back to.
            if (frame.CanGoBack)
            {
                MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                MainPage.NavBackButton.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            MainPage.DeselectMenu();

            // The parameter's text must be a Guid string, or the constructor throws.
            var unitId = new Guid(e.Parameter.ToString());
            var unitRes = videoRepo.GetVideosFromUnit(unitId);

            // On failure ItemsSource is left as it was.
            if (unitRes.IsSuccess)
            {
                // Select and OrderBy are deferred, so the projection and sort run when the grid
                // enumerates the source.
                ContentGridView.ItemsSource = unitRes.Data.Select(dr =>
                {
                    return new SegmentViewModel(dr);
                }).OrderBy(s => s.SegName);
            }
        }

        private async void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The tapped Grid's Tag must hold a Video. Serializing and deserializing it copies the
            // properties with matching names into a new VideoViewModel.
            var str = JsonConvert.SerializeObject((sender as Grid).Tag as Video);

            // Build a new VideoViewModel from the tapped video
            VideoViewModel model = JsonConvert.DeserializeObject<VideoViewModel>(str);
            // App.SelectedClass, App.SelectedLevel and App.CurrentUnitViewModel must already be
            // set when an item is tapped.
            model.ClassName = App.SelectedClass.Name;
            model.LevelName = App.SelectedLevel.Name;
            model.UnitName = App.CurrentUnitViewModel.DataContext.Name;

            var result = await MainPage.OnAudioErrorDialogAsync();
            // Navigation happens only when the dialog returns true; otherwise the tap does nothing
            // further.
            if (result)
            {
                MainPage.Current.FrameNavigate(typeof(SegmentDetailView), model);
            }         
        }
    }
}
