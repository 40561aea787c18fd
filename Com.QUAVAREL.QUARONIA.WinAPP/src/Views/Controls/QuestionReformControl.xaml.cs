/*
 * Presents a question as option buttons that the user taps in sequence to build an ordered answer.
 * Setting QuestionSource rebuilds the disabled buttons and a shuffled list view, and StartAnswer
 * enables the buttons and notifies the host. Each click records an option id once and appends its
 * text. After four distinct picks, the click order is compared with each option's AnswerOrder, and
 * the host is told through OnCorrect or OnInCorrect. The outcome is kept for DisplayCorrect, and
 * ResetQuestion or the reset button clears the picks.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
   public sealed partial class QuestionReformControl : UserControl, IQuestion
    {
        /// <summary>
        /// Backs QuestionSource with a null default; the rebuild work lives in the CLR setter, not
        /// a change callback, so it runs only when QuestionSource itself is assigned.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register(nameof(QuestionSource), typeof(Question), typeof(QuestionReformControl), new PropertyMetadata(null));
        public System.Collections.ObjectModel.ObservableCollection<OptionViewModel> listSource { get; set; }

        public Question QuestionSource
        {
            get { return (Question)GetValue(DataContextProperty); }
            set
            {
                SetValue(DataContextProperty, value);
                question = value;
                // Drops buttons from any previous question so only the new options appear.
                QuestionPanel.Children.Clear();
                OptionButtons = new List<Button>();
                foreach (var item in value.Options)
                {
                    // Tag carries the option id, which Button_Click parses back with new
                    // Guid(Tag.ToString()); buttons stay disabled until StartAnswer.
                    var b = new Button() { Content = item.AnswerText, Tag = item.Id };
                    b.Click += Button_Click;
                    b.IsEnabled = false;
                    b.Margin = new Thickness(15);
                    b.FontSize = 35;
                    QuestionPanel.Children.Add(b);
                    OptionButtons.Add(b);
                }

                listSource = new System.Collections.ObjectModel.ObservableCollection<OptionViewModel>();
                this.QuestionSource.Options.ToList().ForEach(o => listSource.Add(new OptionViewModel(o)));
                // Ordering by a fresh Guid per item shuffles the list view's order, while the
                // buttons keep the source order.
                OptionsListView.ItemsSource = this.listSource.OrderBy(l => Guid.NewGuid());
            }
        }

        public Action OnStartAnswering { get; set; }
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }

        private Question question;
        /// <summary>
        /// Set when four picks are judged and read by DisplayCorrect; neither reset path clears it.
        /// </summary>
        private bool isAnswerRight = false;
        private List<Button> OptionButtons = new List<Button>();
        private List<Answer> usersAnswer = new List<Answer>();
        /// <summary>
        /// Option ids in click order; position i is checked against the option whose AnswerOrder is
        /// i.
        /// </summary>
        private List<Guid> answerOrder = new List<Guid>();

        private int answerCount = 0;
        private List<Guid> ClickedGuidList = new List<Guid>();

        public QuestionReformControl()
        {
            this.InitializeComponent();
        }

        public void DisplayCorrect()
        {
            // Reflects only the last completed evaluation; before any, the wrong icon shows.
            if (this.isAnswerRight)
            {
                RightIcon.Visibility = Visibility.Visible;
                WrongIcon.Visibility = Visibility.Collapsed;
            }
            else
            {
                RightIcon.Visibility = Visibility.Collapsed;
                WrongIcon.Visibility = Visibility.Visible;
            }
        }

        public void DisplayWrong()
        {
            RightIcon.Visibility = Visibility.Collapsed;
            WrongIcon.Visibility = Visibility.Visible;
        }

        public async void ShowCorrectAnswer()
        {
            // Marshals onto the UI thread so callers on other threads can reveal the answer; the
            // caller resumes at the first await.
            await this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                AnswerTextBlock.Text = "";
                foreach (var item in question.Options.OrderBy(o => o.AnswerOrder))
                {
                    AnswerTextBlock.Text += " " + item.AnswerText;
                }
                RightIcon.Visibility = Visibility.Visible;
                WrongIcon.Visibility = Visibility.Collapsed;
            });
        }

        public void StartAnswer()
        {
            ResetQuestion();
            OptionButtons.ForEach(ob => { ob.IsEnabled = true; });
            OnStartAnswering?.Invoke();
            ClickedGuidList = new List<Guid>();
        }

        public void StopAnswer()
        {
            OptionButtons.ForEach(ob => { ob.IsEnabled = false; });
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Once four distinct options are picked, clicks are ignored until the picks are
            // cleared.
            if (ClickedGuidList.Count >= 4)
                return;
            var b = sender as Button;
            var g = new Guid(b.Tag.ToString());
            // A repeated click on an already chosen option adds nothing but still reaches the
            // four-pick check.
            if (!ClickedGuidList.Contains(g))
            {
                ClickedGuidList.Add(g);
                answerOrder.Add(new Guid(b.Tag.ToString()));
                var text = b.Content as TextBlock;
                // Content may be a TextBlock or a plain value, and the text is taken from either.
                AnswerTextBlock.Text += " " + (text != null ? text.Text : b.Content?.ToString());
            }
            if (ClickedGuidList.Count >= 4)
            {
                // Reset stays disabled after judging until ResetQuestion re-enables it.
                this.ResetButton.IsEnabled = false;
                foreach (var item in question.Options)
                {
                    // Example: clicks B, A, C, D where A has AnswerOrder 0 give answerOrder[0] =
                    // B, so the check fails on A and stops at that first mismatch.
                    if (item.Id != answerOrder[(int)item.AnswerOrder])
                    {
                        OptionButtons.ForEach(ob => { ob.IsEnabled = true; });
                        this.isAnswerRight = false;
                        OnInCorrect?.Invoke(question.Id, Guid.Empty);
                        return;
                    }
                }
                this.isAnswerRight = true;
                OnCorrect?.Invoke(question.Id, Guid.Empty);
            }
        }

        public void ResetQuestion()
        {
            AnswerTextBlock.Text = string.Empty;
            answerOrder.Clear();
            OptionButtons.ForEach(ob => { ob.IsEnabled = true; });
            RightIcon.Visibility = Visibility.Collapsed;
            WrongIcon.Visibility = Visibility.Collapsed;
            ClickedGuidList = new List<Guid>();
            this.ResetButton.IsEnabled = true ;
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            // Clears the picks like ResetQuestion but leaves the icons and the reset button's
            // state unchanged.
            AnswerTextBlock.Text = string.Empty;
            OptionButtons.ForEach(ob => { ob.IsEnabled = true; });
            answerOrder.Clear();
            ClickedGuidList = new List<Guid>();
        }
    }
}
