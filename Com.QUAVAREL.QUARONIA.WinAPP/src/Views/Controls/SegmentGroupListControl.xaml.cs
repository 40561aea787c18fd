/*
 * Shows the user's video notes as grouped rows, loaded through NoteRepository into the view
 * model's DataList, which also backs VideoCVS. Tapping a row does one of two things. Outside edit
 * mode it sets the app-wide class, level and unit and opens that note's video through
 * OnSegmentTapped. In edit mode it toggles the row's selection. Deleting takes two calls:
 * DeleteItem removes matching rows from every group, then DeleteGroup drops the groups left empty
 * and shows the empty message once none remain.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class SegmentGroupListControl : UserControl
    {
        public SegmentGroupListViewModel ViewModel { get; set; }
        NoteRepository noteRepo;

        /// <summary>
        /// The host sets this; if it stays null, taps outside edit mode only update the App state.
        /// </summary>
        public Action<Video> OnSegmentTapped;
        public SegmentGroupListControl()
        {
            this.InitializeComponent();
            ViewModel = new SegmentGroupListViewModel();
        }

        public async Task checkDataAsync()
        {
            noteRepo = new NoteRepository();
            // A failed response, or a successful one with null or no groups, shows the empty
            // message; nothing in this method hides it again.
            var response = await noteRepo.GetVideoNote();
            if (response.IsSuccess)
            {
                ViewModel.DataList = response.Data;
                VideoCVS.Source = ViewModel.DataList;
                if (response.Data == null || response.Data.Count <= 0)
                {
                    txtEmptyVocabulary.Visibility = Visibility.Visible;
                }

            }
            else
            {
                txtEmptyVocabulary.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// Removes at most one matching row per group but keeps groups that become empty, so
        /// DeleteGroup should be called afterwards.
        /// </summary>
        public void DeleteItem(Guid VideoId)
        {
            foreach (var group in ViewModel.DataList)
            {
                var item = group.FirstOrDefault(g => g.DataSource.Id == VideoId);
                if (item != null)
                {
                    group.Remove(item);

                }
            }
        }

        public void DisplayEmptyMessage()
        {
            txtEmptyVocabulary.Visibility = Visibility.Visible;
        }

        public void DeleteGroup()
        {
            // Empty groups are collected first so that DataList is not changed while it is being
            // enumerated.
            var removelist = new List<GroupedVideoList>();
            foreach (var group in ViewModel.DataList)
            {
                if (group.Count <= 0)
                {
                    removelist.Add(group);
                }
            }

            removelist.ForEach(d =>
            {
                ViewModel.DataList.Remove(d);

            });
            if (ViewModel.DataList.Count <= 0)
            {
                txtEmptyVocabulary.Visibility = Visibility.Visible;
            }

        }

        private async void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            try
            {
                var grid = (Grid)sender;
                // Tag must hold the row's Guid as text; a missing or malformed Tag throws, and the
                // empty catch below silently ignores the tap.
                var _segID = new Guid(grid.Tag.ToString());
                if (!ViewModel.IsEdit)
                {
                    // Only the first group that contains the id is used, and the break below stops
                    // the search there.
                    foreach (var group in ViewModel.DataList)
                    {
                        var item = group.FirstOrDefault(g => g.DataSource.Id == _segID);
                        if (item == null)
                        {
                            continue;
                        }
                        var data = item.DataSource;
                        // The App-wide class, level, unit and unit view model are set before
                        // OnSegmentTapped runs, so the handler can rely on them. A note taken
                        // without a unit opens the segment without a unit view model.
                        App.SelectedClass = data.ClassData;
                        App.SelectedLevel = data.LevelData;
                        App.SelectedUnit = data.UnitData;
                        App.CurrentUnitViewModel = App.SelectedUnit == null ? null : new UnitViewModel(App.SelectedUnit);


                        if (group.FirstOrDefault(g => g.DataSource.Id == _segID) != null)
                        {
                            OnSegmentTapped?.Invoke(group.FirstOrDefault(g => g.DataSource.Id == _segID).DataSource);
                            break;
                        }

                    }
                }
                else
                {
                    foreach (var group in ViewModel.DataList)
                    {
                        var item = group.FirstOrDefault(g => g.DataSource.Id == _segID);
                        if (item != null)
                        {
                            // In edit mode a tap only flips the row's selection; App state and
                            // OnSegmentTapped are left untouched.
                            item.IsSelect = !item.IsSelect;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void editToggle_Toggled(object sender, RoutedEventArgs e)
        {
            // Flips IsEdit on every Toggled event instead of reading the switch, so the switch and
            // IsEdit must start in the same state.
            ViewModel.IsEdit = !ViewModel.IsEdit;
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The clicked item is only cast; an item of any other type throws
            // InvalidCastException.
            _ = (GroupedVideoList)e.ClickedItem;
        }
    }
}
