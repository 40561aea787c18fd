/*
 * A UWP page that shows a segment's vocabulary, its caption lines and a multiple-choice quiz, plus
 * a value converter. OnNavigatedTo takes a SegmentViewModel, builds the VSPViewModel, wires the
 * ChoiceControl events and shows the first question. NextButton_Click then steps quizIndex through
 * the questions and, after the last one, switches into a "Try Again" state tracked by
 * resetQuestion. Caption clicks seek the player of the enclosing SegmentView, vocabulary taps
 * navigate its frame, and pivot selection changes restyle the selected header.
 */
using System;
using System.Linq;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
    /// <summary>
    /// Convert returns null for every input and ConvertBack throws, so a binding can only use this
    /// converter one way.
    /// </summary>
    public class AnswerToBorderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }

    public sealed  partial class VSPTab : Page
    {
        public VSPViewModel ViewModel;
        NoteRepository noteRepo;

        /// <summary>
        /// Set in each constructor, so it refers to the caption pivot item of the most recently
        /// built page.
        /// </summary>
        public static PivotItem CaptionTab;

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Any other parameter leaves ViewModel null and the quiz state unchanged.
            var segment = e.Parameter as SegmentViewModel;
            if (segment != null)
            {
                segmentData = segment;
                segmentData.DataContext.Quiz = segment.Exam;
                ViewModel = new VSPViewModel(segment.Vocabularies,segment.Captions,segment.Exam);

                if (ViewModel.Exam.Questions != null && ViewModel.Exam.Questions.Count > 0)
                {
                    // The first question is shown here, so quizIndex becomes 1: it counts the
                    // questions shown and is also the index of the next question.
                    ChoiceControl.QuestionContext = ViewModel.Exam.Questions[0].DataContext;
                    // NextButton is enabled only after an answer is picked, so the user cannot
                    // skip a question.
                    ChoiceControl.OnAnswerSelected += (questionId, AnswerID) =>
                    {
                        ChoiceControl.DisplayAnswer();
                        NextButton.IsEnabled = true;
                    };

                    ChoiceControl.OnCorrect += (questionId, AnswerID) =>
                    {
                        rightCount++;
                    };

                    quizIndex++;
                    txtTotalQuestion.Text = "Question 1 / " + ViewModel.Exam.Questions.Count;
                }
                else
                {
                    piQuiz.Visibility = Visibility.Collapsed;
                }
            }

            // This handler is attached whether or not a segment was passed, so with a quiz both
            // handlers run on each selection.
            ChoiceControl.OnAnswerSelected += (questionId, answerId) =>
            {
                ChoiceControl.DisplayAnswer();
            };
        }

        public VSPTab()
        {
            this.InitializeComponent();
            CaptionTab = piScript;
            noteRepo = new NoteRepository();
        }

        private void gvSentence_ItemClick(object sender, ItemClickEventArgs e)
        {
            Script script = (Script)e.ClickedItem;

            // FindParent returns null when this page is not inside a SegmentView.
            var s = FindParent<SegmentView>(this);
            s.MyPlayer.Position = script.StartTime;
        }

        private void StackPanel_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var textBlock = (TextBlock)e.OriginalSource;
            // The tapped element must be a TextBlock whose Tag holds a Guid string; otherwise the
            // cast or the Guid constructor throws.
            Guid _vocabularyID = new Guid(textBlock.Tag.ToString());

            // FirstOrDefault yields null when no vocabulary matches, and that null is passed on as
            // the navigation parameter.
            Vocabulary vocabulary =
                ViewModel.Vocabularies.FirstOrDefault(v => v.Id == _vocabularyID);

            SegmentView View = FindParent<SegmentView>(this);
            View.Frame.Navigate(typeof(VocabularyView), vocabulary);
           
        }

        /// <summary>
        /// Walks up the visual tree and returns the nearest ancestor of type T, never the object
        /// itself, or null once the root is passed.
        /// </summary>
        private static T FindParent<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(dependencyObject);

            if (parent == null) return default(T);

            var parentT = parent as T;
            return parentT ?? FindParent<T>(parent);
        }
        private SegmentViewModel segmentData;
        private int rightCount;
        private int quizIndex;
        /// <summary>
        /// True once the last question is done; NextButton then restarts the quiz instead of
        /// advancing.
        /// </summary>
        private bool resetQuestion;

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            NextButton.IsEnabled = false;
            if (resetQuestion == false)
            {
                // With 3 questions, quizIndex is 1 after navigation, and two clicks show indexes 1
                // and 2, leaving it at 3; the next click fails 3 + 1 <= 3 and ends the quiz.
                if (quizIndex + 1 <= ViewModel.Exam.Questions.Count)
                {
                    ChoiceControl.QuestionContext =
                        ViewModel.Exam.Questions[quizIndex].DataContext;

                    ChoiceControl.StartAnswer();
                    quizIndex++;
                    txtTotalQuestion.Text = "Question " + quizIndex + " / " + ViewModel.Exam.Questions.Count;
                }
                else
                {
                    ChoiceControl.Visibility = Visibility.Collapsed;
                    NoteButton.Visibility = Visibility.Visible;
                    NextButton.Content = "Try Again!";
                    resetQuestion = true;
                    NextButton.IsEnabled = true;

                    Random random = new Random();
                    // Next(0, 2) returns 0 or 1, choosing one of the two closing messages.
                    switch (random.Next(0, 2))
                    {
                        case 0:
                            txtTotalQuestion.Text = "Thank you! You can review this segment again.";
                            break;
                        case 1:
                            txtTotalQuestion.Text = "Good. You may add this video to your Note.";
                            break;
                    }
                }
            }
            else
            {
                // Restarting clears the score, shows question 0 again and leaves quizIndex at 1,
                // as after navigation.
                rightCount = 0;
                NoteButton.Visibility = Visibility.Collapsed;
                resetQuestion = false;
                quizIndex = 0;
                ChoiceControl.Visibility = Visibility.Visible;
                ChoiceControl.QuestionContext =
                    ViewModel.Exam.Questions[quizIndex].DataContext;

                ChoiceControl.StartAnswer();
                quizIndex++;
                txtTotalQuestion.Text = "Question " + quizIndex + " / " + ViewModel.Exam.Questions.Count;

            }
        }

        private async void NoteButton_Click(object sender, RoutedEventArgs e)
        {
            var result = await noteRepo.AddQuizNote(segmentData.DataContext);
            // Only a success flag together with a positive Data value counts as a saved note.
            if (!(result.IsSuccess && result.Data > 0))
            {
                await PopMessage.ShowAsync("Take Note Fail! Please Check your disk is full or not!","Waring!");
               
            }
        }

        /// <summary>
        /// These hold the previously styled header and its text so their styling can be undone on
        /// the next selection.
        /// </summary>
        private Grid oldGrid;
        private TextBlock oldSelectedItem;

        private void pvSupport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var eventSource = e.OriginalSource;

            // A selection that is not a PivotItem leaves every header's styling as it is.
            if (!(pvSupport.SelectedItem is PivotItem currentPivotItem)) return;
            if (oldGrid != null)
            {
                oldGrid.BorderThickness = new Thickness(0);
            }

            // Each pivot header is assumed to be a Grid.
            oldGrid = currentPivotItem.Header as Grid;
            oldGrid.BorderThickness = new Thickness(0,0,0,2);
            oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");

            // Only the first child whose type is exactly TextBlock is recoloured; if there is
            // none, the previous header's text keeps its highlight even though the underline has
            // already moved.
            if (!(oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault() is TextBlock toChangeTextBlock)) return;
            if (oldSelectedItem != null)
            {
                 oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
            }
            toChangeTextBlock.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
            oldSelectedItem = toChangeTextBlock;
        }
    }
}
