/*
 * Shows a picture cloze question and lets the user drag answer options into the blanks of the
 * question text. Assigning QuestionSource builds the sentence, with each underscore word as a drop
 * target. It also builds the draggable option list and loads the picture. Dragging and dropping
 * stay off until StartAnswer enables them and resets the blank slots. Each drop records which
 * option fills which blank, and once every slot is filled processAnswer grades the attempt and
 * raises the callbacks. DisplayCorrect, DisplayWrong and ShowCorrectAnswer then show the outcome.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionPicClozeControl : UserControl
    {
        int margin;
        /// <summary>
        /// One entry per blank, keyed by the blank's position among the underscore words, with the
        /// Id of the option dropped there; Guid.Empty means still empty.
        /// </summary>
        List<KeyValuePair<int, Guid>> blankSlots;
        /// <summary>
        /// Option text blocks, kept so StartAnswer and StopAnswer can switch their CanDrag on and
        /// off together.
        /// </summary>
        List<TextBlock> optionTextBlocks;
        /// <summary>
        /// Blank text blocks from the question sentence, kept so StartAnswer and StopAnswer can
        /// switch their AllowDrop together.
        /// </summary>
        private List<TextBlock> questionblockList = new List<TextBlock>();
        /// <summary>
        /// Options the user has placed, at most one entry per option Id, each carrying the blank
        /// position it was last dropped on.
        /// </summary>
        List<Answer> usersAnswer;
        /// <summary>
        /// Set in TextBlock_DragStarting and read in TextBlock_Drop, so a drop always uses the
        /// option from the most recent drag start.
        /// </summary>
        Answer draggedData;
        /// <summary>
        /// Counts drops onto a blank that still shows its underscore placeholder, that is first
        /// fills; StartAnswer resets it to zero.
        /// </summary>
        int dropTimes;
        /// <summary>
        /// Result of the last grading in processAnswer, read by DisplayCorrect.
        /// </summary>
        bool isAnswerCorrect;

        /// <summary>
        /// Registered under the name "QuestionSource"; the field name and the new modifier hide the
        /// base DataContextProperty.
        /// </summary>
        public static new readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("QuestionSource", typeof(Question), typeof(QuestionPicClozeControl), new PropertyMetadata(null));

        /// <summary>
        /// The view is built inside the CLR setter, so it runs only when this property is assigned,
        /// not when the value is set through SetValue directly.
        /// </summary>
        public Question QuestionSource
        {
            get { return (Question)GetValue(DataContextProperty); }
            set
            {
                SetValue(DataContextProperty, value);
                usersAnswer = new List<Answer>();
                optionTextBlocks = new List<TextBlock>();
                int answerOrder = 0;
                // Words are split on single spaces, so punctuation stays attached to its word,
                // e.g. "___." is one blank word.
                List<string> questionWords = value.QuestionText.Split(' ').ToList();

                List<TextBlock> textBlockList = new List<TextBlock>();
                Paragraph para = new Paragraph();
                questionWords.ForEach(q =>
                {
                    // Any word containing an underscore becomes a blank, e.g. "The ___ is ___."
                    // gives blanks with Tag 0 and 1.
                    if (q.Contains("_"))
                    {
                        {
                            TextBlock textBlock = new TextBlock();
                            textBlock.AllowDrop = true;
                            textBlock.FontSize = 25;
                            textBlock.DragOver += TextBlock_DragOver;
                            textBlock.Drop += TextBlock_Drop;
                            // The Tag holds the blank's position and is the key TextBlock_Drop
                            // uses to find its slot in blankSlots.
                            textBlock.Tag = answerOrder;
                            textBlock.Text = q;
                            textBlock.Margin = new Windows.UI.Xaml.Thickness(0, 0, 10, 0);
                            // Each blank gets a slot keyed by its position, and Guid.Empty marks
                            // it as unfilled. StartAnswer rebuilds these slots the same way.
                            blankSlots.Add(new KeyValuePair<int, Guid>(answerOrder, Guid.Empty));
                            answerOrder++;
                            InlineUIContainer container = new InlineUIContainer();
                            container.Child = textBlock;
                            questionblockList.Add(textBlock);
                            para.Inlines.Add(container);

                        }
                    }
                    else
                    {
                        Run r = new Run();
                        r.FontSize = 25;
                        // Plain words become Runs with the space that Split removed added back.
                        r.Text += q + " ";
                        para.Inlines.Add(r);
                    }
                });

                txtQuestion.Blocks.Clear();
                txtQuestion.Blocks.Add(para);
                List<Border> optionBorderList = new List<Border>();

                foreach (var o in value.Options)
                {
                    var borderElem = new Border();
                    borderElem.Background = new SolidColorBrush(Colors.LightGray);
                    borderElem.Margin = new Thickness(10);
                    var optionTxtBlock = new TextBlock();
                    // Strips periods, commas, question marks and semicolons from the option
                    // itself, so the grading and the drop use the bare text; the blank's own
                    // punctuation is added back on drop.
                    o.AnswerText = o.AnswerText.Replace(".", "");
                    o.AnswerText = o.AnswerText.Replace(",", "");
                    o.AnswerText = o.AnswerText.Replace("?", "");
                    o.AnswerText = o.AnswerText.Replace(";", "");
                    optionTxtBlock.Text = o.AnswerText;
                    // The Tag carries the option Id, which TextBlock_DragStarting parses back into
                    // a Guid.
                    optionTxtBlock.Tag = o.Id;
                    optionTxtBlock.FontSize = 25;
                    optionTxtBlock.Margin = new Windows.UI.Xaml.Thickness(15);
                    // Options cannot be dragged until StartAnswer turns dragging on.
                    optionTxtBlock.CanDrag = false;
                    optionTxtBlock.DragStarting += TextBlock_DragStarting;
                    borderElem.Child = optionTxtBlock;
                    optionBorderList.Add(borderElem);
                    optionTextBlocks.Add(optionTxtBlock);
                }

                // Options are shown longest text first, not in the order of Options.
                optionBorderList = optionBorderList.OrderByDescending(b => (b.Child as TextBlock).Text.Length).ToList();
                AnswerPanel.ItemsSource = optionBorderList;
                var bitmapImage = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                // IgnoreImageCache makes the image load from the local app data file rather than a
                // cached copy.
                bitmapImage.CreateOptions = Windows.UI.Xaml.Media.Imaging.BitmapCreateOptions.IgnoreImageCache;
                bitmapImage.UriSource = new Uri("ms-appdata:///local/" + value.QuestionImage);
                QuestionImage.Source = bitmapImage;
            }
        }

        /// <summary>
        /// Raised from StartAnswer once the control is ready for input.
        /// </summary>
        public Action OnStartAnswering { get; set; }

        /// <summary>
        /// Raised by processAnswer on every graded attempt, with Guid.Empty as the second argument.
        /// </summary>
        public Action<Guid, Guid> OnAnswerSelected { get; set; }

        public Action<Guid> OnCorrect { get; set; }

        public Action<Guid, Guid> OnInCorrect { get; set; }


        public QuestionPicClozeControl()
        {
            InitializeComponent();
            usersAnswer = new List<Answer>();
            optionTextBlocks = new List<TextBlock>();
            blankSlots = new List<KeyValuePair<int, Guid>>();
        }

        /// <summary>
        /// Shows the right or wrong icon according to the last grading, then locks the control
        /// against further drags.
        /// </summary>
        public void DisplayCorrect()
        {
            if (isAnswerCorrect)
            {
                RightIcon.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            else
            {
                WrongIcon.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
            StopAnswer();
        }

        /// <summary>
        /// Shows the wrong icon whatever the grading was, then locks the control.
        /// </summary>
        public void DisplayWrong()
        {
            WrongIcon.Visibility = Windows.UI.Xaml.Visibility.Visible;
            StopAnswer();
        }

        /// <summary>
        /// Rebuilds the sentence with every blank filled by the option whose AnswerOrder matches
        /// the blank's position. It runs on the UI dispatcher so it can be called from any thread.
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
           {
               QuestionPanel1.Children.Clear();
               List<string> words = QuestionSource.QuestionText.Split(' ').ToList();
               int QWordCount = 0;
               int dashIndex = 0;
               List<TextBlock> questionTextBlockList = new List<TextBlock>();
               Paragraph para = new Paragraph();
               words.ForEach(q =>
               {
                   if (q.Contains("_"))
                   {
                       TextBlock textBlock = new TextBlock();
                       textBlock.AllowDrop = true;
                       textBlock.FontSize = 25;
                       textBlock.DragOver += TextBlock_DragOver;
                       textBlock.Drop += TextBlock_Drop;
                       // First throws if no option has this AnswerOrder, so every blank position
                       // needs a matching option.
                       textBlock.Text = QuestionSource.Options.First(o => o.AnswerOrder == dashIndex).AnswerText;
                       textBlock.Margin = new Windows.UI.Xaml.Thickness(0, 0, 10, 0);
                       questionTextBlockList.Add(textBlock);
                       InlineUIContainer container = new InlineUIContainer();
                       container.Child = textBlock;
                       dashIndex++;
                       para.Inlines.Add(container);
                   }
                   else
                   {
                       Run r = new Run();
                       r.FontSize = 25;
                       r.Text += q + " ";
                       para.Inlines.Add(r);
                   }

                   QWordCount++;

               });
               txtQuestion.Blocks.Clear();
               txtQuestion.Blocks.Add(para);
               RightIcon.Visibility = Visibility.Visible;
               WrongIcon.Visibility = Visibility.Collapsed;
           });
        }


        /// <summary>
        /// Must run after QuestionSource is set, since it counts the blanks from QuestionText and
        /// enables the controls built there.
        /// </summary>
        public void StartAnswer()
        {
            optionTextBlocks.ForEach(o => o.CanDrag = true);
            questionblockList.ForEach(o => o.AllowDrop = true);
            RightIcon.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            WrongIcon.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            dropTimes = 0;
            if (OnStartAnswering != null)
                OnStartAnswering();
            // The slots are rebuilt empty here, one per blank, so a new attempt must fill every
            // slot again before it is checked.
            blankSlots.Clear();
            // The count uses the same split-and-underscore rule as the setter, so slot keys match
            // the blank Tags 0 to n-1.
            foreach (int order in Enumerable.Range(0, QuestionSource.QuestionText.Split(' ').Count(q => q.Contains("_")))) {

                blankSlots.Add(new KeyValuePair<int, Guid>(order, Guid.Empty));
            }
        }

        /// <summary>
        /// Disables dragging of options and dropping onto blanks; the current placements and icons
        /// stay as they are.
        /// </summary>
        public void StopAnswer()
        {
            optionTextBlocks.ForEach(o => o.CanDrag = false);
            questionblockList.ForEach(o => o.AllowDrop = false);
        }

        /// <summary>
        /// Accepts the drag as a move and hides the default caption and glyph over the blank.
        /// </summary>
        private void TextBlock_DragOver(object sender, DragEventArgs e)
        {
            e.AcceptedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Move;
            e.DragUIOverride.IsCaptionVisible = false;
            e.DragUIOverride.IsGlyphVisible = false;
        }

        private void TextBlock_Drop(object sender, DragEventArgs e)
        {
            TextBlock _droppedTextBlock = sender as TextBlock;
            if (_droppedTextBlock.Text.Contains("_"))
            {
                dropTimes++;
            }
            // Keeps a trailing period or comma from the blank's current text; a comma wins if both
            // appear. For example, the blank "___," filled with "house" becomes " house,".
            string ending = string.Empty;
            if (_droppedTextBlock.Text.Contains("."))
                ending = ".";
            if (_droppedTextBlock.Text.Contains(","))
                ending = ",";
            _droppedTextBlock.Text = ' ' + draggedData.AnswerText + ending;
            _droppedTextBlock.Foreground = new SolidColorBrush(Colors.DarkGreen);
            // The slot is replaced rather than edited because KeyValuePair is immutable; removing
            // and re-adding moves it to the end of the list, which grading does not depend on.
            KeyValuePair<int, Guid> qBlock = blankSlots.Find(q => q.Key == (int)_droppedTextBlock.Tag);
            KeyValuePair<int, Guid> newqBlock = new KeyValuePair<int, Guid>(qBlock.Key, draggedData.Id);
            blankSlots.Remove(qBlock);
            blankSlots.Add(newqBlock);
            // Records which blank the option now fills on the shared draggedData object.
            draggedData.AnswerOrder = (int)_droppedTextBlock.Tag;
           // Dropping the same option again replaces its earlier entry, so usersAnswer keeps one
           // entry per option.
           Answer existingAnswer = usersAnswer.Find(ua => ua.Id == draggedData.Id);
            if (existingAnswer != null)
            {
                usersAnswer.Remove(usersAnswer.Find(ua => ua.Id == draggedData.Id));
            }
            usersAnswer.Add(draggedData);
            // Grading starts only when no slot is still Guid.Empty. After that, each later drop
            // grades the attempt again.
            if (blankSlots.All(b => b.Value != Guid.Empty))
            {
                processAnswer();
            }
        }

        /// <summary>
        /// The attempt is correct only if every slot holds the Id of the option whose AnswerOrder
        /// equals the slot's key. The loop stops at the first mismatch.
        /// </summary>
        void processAnswer()
        {
            isAnswerCorrect = true;
            foreach (KeyValuePair<int, Guid> item in blankSlots)
            {
                Answer a = QuestionSource.Options.Where(o => o.AnswerOrder == item.Key).FirstOrDefault();
                if (a.Id != item.Value)
                {
                    isAnswerCorrect = false;
                    break;
                }
            }

            // OnAnswerSelected always fires before OnCorrect or OnInCorrect.
            if (OnAnswerSelected != null)
                OnAnswerSelected(QuestionSource.Id, Guid.Empty);

            if (isAnswerCorrect)
            {
                if (OnCorrect != null)
                    OnCorrect(QuestionSource.Id);
            }
            else
            {
                if (OnInCorrect != null)
                    OnInCorrect(QuestionSource.Id, Guid.Empty);
            }
        }

        private void TextBlock_DragStarting(UIElement sender, DragStartingEventArgs args)
        {
            TextBlock optionBlock = sender as TextBlock;
            // The Answer is rebuilt from the option's Tag and text instead of taken from
            // QuestionSource.Options, so it has no AnswerOrder until it is dropped.
            draggedData = new Answer()
            {
                Id = new Guid((optionBlock.Tag).ToString()),
                AnswerText = optionBlock.Text
            };
        }
    }
}
