/*
 * Runs a notes page with two tabs, one listing vocabulary notes and one listing video segment
 * notes, each shown by its own list control. Navigating in wires taps on either list to open a
 * detail page and loads the segment list's data. Changing tabs turns edit mode off and moves the
 * header highlight, while a toggle switches edit mode on both lists at once. The delete button
 * asks for confirmation, removes every selected note of the current tab through the repository,
 * then drops those items from that tab's list and calls its DeleteGroup.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;


namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class NoteView : Page
    {
        public NoteViewModel ViewModel;
        private NoteRepository noteRepo;
        /// <summary>
        /// Header grid and header text of the tab now highlighted, kept so the next tab change can
        /// clear their styling; both stay null until the first selection.
        /// </summary>
        private Grid oldGrid = null;
        private TextBlock oldSelectedItem = null;


        public NoteView()
        {
            this.InitializeComponent();
            ViewModel = new NoteViewModel();
            noteRepo = new NoteRepository();
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The back button is hidden whenever this page is shown.
            MainPage.NavBackButton.Visibility = Visibility.Collapsed;

            // Each tapped item's data becomes the navigation parameter of the page it opens.
            VLlistControl.OnVocabularyTapped += (data) =>
            {
                this.Frame.Navigate(typeof(VocabularyView), data);
            };

            SegLlistControl.OnSegmentTapped += (data) =>
            {
                this.Frame.Navigate(typeof(SegmentDetailView), data);
            };
            
            // Only the segment list is asked to load its data here.
            await SegLlistControl.checkDataAsync();
        }

        private void NoteTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var originalSource = e.OriginalSource;
            var item = NoteTab.SelectedItem as PivotItem;
            // Turning the toggle off may itself fire selectToggle_Toggled and invert the flags, so
            // resetSelection runs next to force every IsEdit to false whatever state the toggle
            // handler left.
            this.selectToggle.IsOn = false;
            resetSelection();
            if (item != null)
            {
                // Clears the underline on the previous header before underlining the new one, so
                // at most one header shows it.
                if (this.oldGrid != null)
                {
                    this.oldGrid.BorderThickness = new Thickness(0);
                }
                this.oldGrid = item.Header as Grid;
                this.oldGrid.BorderThickness = new Thickness(0, 0, 0, 2);
                this.oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                // The first TextBlock child of the header grid gets the highlight color; if the
                // header has no TextBlock, the previous header text keeps its color.
                var oldTxt = this.oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault() as TextBlock;
                if (oldTxt != null)
                {
                    if (this.oldSelectedItem != null)
                    {
                        this.oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
                    }
                    oldTxt.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                    this.oldSelectedItem = oldTxt;
                }

            }

        }

        private async void DeleteGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            ContentDialog confirmDialog = new ContentDialog()
            {
                Title = "Warning!",
                Content = "Are You Sure Of Removing Selected Records?",
                PrimaryButtonText = $"Yes I'm Sure!",
                SecondaryButtonText = "Cancel"
            };

            var result = await confirmDialog.ShowAsync();
            switch (result)
            {

                case ContentDialogResult.Primary:
                    var idRemoved = new List<Guid>();

                    // Index 0 is the vocabulary tab and 1 the segment tab; any other index removes
                    // nothing.
                    switch (NoteTab.SelectedIndex)
                    {
                        case 0:
                            // Items are removed one at a time on the server, each awaited before
                            // the next.
                            foreach (GroupedVocabularyList group in VLlistControl.ViewModel.DataList)
                            {
                                foreach (var item in group)
                                {
                                    if (item.IsSelect)
                                    {

                                        var response = await noteRepo.RemoveVocabularyNote(item.DataSource.Id);
                                        // Stops with a message only when the call reports failure
                                        // and Data is 1 or less; ids collected before this point
                                        // are then not removed from the list.
                                        if (!response.IsSuccess && response.Data <= 1)
                                        {
                                            await PopMessage.ShowAsync("Remove Note Fail! Please Try Again!", "Waring!");
                                            return;
                                        }

                                        idRemoved.Add(item.DataSource.Id);
                                    }
                                }

                            }
                            // The list is changed only after the loops end, so the collection
                            // being enumerated is not modified during enumeration.
                            idRemoved.ForEach(d =>
                            {
                                VLlistControl.DeleteItem(d);
                            });
                            // Runs after the item removals, once per delete.
                            VLlistControl.DeleteGroup();
                            break;
                        case 1:

                            foreach (GroupedVideoList group in SegLlistControl.ViewModel.DataList)
                            {

                                foreach (var item in group)
                                {

                                    if (item.IsSelect)
                                    {
                                        var response = await noteRepo.RemoveVideoNote(item.DataSource.Id);
                                        if (!response.IsSuccess && response.Data <= 1)
                                        {
                                            await PopMessage.ShowAsync("Remove Note Fail! Please Try Again!", "Waring!");
                                            return;
                                        }

                                        idRemoved.Add(item.DataSource.Id);
                                    }

                                }

                            }
                            idRemoved.ForEach(d =>
                            {
                                SegLlistControl.DeleteItem(d);
                            });
                            SegLlistControl.DeleteGroup();
                            break;
                    }
                    idRemoved = null;
                    break;
                case ContentDialogResult.Secondary:

                    break;
 
            }
        }

        /// <summary>
        /// Flips rather than sets, so list and item flags stay in step only while they start equal;
        /// resetSelection puts them back to false on each tab change. For example, all false
        /// becomes all true on the first toggle and false again on the second.
        /// </summary>
        private void selectToggle_Toggled(object sender, RoutedEventArgs e)
        {
            this.VLlistControl.ViewModel.IsEdit = !this.VLlistControl.ViewModel.IsEdit;
            this.SegLlistControl.ViewModel.IsEdit = !this.SegLlistControl.ViewModel.IsEdit;
            // DataList may still be null if a list has not loaded, so those items are skipped.
            if (this.VLlistControl.ViewModel.DataList != null)
            {
                foreach (GroupedVocabularyList group in this.VLlistControl.ViewModel.DataList)
                {
                    foreach (var item in group)
                    {
                        item.IsEdit = !item.IsEdit;
                    }
                }
            }
            if (this.SegLlistControl.ViewModel.DataList != null)
            {
                foreach (GroupedVideoList group in this.SegLlistControl.ViewModel.DataList)
                {
                    foreach (var item in group)
                    {
                        item.IsEdit = !item.IsEdit;
                    }
                }
            }
        }

        /// <summary>
        /// Sets edit mode off on both list controls and every loaded item, giving a known state
        /// after a tab change.
        /// </summary>
        private void resetSelection()
        {
            this.VLlistControl.ViewModel.IsEdit = false;
            this.SegLlistControl.ViewModel.IsEdit = false;
            if (this.VLlistControl.ViewModel.DataList != null)
            {
                foreach (GroupedVocabularyList group in this.VLlistControl.ViewModel.DataList)
                {
                    foreach (var item in group)
                    {
                        item.IsEdit = false;
                    }
                }
            }
            if (this.SegLlistControl.ViewModel.DataList != null)
            {
                foreach (GroupedVideoList group in this.SegLlistControl.ViewModel.DataList)
                {
                    foreach (var item in group)
                    {
                        item.IsEdit = false;
                    }
                }
            }
        }
    }
}
