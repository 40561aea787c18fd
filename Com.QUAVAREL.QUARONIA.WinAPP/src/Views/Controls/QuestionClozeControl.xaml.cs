/*
 * Renders a fill-in-the-blank question: option words are dragged onto blanks in the sentence, and
 * the filled sentence is scored against each option's AnswerOrder. Assigning QuestionSource splits
 * the text on spaces. Each word containing an underscore becomes a numbered drop target, and the
 * punctuation-stripped options are listed longest first as drag sources. StartAnswer must follow
 * to enable dragging, hide the icons and empty one slot per blank. DragStarting stores the dragged
 * option in a field that Drop then reads. Once every slot holds an option Id, processAnswer scores
 * the answer and reports through the callback properties, and DisplayCorrect, DisplayWrong and
 * ShowCorrectAnswer show the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.Modal;
using Windows.UI.Core;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionClozeControl : UserControl, IQuestion
    {
        // Using a DependencyProperty as the backing store for QuestionSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("QuestionSource", typeof(Question), typeof(QuestionClozeControl), new PropertyMetadata(null));

        /// <summary>
        /// The layout below is built only when this CLR wrapper is assigned, because a XAML binding
        /// sets the dependency property directly. The value must be non-null with QuestionText and
        /// Options set.
        /// </summary>
        public Question QuestionSource
        {
            get
            {
                return (Question)GetValue(DataContextProperty);
            }

            set
            {
                SetValue(DataContextProperty, value);
                this.question = value;

                // questionblockList is appended to below and never cleared, so StartAnswer and
                // StopAnswer toggle every blank it has collected.
                usersAnswer = new List<Answer>();
                optionTextBlocks = new List<TextBlock>();
                int answerOrder = 0;

                // split question into words
                var questionArray = value.QuestionText.Split(' ').ToList();

                // Example: "The cat ___ on the mat." gives Runs "The " and "cat ", a blank tagged
                // 0, then Runs "on ", "the " and "mat. ".
                Paragraph para = new Paragraph();
                questionArray.ForEach(q =>
                {
                    // split the words that need to be filled in
                    if (q.Contains("_"))
                    {
                        // Initialize Text Block to be droped
                        TextBlock text = new TextBlock();
                        // Blanks accept drops at once, but nothing can be dragged until
                        // StartAnswer sets CanDrag on the options.
                        text.AllowDrop = true;
                        text.FontSize = 25;
                        text.DragOver += TextBlock_DragOver;
                        text.Drop += TextBlock_Drop;

                        // The Tag numbers blanks from 0 in sentence order; Drop parses it back to
                        // find the matching slot in blankSlots.
                        text.Tag = answerOrder;

                        // The underscore word is kept whole, so a blank such as "___," still holds
                        // the comma that Drop reads back.
                        text.Text = q;
                        text.Margin = new Thickness(0, 0, 10, 0);
                        // blankSlots is only created in the constructor, so this requires
                        // the constructor to have run first; StartAnswer later clears and rebuilds
                        // these slots.
                        blankSlots.Add(new KeyValuePair<int, Guid>(answerOrder, Guid.Empty));
                        // Only underscore words advance the counter, so the Tags match the
                        // AnswerOrder numbers that processAnswer and ShowCorrectAnswer look up.
                        answerOrder++;

                        InlineUIContainer textContainer = new InlineUIContainer();
                        textContainer.Child = text;
                        questionblockList.Add(text);
                        para.Inlines.Add(textContainer);
                    }
                    else
                    {
                        Run run = new Run();
                        run.FontSize = 25;
                        // Split removed the spaces, so each plain word gets a trailing space back;
                        // blanks get a right margin instead.
                        run.Text += q + " ";
                        para.Inlines.Add(run);
                    }
                });
                txtQuestion.Blocks.Clear();
                txtQuestion.Blocks.Add(para);

                List<Border> AnswerList = new List<Border>();

                // process values to place in answer drop down list
                foreach (Answer option in value.Options)
                {
                    Border answerBorderPanel = new Border();
                    answerBorderPanel.Background = new SolidColorBrush(Colors.LightGray);
                    answerBorderPanel.Margin = new Thickness(10);
                    TextBlock textBlock = new TextBlock();
                    // This changes the option objects themselves, so ShowCorrectAnswer later shows
                    // the stripped text too. It also means a filled blank holds a period or comma
                    // only if the blank's own word had one.
                    option.AnswerText = option.AnswerText.Replace(".", "");
                    option.AnswerText = option.AnswerText.Replace(",", "");
                    option.AnswerText = option.AnswerText.Replace("?", "");
                    option.AnswerText = option.AnswerText.Replace(";", "");
                    textBlock.Text = option.AnswerText;
                    // The option Id travels as the Tag and is parsed back into a Guid when a drag
                    // starts.
                    textBlock.Tag = option.Id;
                    textBlock.FontSize = 25;
                    textBlock.Margin = new Thickness(15);
                    textBlock.CanDrag = false;
                    textBlock.DragStarting += TextBlock_DragStarting;
                    answerBorderPanel.Child = textBlock;
                    AnswerList.Add(answerBorderPanel);
                    optionTextBlocks.Add(textBlock);
                }

                // arrage answers in answer drop list
                AnswerList = AnswerList.OrderByDescending(b => ((TextBlock)b.Child).Text.Length).ToList();

                // Options are shown sorted by text length, longest first, e.g. "mountain" before
                // "sat", so their order says nothing about the blank order.
                AnswerPanel.ItemsSource = AnswerList;
            }
        }

        /// <summary>
        /// OnStartAnswering is raised by StartAnswer and the other three by processAnswer, each
        /// only when it is non-null.
        /// </summary>
        public Action OnStartAnswering { get; set; }
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }

        int margin;
        Question question;

        List<TextBlock> questionblockList = new List<TextBlock>();
        List<TextBlock> optionTextBlocks;
        /// <summary>
        /// One entry per blank, keyed by the blank's Tag number, holding the Id of the option
        /// dropped there or Guid.Empty while the blank is empty.
        /// </summary>
        List<KeyValuePair<int, Guid>> blankSlots;

        /// <summary>
        /// The user's answers, one per option Id, each with AnswerOrder set to the blank it was
        /// last dropped on.
        /// </summary>
        List<Answer> usersAnswer;
        /// <summary>
        /// Set by DragStarting and read by the next Drop; the drag carries no data package, so this
        /// field is the only link between them.
        /// </summary>
        Answer draggedData;
        /// <summary>
        /// Incremented when a drop lands on a blank that still shows underscores; reset by
        /// StartAnswer.
        /// </summary>
        int dropTimes;
        /// <summary>
        /// Result of the last processAnswer; stays false if the blanks were never all filled.
        /// </summary>
        bool isAnswerCorrect;

        public QuestionClozeControl()
        {
            this.InitializeComponent();
            usersAnswer = new List<Answer>();
            optionTextBlocks = new List<TextBlock>();
            blankSlots = new List<KeyValuePair<int, Guid>>();
        }

        /// <summary>
        /// Uses the stored outcome, so an unanswered question shows as wrong; both display methods
        /// then lock the control through StopAnswer.
        /// </summary>
        public void DisplayCorrect()
        {
            if (isAnswerCorrect)
            {
                RightIcon.Visibility = Visibility.Visible;
            }
            else
            {
                WrongIcon.Visibility = Visibility.Visible;
            }
            StopAnswer();
        }

        /// <summary>
        /// Shows the wrong icon whatever the stored outcome.
        /// </summary>
        public void DisplayWrong()
        {
            WrongIcon.Visibility = Visibility.Visible;
            StopAnswer();
        }

        /// <summary>
        /// The work is posted to the UI dispatcher and the method is async void, so callers cannot
        /// await its completion.
        /// </summary>
        public async void ShowCorrectAnswer()
        {
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, new DispatchedHandler(
            () =>
             {
                 this.QuestionPanel2.Children.Clear();
                 int QWordCount = 0;
                 // split question into words
                 var questionArray = question.QuestionText.Split(' ').ToList();
                 int dashIndex = 0;
                 List<TextBlock> questionTextBlockList = new List<TextBlock>();
                 Paragraph para = new Paragraph();
                 questionArray.ForEach(q =>
                 {
                 // split the words that need to be filled in
                 if (q.Contains("_"))
                     {
                     // Initialize Text Block to be droped
                     TextBlock text = new TextBlock();
                         // Each blank shows the option whose AnswerOrder equals its position, e.g.
                         // the second blank shows the option with order 1; every position needs
                         // such an option or First throws.
                         text.AllowDrop = true;
                         text.FontSize = 25;
                         text.DragOver += TextBlock_DragOver;
                         text.Drop += TextBlock_Drop;

                     // based on the answer order specified in the options, set the answer text for that specific blank
                     text.Text = QuestionSource.Options.Where(o => o.AnswerOrder == dashIndex).First().AnswerText;

                         text.Margin = new Thickness(0, 0, 10, 0);
                         questionTextBlockList.Add(text);
                         dashIndex++;
                         InlineUIContainer textContainer = new InlineUIContainer();
                         textContainer.Child = text;

                         para.Inlines.Add(textContainer);
                     }
                     else
                     {
                         Run run = new Run();
                         run.FontSize = 25;
                         run.Text += q + " ";
                         para.Inlines.Add(run);
                     }
                     QWordCount++;
                 });
                 // Replaces the paragraph holding the user's drops, and shows the right icon
                 // whatever the earlier result.
                 txtQuestion.Blocks.Clear();
                 txtQuestion.Blocks.Add(para);
                 RightIcon.Visibility = Visibility.Visible;
                 WrongIcon.Visibility = Visibility.Collapsed;
             }));
        }

        /// <summary>
        /// QuestionSource must already be set, since the blanks are recounted from its text.
        /// usersAnswer and text already dropped into blanks are left as they are.
        /// </summary>
        public void StartAnswer()
        {
            optionTextBlocks.ForEach(o => { o.CanDrag = true; });
            questionblockList.ForEach(o => { o.AllowDrop = true; });
            RightIcon.Visibility = Visibility.Collapsed;
            WrongIcon.Visibility = Visibility.Collapsed;
            dropTimes = 0;

            if (OnStartAnswering != null)
                OnStartAnswering();

            // The slots are rebuilt empty, one per underscore word numbered as the blanks' Tags, so
            // extra options or options without an order add no slot.
            blankSlots.Clear();
            // Example: "___ and ___." has two underscore words, giving slots 0 and 1.
            foreach (int order in Enumerable.Range(0, QuestionSource.QuestionText.Split(' ').Count(q => q.Contains("_"))))
            {
                blankSlots.Add(new KeyValuePair<int, Guid>(order, Guid.Empty));
            }
        }

        /// <summary>
        /// Locks all options and blanks; the sentence and slots keep their contents.
        /// </summary>
        public void StopAnswer()
        {
            optionTextBlocks.ForEach(o => { o.CanDrag = false; });
            questionblockList.ForEach(o => { o.AllowDrop = false; });
        }

        #region Event Handlers

        /// <summary>
        /// Accepting Move lets Drop be raised on the blank; the caption and glyph are hidden from
        /// the drag visual.
        /// </summary>
        private void TextBlock_DragOver(object sender, DragEventArgs e)
        {
            e.AcceptedOperation = DataPackageOperation.Move;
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
            // Period is checked before comma, so a word with both keeps only the comma. Example:
            // blank "___," receiving "sat" becomes " sat,", and dropping "ran" on it later gives "
            // ran," because the comma survived the first drop.
            var punctuation = string.Empty;
            if ((_droppedTextBlock.Text.Contains(".")))
            {
                punctuation = ".";
            }
            if ((_droppedTextBlock.Text.Contains(",")))
            {
                punctuation = ",";
            }
            // append punctuation
            _droppedTextBlock.Text = " " + draggedData.AnswerText + punctuation;


            _droppedTextBlock.Foreground = new SolidColorBrush(Colors.DarkGreen);

            // The slot is found by the blank's Tag. Its replacement is appended at the end, so
            // slot order changes, which processAnswer does not depend on.
            var placeholder = blankSlots.Find(q => q.Key == Int32.Parse((_droppedTextBlock.Tag.ToString())));

            var replacementdata = new KeyValuePair<int, Guid>(placeholder.Key, draggedData.Id);

            blankSlots.Remove(placeholder);
            blankSlots.Add(replacementdata);

            // draggedData is a new Answer built in DragStarting, so this order is recorded only in
            // usersAnswer and never on the question's own options, which stay the answer key.
            draggedData.AnswerOrder = Int32.Parse((_droppedTextBlock.Tag.ToString()));
            // Dropping the same option again replaces its earlier entry instead of adding a second
            // one.
            if (usersAnswer.Find(ua => ua.Id == draggedData.Id) != null)
            {
                usersAnswer.Remove(usersAnswer.Find(ua => ua.Id == draggedData.Id));
            }
            usersAnswer.Add(draggedData);

            // Scoring first runs when the last empty blank is filled and then again on every later
            // drop, raising the callbacks each time.
            if (blankSlots.All(b => b.Value != Guid.Empty))
            {
                processAnswer();
            }
        }

        /// <summary>
        /// Correct only if every slot holds the Id of the option whose AnswerOrder equals that
        /// slot's key, and the first mismatch ends the loop. Example: slots {0: A, 1: B} with A at
        /// order 0 and B at order 1 is correct; swapping the two drops is wrong.
        /// </summary>
        private void processAnswer()
        {
            isAnswerCorrect = true;
            foreach (var item in blankSlots)
            {
                if (QuestionSource.Options.Where(o => o.AnswerOrder == item.Key).FirstOrDefault().Id != item.Value)
                {
                    isAnswerCorrect = false;
                    break;
                }
            }

            // OnAnswerSelected fires before the verdict callback, and both it and OnInCorrect get
            // Guid.Empty as their second argument.
            if (OnAnswerSelected != null)
                OnAnswerSelected(QuestionSource.Id, Guid.Empty);

            if (isAnswerCorrect)
            {
                if (this.OnCorrect != null)
                    OnCorrect(QuestionSource.Id);
            }
            else
            {
                if (OnInCorrect != null)
                    OnInCorrect(QuestionSource.Id, Guid.Empty);
            }
        }

        /// <summary>
        /// Builds a fresh Answer from the option's TextBlock: the Id comes from the Tag set in the
        /// QuestionSource setter, and AnswerText is the stripped display text.
        /// </summary>
        private void TextBlock_DragStarting(UIElement sender, DragStartingEventArgs args)
        {
            TextBlock _dragedTextBlock = sender as TextBlock;
            draggedData = new Answer()
            {
                Id = new Guid((_dragedTextBlock.Tag.ToString())),
                AnswerText = _dragedTextBlock.Text
            };
        }
        #endregion Event Handlers
    }
}
