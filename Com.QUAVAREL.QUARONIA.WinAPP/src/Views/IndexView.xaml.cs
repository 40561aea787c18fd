/*
 * Shows the start page with the same index view model and tap routing, without pivot header
 * styling. Arrival clears the app-wide level, unit and unit view model. Both tap handlers clear
 * the level and unit again before leaving. A clicked grid item goes to SegmentDetailView as a
 * Video, and a tapped image's Tag is parsed as a Guid for QuestionBase.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    using Com.QUAVAREL.QUARONIA.Modal;
    using System;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Navigation;

    public sealed partial class IndexView : Page
    {

        #region View Options

        #region Collaction

        /// <summary>
        /// Assigned in the constructor once the XAML is initialised.
        /// </summary>
        public Models.ViewModels.IndexViewModel ViewModel { get; set; }
        #endregion


        #endregion

        #region Events

        private MainPage rootPage = MainPage.Current;

        /// <summary>
        /// Constructor ► Index view
        /// </summary>
        public IndexView()
        {
            this.InitializeComponent();
            this.ViewModel = new Models.ViewModels.IndexViewModel();
        }

        /// <summary>
        /// On navigated to, hide the back button and clear the selected level and unit
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            App.SelectedLevel = null;
            App.SelectedUnit = null;
            // Only arrival clears the unit view model; the tap handlers below reset just the level
            // and unit.
            App.CurrentUnitViewModel = null;
        }

        /// <summary>
        /// Size change of the grid view
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void GridView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        #region Events
        private void MyGridView_ItemClick(object sender, Windows.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            // Cleared again at the moment of leaving, so App holds no level or unit when the next
            // page is reached.
            App.SelectedLevel = null;
            App.SelectedUnit = null;
            // A non-Video item throws here, after the level and unit were already cleared.
            var clickedItem = (Video)e.ClickedItem;
            MainPage.Current.FrameNavigate(typeof(SegmentDetailView), clickedItem);
        }
        #endregion

        private void Image_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // These resets run before the Tag is parsed, so a bad Tag still leaves them cleared
            // even though navigation fails.
            App.SelectedLevel = null;
            App.SelectedUnit = null;
            // Get selected options
            Guid lessonId = new Guid(((Image)sender).Tag.ToString());
            MainPage.Current.FrameNavigate(typeof(Partials.QuestionBase), lessonId);
        }
        #endregion
    }
}
