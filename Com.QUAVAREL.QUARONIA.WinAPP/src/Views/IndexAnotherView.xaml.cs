/*
 * Shows the start page, built on an index view model, and routes taps on it to other pages. On
 * arrival it clears the app-wide level, unit and unit view model. Clicking a grid item passes it,
 * cast to Video, to SegmentDetailView. Tapping an image turns its Tag into a Guid and opens
 * QuestionBase with it. When the pivot selection changes, the new header is underlined and its
 * text coloured, and the header Grid and TextBlock are kept in fields so the next change can undo
 * that styling first.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    using Com.QUAVAREL.QUARONIA.Modal;
    using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
    using System;
    using System.Linq;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Navigation;

    public sealed partial class IndexAnotherView : Page
    {

        #region View Options

        #region Collaction

        /// <summary>
        /// Created in the constructor after InitializeComponent and replaceable later, since the
        /// setter is public.
        /// </summary>
        public Models.ViewModels.IndexViewModel ViewModel { get; set; }
        #endregion


        #endregion

        #region Events

        private MainPage rootPage = MainPage.Current;
        /// <summary>
        /// Header Grid of the pivot item highlighted last; null until the first selection change,
        /// then reset to no border when another item is chosen.
        /// </summary>
        Grid oldGrid;
        /// <summary>
        /// Text of that highlighted header, kept so its foreground can be reset on the next
        /// selection change.
        /// </summary>
        TextBlock oldSelectedItem;

        /// <summary>
        /// Constructor ► Index view
        /// </summary>
        public IndexAnotherView()
        {
            this.InitializeComponent();
            ViewModel = new Models.ViewModels.IndexViewModel();
        }

        /// <summary>
        /// On navigated to, hide the back button and clear the selected level and unit
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            MainPage.NavBackButton.Visibility = Visibility.Collapsed;
            // Returning to the start page drops any level and unit chosen earlier, and the unit's
            // view model, so the next page opens without them.
            App.SelectedLevel = null;
            App.SelectedUnit = null;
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
            // Items must be Video instances; any other type makes this cast throw and no
            // navigation happens.
            var clickedItem = (Video)e.ClickedItem;
            MainPage.Current.FrameNavigate(typeof(SegmentDetailView), clickedItem);
        }
        #endregion

        /// <summary>
        /// The Tag must hold the text of a Guid: a null Tag throws on ToString and malformed text
        /// makes the Guid constructor throw, so navigation never starts.
        /// </summary>
        private void Image_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Get selected options
            Guid lessonId = new Guid(((Image)sender).Tag.ToString());
            MainPage.Current.FrameNavigate(typeof(Partials.QuestionBase), lessonId);
        }

        #endregion

        private void Pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var item = e.OriginalSource;
            // The 'as' cast gives null when the selection is cleared or is not a PivotItem, and
            // then the previous highlight stays.
            PivotItem selectedItem = MainTab.SelectedItem as PivotItem;
            if (selectedItem != null)
            {
                if (oldGrid != null)
                    oldGrid.BorderThickness = new Thickness(0);
                // Every header must be a Grid, because the result of this cast is used below
                // without a null check.
                oldGrid = selectedItem.Header as Grid;
                // Thickness takes left, top, right, bottom, so only a 2-pixel bottom edge is
                // drawn.
                oldGrid.BorderThickness = new Thickness(0, 0, 0, 2);
                oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                // Matches only children whose exact runtime type is TextBlock, so subclasses are
                // skipped; with none found, the old text keeps its colour.
                TextBlock textBlock = oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault() as TextBlock;
                if (textBlock != null)
                {
                    if (oldSelectedItem != null)
                        oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
                    textBlock.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                    oldSelectedItem = textBlock;
                }
            }
        }
    }
}
