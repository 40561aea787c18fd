/*
 * A single-choice question control: assigning QuestionContext wraps each option of the question in
 * an OptionViewModel, binds them to OptionList and shows the question text. StartAnswer and
 * StopAnswer enable and disable the list. A tap marks the tapped option selected, raises OnCorrect
 * or OnInCorrect, then OnAnswerSelected with the question and option ids. DisplayAnswer later
 * flags options for correct or wrong display.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Windows.UI.Xaml;
using Windows.ApplicationModel.Calls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSingleChoiceListControl : UserControl
    {
        /// <summary>
        /// Registered under the name "QuestionContext" with a null default.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
              DependencyProperty.Register(
              "QuestionContext",
              typeof(Question),
              typeof(QuestionSingleChoiceListControl),
              new PropertyMetadata(null));
        public Question QuestionContext
        {
            get { return (Question)GetValue(DataContextProperty); }
            // Each assignment builds a new listSource, replacing earlier options; value must be
            // non-null because its Options are read.
            set {
                SetValue(DataContextProperty, value); 
                listSource = new ObservableCollection<OptionViewModel>();
                value.Options.ToList().ForEach(o => 
                                         { listSource.Add(new OptionViewModel(o)); 
                                         });
                // OptionList_Tapped relies on listSource being the items source in this same
                // order.
                this.OptionList.ItemsSource = this.listSource;
                this.txtQuestion.Text = value.QuestionText;
            }
        }
        public ObservableCollection<OptionViewModel> listSource { get; set; }
        public Action OnStartAnswering { get; set; }
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }
        public QuestionSingleChoiceListControl()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Enables selection, then notifies the OnStartAnswering subscriber, if any.
        /// </summary>
        public void StartAnswer() {
            this.OptionList.IsEnabled=true;
            OnStartAnswering?.Invoke();
        }
        public void StopAnswer()
        {
            this.OptionList.IsEnabled = false;
        }

        /// <summary>
        /// Flags are only set, never cleared. Example: A is the answer and B is selected, so A gets
        /// ShowCorrect and B gets ShowWrong.
        /// </summary>
        public void DisplayAnswer() {

            foreach (var op in this.listSource)
            {
                if (op.IsAnswer)
                {
                    op.ShowCorrect = true;
                }
                if ((!op.IsAnswer) && op.IsSelected)
                {
                    op.ShowWrong = true;
                }
            }
        }
        private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
        }

        private void OptionList_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var selectedIndex = this.OptionList.SelectedIndex;
            // An index of -1 means no item is selected, so the tap is ignored.
            if (selectedIndex == -1)
            {
                return;
            }
            var id=  this.listSource[selectedIndex].Id;
            // Only the matching option is marked; the other options keep their IsSelected values.
            foreach (var op in this.listSource)
            {
                if (op.Id == id)
                {
                    op.IsSelected = true;
                    if (op.IsAnswer)
                    {
                        OnCorrect?.Invoke(this.QuestionContext.Id, id);
                    }
                    else
                    {
                        OnInCorrect?.Invoke(this.QuestionContext.Id, id);
                    }
                }
            }

            // Raised after the correct or incorrect callback.
            OnAnswerSelected?.Invoke(this.QuestionContext.Id, id);
        }
    }
}
