using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.Graphics.Display;
using Windows.Media.Capture;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.Model.Portable.Models.Enums;
using Windows.UI.Xaml.Media;
using System.Diagnostics.CodeAnalysis;
using Com.QUAVAREL.QUARONIA.WinAPP.Extensions;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Microsoft.Toolkit.Uwp.UI.Animations;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Enums;
using Windows.Storage.AccessCache;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Helpers;
using Windows.UI;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Microsoft.HockeyApp;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Com.QUAVAREL.QUARONIA.Model.Portable.Models;
using YSE.Model;
using Com.QUAVAREL.QUARONIA.WinAPP.Services;
using Com.QUAVAREL.QUARONIA.WinAPP.Extensions.EntityExtensions;
using Newtonsoft.Json;
using Windows.UI.Xaml.Shapes;
using Com.QUAVAREL.QUARONIA.Model.Portable.ViewModel;
using Windows.UI.Text;
using Windows.Devices.Enumeration;
using Syncfusion.UI.Xaml.Chat;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class SegmentDetailView : Page
    {
        private async Task loadScriptAsync()
        {
            var script = ViewModel.Segment.Script;
            // Carriage returns become tabs so the split below breaks the script on either
            // character. A "\r\n" pair leaves the "\n" at the start of the next piece.
            var scriptText = script.ScriptText.Replace("\r", "\t");
            ObservableCollection<MsgHolder> msglist = new ObservableCollection<MsgHolder>();
            foreach (var scriptLine in scriptText.Split('\t'))
            {
                if (scriptLine != null)
                {
                    // Every piece must hold at least one colon, or index 1 does not exist and the
                    // loop throws. Only the first two parts are kept, so "A: Hi: there" gives
                    // Speaker "A" and Content " Hi".
                    var scriptFullLine = scriptLine.Split(':');
                    var msgHolder = new MsgHolder();
                    msgHolder.Speaker = scriptFullLine[0];
                    msgHolder.Content = scriptFullLine[1];
                    if (script.ScriptType == ScriptType.Dialog)
                    {
                        // A speaker equal to Avatar1 is drawn on the right with AvatarImage1.
                        // Every other speaker goes on the left with AvatarImage2. ViewModel.Avatar
                        // is overwritten on each line, so it ends up as the image of the last
                        // line's speaker.
                        if (ViewModel.Segment.Script.Avatar1 == msgHolder.Speaker)
                        {
                            msgHolder.ContentAlignment = ChatContentAlignment.Right;
                            msgHolder.IsRight = true;
                            msgHolder.HeaderVisibility = Visibility.Visible;
                            msgHolder.AvatarImage = ViewModel.Segment.Script.AvatarImage1;
                            ViewModel.Avatar = ViewModel.Segment.Script.AvatarImage1;
                        }
                        else
                        {
                            msgHolder.ContentAlignment = ChatContentAlignment.Left;
                            msgHolder.IsRight = false;
                            msgHolder.HeaderVisibility = Visibility.Visible;
                            msgHolder.AvatarImage = ViewModel.Segment.Script.AvatarImage2;
                            ViewModel.Avatar = ViewModel.Segment.Script.AvatarImage2;
                        }

                    }
                    else if (script.ScriptType == ScriptType.Narration)
                    {
                        // Narration lines hide the speaker header. Script types other than Dialog
                        // and Narration keep MsgHolder's default values.
                        msgHolder.ContentAlignment = ChatContentAlignment.Left;
                        msgHolder.IsRight = false;
                        msgHolder.HeaderVisibility = Visibility.Collapsed;
                    }
                    msglist.Add(msgHolder);
                }

            }
            // The list is assigned once, after it is built, so bindings see a single replacement
            // rather than one change per line.
            ViewModel.DataSource = msglist;
        }

        /// <summary>
        /// This is async void, so callers cannot wait for the script to load. Only landscape
        /// resizes the player here; in portrait it keeps its current size.
        /// </summary>
        async void setPlayerPosition()
        {
            // The lock only excludes other code that locks on the same Player object.
            lock (Player)
            {
                Player.SetValue(Canvas.ZIndexProperty, 0);
                if (UISettings.GetInstance().CurrentPageOrientation == DisplayOrientations.Landscape)
                {
                    Player.Width = 860;
                    Player.Height = 480;
                }
            }
            await loadScriptAsync();
        }

        /// <summary>
        /// Awaitable form of setPlayerPosition that also sizes the player for portrait (320x240).
        /// Callers can wait for the script to load before playing.
        /// </summary>
        async Task setPlayerPositionAsync()
        {
            lock (Player)
            {
                Player.SetValue(Canvas.ZIndexProperty, 0);
                if (UISettings.GetInstance().CurrentPageOrientation == DisplayOrientations.Landscape)
                {
                    Player.Width = 860;
                    Player.Height = 480;
                }
                if (UISettings.GetInstance().CurrentPageOrientation == DisplayOrientations.Portrait)
                {
                    Player.Width = 320;
                    Player.Height = 240;
                }
            }
            await loadScriptAsync();
        }
        private void FontIcon_Tapped(object sender, TappedRoutedEventArgs e)
        {
            toggleInfoGrid();


        }
        /// <summary>
        /// oldGrid and oldSelectedItem remember the previous header so only the selected pivot
        /// header is underlined and coloured.
        /// </summary>
        private void pvSupport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var o = e.OriginalSource;
            var pvItem = pvSupport.SelectedItem as PivotItem;
            if (pvItem != null)
            {
                if (oldGrid != null)
                {
                    oldGrid.BorderThickness = new Thickness(0);
                }

                // The pivot header must be a Grid; otherwise oldGrid is null and the next line
                // throws.
                oldGrid = pvItem.Header as Grid;
                oldGrid.BorderThickness = new Thickness(0, 0, 0, 2);
                oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");

                // Only the first TextBlock inside the header is recoloured.
                var textBlock = oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault() as TextBlock;
                if (textBlock != null)
                {
                    if (oldSelectedItem != null)
                    {
                        oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
                    }
                    textBlock.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                    oldSelectedItem = textBlock;
                }
            }

        }
        /// <summary>
        /// quizIndex counts questions already shown. It is raised after a question is loaded, so
        /// the label shows a 1-based number. With 3 questions, clicks show 1 / 3, 2 / 3 and 3 / 3,
        /// and the fourth click ends the quiz.
        /// </summary>
        private void NextQuizButton_Click(object sender, RoutedEventArgs e)
        {
            NextQuizButton.Content = "Next Question";

            if (!resetQuestion)
            {
                // Equivalent to quizIndex < Count.
                if (quizIndex + 1 <= ViewModel.Exam.Questions.Count)
                {
                    ChoiceControl.QuestionContext = ViewModel.ExamViewModel.Questions[quizIndex].DataContext;
                    ChoiceControl.StartAnswer();
                    quizIndex++;
                    txtTotalQuestion.Text = "Question" + quizIndex + " / " + ViewModel.Exam.Questions.Count;
                }
                else
                {
                    ChoiceControl.Visibility = Visibility.Collapsed;
                    NextQuizButton.Content = "Try Again!";
                    resetQuestion = true;
                    NextQuizButton.IsEnabled = true;

                    var randomObj = new Random();
                    // Next(0, 2) returns 0 or 1, so one of the two closing messages is always
                    // picked.
                    var randomSeed = randomObj.Next(0, 2);
                    switch (randomSeed)
                    {
                        case 0:
                            txtTotalQuestion.Text = "Thank you! You can review this segment again.";
                            break;
                        case 1:
                            txtTotalQuestion.Text = "Good. You may add this video to your Note.";
                            break;
                        default:
                            break;
                    }

                }
            }
            else
            {
                // A retry clears the score and index and shows the first question at once. This
                // needs at least one question in the exam.
                rightCount = 0;
                resetQuestion = false;
                quizIndex = 0;
                ChoiceControl.Visibility = Visibility.Visible;
                ChoiceControl.QuestionContext = ViewModel.ExamViewModel.Questions[quizIndex].DataContext;
                ChoiceControl.StartAnswer();
                quizIndex++;
                txtTotalQuestion.Text = "Question" + quizIndex + " / " + ViewModel.Exam.Questions.Count;
            }
        }


        private void toggleInfoGrid()
        {
            if (InfoPaneGrid.Visibility == Visibility.Visible)
            {
                InfoPaneGrid.Visibility = Visibility.Collapsed;
                InfoSymbol.Foreground = new SolidColorBrush(Colors.Black);
            }
            else
            {
                InfoPaneGrid.Visibility = Visibility.Visible;
                InfoSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
            }
            // The info content is refreshed whether the pane was just shown or just hidden.
            displayInfoContent(ViewModel.Mode);
        }

        private void displayInfoContent(SegmentViewModes mode)
        {
            switch (mode)
            {
                case Models.ViewModels.SegmentViewModes.Listening:
                    WatchGrid.Visibility = Visibility.Visible;
                    SpeakGrid.Visibility = Visibility.Collapsed;
                    OpenGrid.Visibility = Visibility.Collapsed;
                    break;
                case Models.ViewModels.SegmentViewModes.Speaking:
                    WatchGrid.Visibility = Visibility.Collapsed;
                    SpeakGrid.Visibility = Visibility.Visible;
                    OpenGrid.Visibility = Visibility.Collapsed;
                    break;
                case Models.ViewModels.SegmentViewModes.Open:
                    // The caption indicator starts at most once per page, shared between Open and
                    // UnitTest modes.
                    if (!hasShownCCInd)
                    {
                        hasShownCCInd = true;
                        beginCCIndicator();
                    }
                    WatchGrid.Visibility = Visibility.Collapsed;
                    SpeakGrid.Visibility = Visibility.Collapsed;
                    OpenGrid.Visibility = Visibility.Visible;
                    NextGrid.Visibility = Visibility.Collapsed;
                    break;
                case Models.ViewModels.SegmentViewModes.UnitTest:
                    if (!hasShownCCInd)
                    {
                        hasShownCCInd = true;
                        beginCCIndicator();
                    }
                    WatchGrid.Visibility = Visibility.Collapsed;
                    SpeakGrid.Visibility = Visibility.Collapsed;
                    OpenGrid.Visibility = Visibility.Visible;
                    NextGrid.Visibility = Visibility.Collapsed;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs when playback of the result layer ends. The timer is stopped, buttons are restored,
        /// and icons are then reset to black. SlowSymbol is not reset here, so it keeps the colour
        /// restoreButtons gave it.
        /// </summary>
        private void Resultlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            if (timer.IsEnabled)
            {
                timer.Stop();
            }
            restoreButtons();
            // Any exception from enabling gvSentence is swallowed so the icon reset below still
            // runs.
            try
            {
                gvSentence.IsEnabled = true;
            }
            catch (Exception ex)
            {

            }
            MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
            PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
            NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);

            // In Speaking mode the end of playback moves the guide to step 3 and starts the
            // play-record and next indicators.
            if (ViewModel.Mode == SegmentViewModes.Speaking)
            {
                NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
                SpeakStep1.Visibility = Visibility.Collapsed;
                SpeakStep2.Visibility = Visibility.Collapsed;
                SpeakStep3.Visibility = Visibility.Visible;
                beginPlayRecordIndicator();
                beginNextIndicator();
            }
        }

        private async void PlayGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            stopAllIndicator();
            PlaySymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            Player.PlaybackRate = 1;
            // setPlayerPosition is not awaited. The loop below polls every 200 ms until the
            // position reads zero, and only then sets the rate and plays.
            setPlayerPosition();
            while (Player.Position.TotalSeconds != 0)
            {
                await Task.Delay(200);
            }
            // Playback resumes at 0.7 when slow mode is on, otherwise at normal speed.
            Player.PlaybackRate = isSlowed == true ? Player.PlaybackRate = 0.7 : Player.PlaybackRate = 1;
            Player.Play();
        }

        private void InfoGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            toggleInfoGrid();
        }

        /// <summary>
        /// Each call stores the current brushes in fresh collections so restoreButtons can put them
        /// back. The same brush instance greys out all five icons. MicSymbol is left untouched, so
        /// recording stays available.
        /// </summary>
        private void disableAllButtonsExceptRecord()
        {
            disabledSymbols = new List<SymbolIcon>();
            disabledButtons = new List<FontIcon>();
            buttonColorList = new Dictionary<string, Brush>();
            SolidColorBrush brush = new SolidColorBrush(Colors.DarkGray);
            disabledSymbols.Add(PlaySymbol);
            buttonColorList.Add("PlaySymbol", PlaySymbol.Foreground);
            PlaySymbol.Foreground = brush;
            disabledSymbols.Add(SlowSymbol);
            buttonColorList.Add("SlowSymbol", SlowSymbol.Foreground);
            SlowSymbol.Foreground = brush;
            disabledButtons.Add(NextSymbol);
            buttonColorList.Add("NextSymbol", NextSymbol.Foreground);
            NextSymbol.Foreground = brush;
            disabledButtons.Add(ReplaySymbol);
            buttonColorList.Add("ReplaySymbol", ReplaySymbol.Foreground);
            ReplaySymbol.Foreground = brush;
            disabledButtons.Add(ReplayRSymbol);
            buttonColorList.Add("ReplayRSymbol", ReplayRSymbol.Foreground);
            ReplayRSymbol.Foreground = brush;
        }

        /// <summary>
        /// An icon whose key is missing falls back to black. If buttonColorList was never filled,
        /// the exception is swallowed and the remaining icons keep their colours.
        /// </summary>
        private void restoreButtons()
        {
            try
            {
                PlaySymbol.Foreground = buttonColorList.Keys.Contains("PlaySymbol") ? buttonColorList["PlaySymbol"] : new SolidColorBrush(Colors.Black);
                SlowSymbol.Foreground = buttonColorList.Keys.Contains("SlowSymbol") ? buttonColorList["SlowSymbol"] : new SolidColorBrush(Colors.Black);
                NextSymbol.Foreground = buttonColorList.Keys.Contains("NextSymbol") ? buttonColorList["NextSymbol"] : new SolidColorBrush(Colors.Black);
                ReplaySymbol.Foreground = buttonColorList.Keys.Contains("ReplaySymbol") ? buttonColorList["ReplaySymbol"] : new SolidColorBrush(Colors.Black);
                ReplayRSymbol.Foreground = buttonColorList.Keys.Contains("ReplayRSymbol") ? buttonColorList["ReplayRSymbol"] : new SolidColorBrush(Colors.Black);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The recording is played through a new local MediaPlayer with autoplay, and then
        /// SaveRecord is called.
        /// </summary>
        private async void RecordGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var player = new Windows.Media.Playback.MediaPlayer();
            var stream = await ViewModel.LoadRecordStreamAsync();
            player.Source = Windows.Media.Core.MediaSource.CreateFromStream(stream, "audio/wav");
            player.Autoplay = true;
            ViewModel.SaveRecord();
        }

        private async void NextGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The handler can still fire while tapping is disabled, so the flag is checked here as
            // well.
            if (NextGrid.IsTapEnabled == false)
            {
                return;
            }

            // Four paths share one pattern. When doPost is set, a dialog asks first: Agree runs
            // the action and Close only stops indicators and timers. Without doPost, the action
            // runs directly. AutoAnswer decides between notifying HomeView and showing the
            // question.
            var videoEntry = timeStampEntryResult.videoEntry;
            if (!videoEntry.IsCaptionSegmentApi)
            {
                //Check to Post Timestamp
                if (videoEntry.Caption.Elements.Count > 0)
                {
                    if (timeStampEntryResult.doPost)
                    {
                        var dialogView = new GenericAskView();
                        var dialog = new ContentDialog
                        {
                            Content = dialogView,
                        };
                        dialogView.AgreeEvent += async (s, arg) =>
                        {
                            if (ViewModel.Option.AutoAnswer)
                            {
                                await HomeView.NotifyMethod(ViewModel.Option.AutoAnswer, timeStampEntryResult);
                            }
                            else
                            {
                                displayQuestionAndGetAnswer(timeStampEntryResult);
                            }
                            stopAllIndicator();
                            stopAllTimer();
                            dialog.Hide();
                        };

                        dialogView.CloseEvent += async (s, arg) =>
                        {
                            stopAllIndicator();
                            stopAllTimer();
                            dialog.Hide();
                        };
                        await dialog.ShowAsync();
                        return;
                    }
                    if (ViewModel.Option.AutoAnswer)
                    {
                        await HomeView.NotifyMethod(ViewModel.Option.AutoAnswer, timeStampEntryResult);
                    }
                    else
                    {
                        displayQuestionAndGetAnswer(timeStampEntryResult);
                    }
                    stopAllIndicator();
                    stopAllTimer();
                }
                else
                {
                    if (timeStampEntryResult.doPost)
                    {
                        var dialogView = new GenericAskView();
                        var dialog = new ContentDialog
                        {
                            Content = dialogView,
                        };
                        dialogView.AgreeEvent += async (s, arg) =>
                        {
                            if (ViewModel.Option.AutoAnswer)
                            {
                                await HomeView.NotifyMethod(ViewModel.Option.AutoAnswer, timeStampEntryResult);
                            }
                            else
                            {
                                displayQuestionAndGetAnswer(timeStampEntryResult);
                            }
                            stopAllIndicator();
                            stopAllTimer();
                            dialog.Hide();
                        };

                        dialogView.CloseEvent += async (s, arg) =>
                        {
                            stopAllIndicator();
                            stopAllTimer();
                            dialog.Hide();
                        };
                        await dialog.ShowAsync();
                        return;
                    }
                    if (ViewModel.Option.AutoAnswer)
                    {
                        await HomeView.NotifyMethod(ViewModel.Option.AutoAnswer, timeStampEntryResult);
                    }
                    else
                    {
                        displayQuestionAndGetAnswer(timeStampEntryResult);
                    }
                    stopAllIndicator();
                    stopAllTimer();
                }
            }
            else
            {
                //caption segment api logic
                if (timeStampEntryResult.doPost)
                {
                    var dialogView = new GenericAskView();
                    var dialog = new ContentDialog
                    {
                        Content = dialogView,
                    };
                    // On this path Agree leaves stopping indicators and timers to
                    // doCaptionSegmentAction.
                    dialogView.AgreeEvent += async (s, arg) =>
                    {
                        await doCaptionSegmentAction();
                        dialog.Hide();
                    };

                    dialogView.CloseEvent += async (s, arg) =>
                    {
                        stopAllIndicator();
                        stopAllTimer();
                        dialog.Hide();
                    };
                    await dialog.ShowAsync();
                    return;
                }
                await doCaptionSegmentAction();
            }
        }

        private async void ReplaydGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            stopAllIndicator();
            NextSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplayRSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
            await setPlayerPositionAsync();
            Player.Play();
        }

        private async void ReplayGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            stopAllIndicator();
            ((ContentControl)gvSentence.FindName("replayStackPanel_red")).Visibility = Visibility.Visible;
            ((ContentControl)gvSentence.FindName("replayStackPanel_yellow")).Visibility = Visibility.Collapsed;
            beginGiveUpIndicator();
        }
        private void CCGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // A DarkGray foreground marks the caption button as disabled. The colour is compared,
            // not the brush, and the foreground must be a SolidColorBrush or the cast throws.
            if (((SolidColorBrush)CCSymbol.Foreground).Color == Colors.DarkGray)
            {
                return;
            }
            stopAllIndicator();
            // Captions can be toggled only in UnitTest or Open mode, or when enableCheat is set.
            // Otherwise the tap just stops the indicators.
            if (ViewModel.Mode == SegmentViewModes.UnitTest || ViewModel.Mode == SegmentViewModes.Open || enableCheat)
            {
                if (txtCaption.Visibility == Visibility.Collapsed)
                {
                    txtCaption.Visibility = Visibility.Visible;
                    CCSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                }
                else
                {
                    txtCaption.Visibility = Visibility.Collapsed;
                    CCSymbol.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }

        private void SlowGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            stopAllIndicator();
            // The rate switches between 1 and 0.7. Any rate other than exactly 1 is treated as
            // slowed and goes back to 1. isSlowed lets PlayGrid_Tapped restore the chosen speed.
            if (Player.PlaybackRate == 1)
            {
                isSlowed = true;
                Player.PlaybackRate = 0.7;
                SlowSymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
            }
            else
            {
                isSlowed = false;
                Player.PlaybackRate = 1;
                SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
            }

        }

        /// <summary>
        /// While practising, Next stays disabled until repeat has been tapped. That tap is consumed
        /// here, so Next is enabled for one reset only.
        /// </summary>
        private void resetButtonsForeground()
        {
            PlaySymbol.Foreground = new SolidColorBrush(Colors.Black);
            SlowSymbol.Foreground = new SolidColorBrush(Colors.Black);
            NextSymbol.Foreground = new SolidColorBrush(Colors.Black);

            NextGrid.IsTapEnabled = true;
            if (isPracticing)
            {
                if (!IsRepeatTapped)
                {
                    NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    NextGrid.IsTapEnabled = false;
                }
                else
                {
                    IsRepeatTapped = false;
                }
            }
            MicSymbol.Foreground = new SolidColorBrush(Colors.Black);
            ReplaySymbol.Foreground = new SolidColorBrush(Colors.Black);
            enableButtonByMode(ViewModel.Mode);
        }
    }
}
