/*
 * Shows the user's vocabulary notes as a grouped list and lets them edit it. The constructor
 * starts an async load that fills dataList and binds it through a CollectionViewSource; ResetData
 * later reloads it from NoteRepository. DeleteItem, DeleteGroup and the tap and toggle handlers
 * all work on that same dataList, so they assume the load has finished. A tap either toggles an
 * item's selection (edit mode) or passes its Vocabulary to the OnVocabularyTapped callback.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;


// https://go.microsoft.com/fwlink/?LinkId=234238 上介绍了“用户控件”项模板

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class VocabularyListControl : UserControl
    {
        private NoteRepository noteRepo;
        /// <summary>
        /// Grouped list bound to the view; it is null until checkDataAsync finishes, so the public
        /// methods and handlers below throw a NullReferenceException if called earlier.
        /// </summary>
        private ObservableCollection<GroupedVocabularyList> dataList;
        /// <summary>
        /// Set by the host page; receives the tapped item's DataSource when the view is not in edit
        /// mode.
        /// </summary>
        public Action<Modal.Vocabulary> OnVocabularyTapped;
        public VocabularyGroupedListViewModel ViewModel;


        public VocabularyListControl()
        {
            this.InitializeComponent();
            ViewModel = new VocabularyGroupedListViewModel();
            noteRepo = new NoteRepository();
            // Not awaited: the constructor returns before the data arrives, and the binding
            // happens later.
            checkDataAsync();
        }

        private async void checkDataAsync()
        {
            dataList = await ViewModel.GetDataListAsync();
            // The list binds to the CollectionViewSource's View rather than to dataList, so the
            // groups come out as list sections.
            VocabularyCVS.Source = dataList;
            VocList.ItemsSource = VocabularyCVS.View;
            if (ViewModel.DataList == null || ViewModel.DataList.Count <= 0)
            {
                txtEmptyVocabulary.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Removes the item with this Id from every group that holds it. A group emptied this way
        /// stays in the list until DeleteGroup is called, so callers run DeleteItem first and then
        /// DeleteGroup.
        /// </summary>
        public void DeleteItem(Guid VocabularyId)
        {
            foreach (GroupedVocabularyList group in dataList)
            {
                var item = group.FirstOrDefault(i => i.DataSource.Id == VocabularyId);
                if (item != null)
                {
                    group.Remove(item);
                }
            }
        }

        public void DeleteGroup()
        {
            List<GroupedVocabularyList> emptyGroup = new List<GroupedVocabularyList>();
            foreach (GroupedVocabularyList group in dataList)
            {
                if (group.Count <= 0)
                {
                    emptyGroup.Add(group);
                }
            }
            // Empty groups are collected first and removed after the loop, because removing from
            // an ObservableCollection while enumerating it throws.
            emptyGroup.ForEach(group => dataList.Remove(group));

            if (dataList.Count <= 0)
            {
                txtEmptyVocabulary.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Replaces both dataList and ViewModel.DataList with fresh repository data. If the request
        /// fails, the old list stays and only the empty check runs.
        /// </summary>
        public async void ResetData()
        {
            var response = await noteRepo.GetVocabularyNote();
            if (response.IsSuccess)
            {
                ViewModel.DataList = dataList = response.Data;
                // The Source is set through the dispatcher so the UI update happens on the UI
                // thread.
                await VocabularyCVS.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    VocabularyCVS.Source = ViewModel.DataList;
                });
            }

            if (ViewModel.DataList.Count <= 0)
            {
                txtEmptyVocabulary.Visibility = Visibility.Visible;
            }
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var clickedItem = e.ClickedItem;
        }

        private async void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            try
            {
                Grid g = sender as Grid;
                // The Grid's Tag holds the vocabulary Id as text. If it can't be parsed into a
                // Guid, the exception lands in the empty catch and the tap does nothing.
                Guid _vocabularyID = new Guid(g.Tag.ToString());
                if (ViewModel.IsEdit)
                {
                    foreach (var item in dataList)
                    {
                        var currentItem = item.FirstOrDefault(i => i.DataSource.Id == _vocabularyID);
                        if (currentItem != null)
                        {
                            currentItem.IsSelect = !currentItem.IsSelect;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (var item in dataList)
                    {
                        if (item.FirstOrDefault(i => i.DataSource.Id == _vocabularyID) != null)
                        {
                            OnVocabularyTapped?.Invoke(item.FirstOrDefault(i => i.DataSource.Id == _vocabularyID).DataSource);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Flips each item's IsEdit on its own rather than copying ViewModel.IsEdit, so the two
        /// stay in step only if they matched before the first toggle.
        /// </summary>
        private void editToggle_Toggled(object sender, RoutedEventArgs e)
        {
            ViewModel.IsEdit = !ViewModel.IsEdit;
            foreach (var item in dataList)
            {
                foreach (var vocabularyItem in item)
                {
                    vocabularyItem.IsEdit = !vocabularyItem.IsEdit;
                }
            }
        }

        public void DisplayEmptyMessage()
        {
            txtEmptyVocabulary.Visibility = Visibility.Visible;
        }
    }
}
