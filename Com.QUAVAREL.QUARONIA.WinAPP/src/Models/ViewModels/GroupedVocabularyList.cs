/*
 * Observable collection of vocabulary list items tagged with a group Key.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System.Collections.ObjectModel;

    public class GroupedVocabularyList : ObservableCollection<VocabularyListItemViewModel>
    {
        public string Key { get; set; }
    }

}
