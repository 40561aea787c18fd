/*
 * Wraps a Vocabulary and exposes the same instance as both DataSource and DataContext; neither
 * property raises change notifications.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using Com.QUAVAREL.QUARONIA.Modal;

    public class VocabularyViewModel : Com.QUAVAREL.QUARONIA.WinAPP.Common.BindableBase
    {
        public Vocabulary DataSource { get; set; }
        public Vocabulary DataContext { get; set; }

        public VocabularyViewModel(Vocabulary data)
        {
            this.DataSource = data;
            this.DataContext = data;
        }
    }

}
