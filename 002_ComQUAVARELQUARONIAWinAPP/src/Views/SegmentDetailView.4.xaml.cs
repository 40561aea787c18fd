using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using System.Collections.Generic;
using System.Linq;
using Windows.Storage;
using System.IO;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;

// https://go.microsoft.com/fwlink/?LinkId=234238 上介绍了“空白页”项模板
namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    /// <summary>
    /// 可用于自身或导航至 Frame 内部的空白页。
    /// </summary>
    public sealed partial class SegmentDetailView : Windows.UI.Xaml.Controls.Page
    {
        private async void PlaySymbol_Tapped(object sender, TappedRoutedEventArgs e)
        {
            Symbol newSymbol;

            // Only Playing and Paused change the symbol; in any other state the handler returns
            // without touching the icon or the timer.
            switch (this.Player.CurrentState)
            {
                case MediaElementState.Playing:
                    newSymbol = Symbol.Pause;
                    startTimer();
                    break;

                case MediaElementState.Paused:
                    newSymbol = Symbol.Play;
                    if (timer != null)
                    {
                        timer.Stop();
                    }
                    // Step 2 of the speaking flow is shown only when the pause follows a next or
                    // repeat tap; the flag is cleared so a later plain pause does not show it
                    // again.
                    if (ViewModel.Mode == SegmentViewModes.Speaking && (hasTappedNextGrid || IsRepeatTapped))
                    {
                        SpeakStep1.Visibility = Visibility.Collapsed;
                        SpeakStep2.Visibility = Visibility.Visible;
                        SpeakStep3.Visibility = Visibility.Collapsed;
                        hasTappedNextGrid = false;
                    }
                    break;

                default:
                    return;
            }
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                PlaySymbol.Symbol = newSymbol;
            });
        }
        private async void Player_MediaOpened(object sender, RoutedEventArgs e)
        {
            resetButtonsForeground();
            tempMode = ViewModel.Mode;
            var newMode = await ViewModel.AddLearningRecordAsync(LearningTypes.View, 
                (int)this.Player.NaturalDuration.TimeSpan.TotalMilliseconds);
            // The cheat switch opens the segment even when the watch count is not used up, but it
            // never overrides UnitTest mode.
            if (enableCheat == true && ViewModel.Mode != SegmentViewModes.UnitTest)
            {
                ViewModel.Mode = SegmentViewModes.Open;

            }
            // Negative counts are clamped to 0 first, so the decrement below never takes the count
            // under 0; a count of 3 shows 2 after this open, and 0 stays 0.
            ViewModel.NeedWatchTimes = (ViewModel.NeedWatchTimes <= 0) ? 0 : ViewModel.NeedWatchTimes;
            if (ViewModel.NeedWatchTimes >= 1)
            {
                ViewModel.NeedWatchTimes--;
            }
            else
            {
                ViewModel.NeedWatchTimes = 0;
            }

            // Runs only once the required watch count is used up, so the info content and next
            // indicator appear on the last required viewing only.
            if (ViewModel.NeedWatchTimes == 0)
            {
                displayInfoContent(ViewModel.Mode);
                resetButtonsForeground(); // in case player end with last playtime
                beginNextIndicator();
            }

            txtWatchTimes.Text = ViewModel.NeedWatchTimes.ToString();
            // The player is rewound and paused here so the clip waits at its start after opening,
            // even when it opened with autoplay.
            this.Player.Position = TimeSpan.MinValue;
            if (this.Player.CurrentState == MediaElementState.Playing || this.Player.CurrentState == MediaElementState.Opening)
            {
                this.Player.Pause();
            }
            txtSeconds.Text = this.Player.Position.ToString(@"mm\:ss\:fff");

            // tempMode was captured before the learning record was added, so this compares the
            // mode before and after this viewing was counted.
            if (newMode != tempMode)
            {
                if (InfoPaneGrid.Visibility == Visibility.Collapsed)
                {
                    toggleInfoGrid();
                }
            }
            // The unit test prompt appears only on the open where the mode changes to UnitTest,
            // not on later opens that are already in that mode.
            if (newMode != tempMode && newMode == SegmentViewModes.UnitTest)
            {
                await this.displayCanUnitTestAsync(true);
            }

        }
        private async Task loadScriptAsync()
        {
            var folder = ApplicationData.Current.LocalFolder;
            string fileName = "";
            // Only the part after the last slash is used as the local cache name, so "a/b/c.srt"
            // is cached as "c.srt".
            if (ViewModel.DataContext.ScriptFileName.Contains("/"))
            {
                var index = ViewModel.DataContext.ScriptFileName.LastIndexOf("/");
                fileName = ViewModel.DataContext.ScriptFileName.Substring(index+1, ViewModel.DataContext.ScriptFileName.Length - (index + 1));
            }
            else
            {
                fileName = ViewModel.DataContext.ScriptFileName;
            }
            var item = await folder.TryGetItemAsync(fileName);
            StorageFile captionFile=null;
            DownloadManager downloadManager = new DownloadManager();
            if (item == null)
            {
                captionFile = (StorageFile)await downloadManager.DownloadFromURLAsync(ViewModel.DataContext.ScriptFileName, folder);
               
            }
            else
            {
                captionFile = (StorageFile)item;
                // A cached file that fails the size check is deleted and downloaded again; one
                // that passes is used from the cache.
                var sizeFlag=await DownloadManager.CheckSize(captionFile);
                if (sizeFlag == false)
                {
                    await captionFile.DeleteAsync(StorageDeleteOption.PermanentDelete);
                    captionFile = await downloadManager.DownloadFromURLAsync(ViewModel.DataContext.SupportFileName, folder);
                }
                else
                {
                    captionFile = (StorageFile)item;
                }
            }
                
            var fileStream = await captionFile.OpenAsync(FileAccessMode.Read);

            var items = new SubtitleParser().Parse(fileStream.AsStreamForRead());

            // Captions are appended, not replaced, so this should run only while the list is null
            // or empty, as both sentence handlers check.
            if (this.ViewModel.Captions == null)
            {
                this.ViewModel.Captions = new List<Script>();
            }
            foreach (var item1 in items)
            {
                Script script1 = new Script()
                {
                    StartTime = item1.StartOffset,
                    EndTime = item1.EndOffset,
                    CaptionText = item1.Text
                };
                // Subtitle entries with empty text are dropped, so caption indexes count only
                // sentences with text.
                if (!string.IsNullOrEmpty(script1.CaptionText))
                {
                    this.ViewModel.Captions.Add(script1);
                }
              }
                this.gvSentence.ItemsSource = this.ViewModel.Captions;
        }
        private async void btnPreSentence_Tapped(object sender, TappedRoutedEventArgs e)
        {
            {
                // A negative index is treated as the first sentence.
                if (currentPracticeIndex < 0)
                {
                    currentPracticeIndex = 0;
                }

                int tempPracticeIndex = currentPracticeIndex;

                if(ViewModel.Captions==null || ViewModel.Captions.Count()==0)
                {
                    await this.loadScriptAsync();
                }
                    var preViewCaption = ViewModel.Captions.Skip(tempPracticeIndex).FirstOrDefault();
                // Past the end of the list, this handler returns to the first sentence instead of
                // failing.
                if (preViewCaption == null)
                {
                    currentPracticeIndex = 0;
                    preViewCaption = ViewModel.Captions.Skip(currentPracticeIndex).FirstOrDefault();
                }

                this.Player.Position = preViewCaption.StartTime;
                endPraticeTime = preViewCaption.EndTime;
             

            }
        }

        private async Task btnaNextSentence_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (currentPracticeIndex < 0)
            {
                currentPracticeIndex = 0;
            }

            if (ViewModel.Captions == null || ViewModel.Captions.Count() == 0)
            {
                await this.loadScriptAsync();
            }
            
             var _currentCaption = ViewModel.Captions.Skip(currentPracticeIndex ).FirstOrDefault();

            
            // Past the last sentence with a non-zero index, practice ends: the player is reset and
            // plays on normally.
            if (_currentCaption==null&&currentPracticeIndex!=0)
            {
                this.resetPlayer();

                this.Player.Play();
                // The playback rate is set after Play, so each step that starts play sets it again
                // to keep slowed playback at 0.7.
                if (this.isSlowed)
                {
                    this.Player.PlaybackRate = 0.7d;
                }

                return;
            }
            else if(_currentCaption == null)
            {
                currentPracticeIndex = 0;
                _currentCaption = ViewModel.Captions.Skip(currentPracticeIndex).FirstOrDefault();
            }
           
            
                this.Player.Play();


                if (this.isSlowed)
                {
                    this.Player.PlaybackRate = 0.7d;
                }
               
                this.Player.Position = _currentCaption.StartTime;
                endPraticeTime = _currentCaption.EndTime;

                PlayerStartPosition = _currentCaption.StartTime;
                PlayerPausePosition = _currentCaption.EndTime;
               // The pause point is held 400 ms before the end of the media so that playback
               // pauses before it ends.
               if(PlayerPausePosition.TotalMilliseconds >= Player.NaturalDuration.TimeSpan.TotalMilliseconds)
                {
                    PlayerPausePosition = Player.NaturalDuration.TimeSpan.Subtract(new TimeSpan(0, 0, 0, 0, 400));
                }

                PlayerPauseAction = () =>
                {
                    // The position is set 200 ms before the caption end so that the frame shown at
                    // the pause still belongs to this sentence.
                    this.Player.Position = _currentCaption.EndTime.Subtract(new TimeSpan(0, 0, 0, 0, 200));

                    NextSymbol.Foreground = new SolidColorBrush(Colors.DarkGray);
                    ReplayRSymbol.Foreground = new SolidColorBrush(Colors.Black);
                    this.beginRecordIndicator();

                };

                // The index moves on only after the current caption is set up, so the next tap
                // plays the following sentence.
                this.currentPracticeIndex = this.currentPracticeIndex + 1;
                            
        }
        private async void btnRecord_Tapped(object sender, TappedRoutedEventArgs e)
        {
           
            
            // A dark gray play symbol means recording is not available, and the tap is ignored.
            if(((SolidColorBrush)PlaySymbol.Foreground).Color != Colors.DarkGray)
            {
                this.resetPlayer();
                this.stopAllIndicator();
                this.isPracticing = false;

                if (this.Player.CurrentState==MediaElementState.Playing)
                {
                    PlaySymbol.Foreground=new SolidColorBrush(Colors.Black);
                    
                    this.Player.Pause();

                }
                // After the pause above, the state may not have changed yet, so this second check
                // can still see Playing and skip the restart.
                if (this.Player.CurrentState != MediaElementState.Playing)
                {

                    isFirstPlay = true;
                    if (this.Player.Source == null)
                    {
                        // The call is not awaited, so Play below can run before the source is set.
                        this.preparePlayerAsync();
                    }
                    PlaySymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);
                    hasTappedNextGrid =  false;
                    isPracticing = false;
                    PlaySymbol.Foreground = new SolidColorBrush(Colors.OrangeRed);

                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        this.Player.Play();
                        if (this.isSlowed)
                        {
                            this.Player.PlaybackRate = 0.7d;
                        }
                    });
                }
                
                
            }
    
              
        }
    }
}
