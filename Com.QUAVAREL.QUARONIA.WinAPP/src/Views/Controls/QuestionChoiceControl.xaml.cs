/*
 * Shows one multiple-choice question and reports the player's pick. Setting QuestionContext wraps
 * each option in an OptionViewModel held in listSource, binds that list and shows the question
 * text. The host enables taps with StartAnswer; one tap locks the list, marks the option selected
 * and raises OnCorrect or OnInCorrect, then OnAnswerSelected. DisplayAnswer or DisplayWrong later
 * set display flags on the same listSource items.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionChoiceControl : UserControl
    {
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("QuestionContext", typeof(Com.QUAVAREL.QUARONIA.Modal.Question), typeof(QuestionChoiceControl), new PropertyMetadata(null));
        public Com.QUAVAREL.QUARONIA.Modal.Question QuestionContext
        {
            get => (Com.QUAVAREL.QUARONIA.Modal.Question)GetValue(DataContextProperty);
            // The list and text are rebuilt only in this setter, so the value must be non-null and
            // carry Options, and a value stored through SetValue directly refreshes neither.
            set
            {
                SetValue(DataContextProperty, value);
                listSource = new ObservableCollection<OptionViewModel>();
                value.Options.ToList().ForEach(o => listSource.Add(new OptionViewModel(o)));
                OptionList.ItemsSource = listSource;
                txtQuestion.Text = value.QuestionText;
            }
        }
        public ObservableCollection<OptionViewModel> listSource { get; set; }
        public Action OnStartAnswering { get; set; }
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }

        public QuestionChoiceControl()
        {
            this.InitializeComponent();
        }
        public void StartAnswer()
        {
            this.OptionList.IsEnabled = true;
            OnStartAnswering?.Invoke();
        }
        public void StopAnswer()
        {
            this.OptionList.IsEnabled = false;
        }
        public void DisplayAnswer()
        {
            // If B is the answer and A was picked, A shows wrong, B shows correct, and C keeps its
            // header.
            foreach (var item in listSource)
            {
                if (item.IsAnswer)
                {
                    item.ShowCorrect = true;
                    item.ShowHeader = false;
                }
                if (!item.IsAnswer && item.IsSelected)
                {
                    item.ShowWrong = true;
                    item.ShowHeader = false;
                }
            }

            this.OptionList.IsEnabled = false;
        }
        public void DisplayWrong()
        {
            // Unlike DisplayAnswer, this marks only a wrong pick and never reveals the correct
            // option.
            foreach (var item in listSource)
            {
                if (!item.IsAnswer && item.IsSelected)
                {
                    item.ShowWrong = true;
                    item.ShowHeader = false;
                }
            }

            this.OptionList.IsEnabled = false;
        }
        private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {

        }

        private void OptionList_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // An index of -1 means nothing is selected, which is reported as incorrect with
            // Guid.Empty as the option id.
            if (OptionList.SelectedIndex != -1)
            {
                // Disabling first allows only one answer until StartAnswer enables the list again.
                this.OptionList.IsEnabled = false;
                // Indexing listSource by SelectedIndex works because that same collection is the
                // list's ItemsSource, so their orders match.
                var OptionId = this.listSource[OptionList.SelectedIndex].Id;
                foreach (var item in listSource)
                {
                    if (item.Id == OptionId)
                    {
                        item.IsSelected = true;
                        if (item.IsAnswer)
                            OnCorrect?.Invoke(this.QuestionContext.Id, OptionId);
                        else
                            OnInCorrect?.Invoke(this.QuestionContext.Id, OptionId);
                    }
                }
                // This runs after the correct or incorrect callback for any picked option, whether
                // it is right or wrong.
                OnAnswerSelected?.Invoke(this.QuestionContext.Id, OptionId);
            }
            else
                OnInCorrect?.Invoke(this.QuestionContext.Id, Guid.Empty);
        }
    }
}
