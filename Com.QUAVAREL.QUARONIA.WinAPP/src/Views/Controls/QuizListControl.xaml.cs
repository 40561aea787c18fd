/*
 * Loads quiz note groups once at construction, binds them to the grouped view source, and shows
 * the empty message when none arrive.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuizListControl : UserControl
    {
        private NoteRepository noteRepo;
        /// <summary>
        /// Set only after a successful load; otherwise it stays null.
        /// </summary>
        private ObservableCollection<GroupSegmentList> dataList;
        public Action<Exam> OnVocabularyTapped;
        public QuizListControl()
        {
            this.InitializeComponent();
            noteRepo = new NoteRepository();
            // Reading Result blocks the constructor until the repository call finishes, so the
            // source is set before construction returns.
            var data = noteRepo.GetQuizNote().Result;
            if (data.IsSuccess)
            {
                dataList = data.Data;
                VideoCVS.Source = dataList;
            }
            // Covers both a failed load, where dataList is still null, and a successful but empty
            // one.
            if (dataList == null || dataList.Count <= 0)
                txtEmptyVocabulary.Visibility = Visibility.Visible;
        }

        private void SymbolIcon_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }

        private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
    }
}
