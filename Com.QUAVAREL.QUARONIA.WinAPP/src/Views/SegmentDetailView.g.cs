#pragma warning disable 1591

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    /// <summary>
    /// SegmentDetailView
    /// </summary>
    public sealed partial class SegmentDetailView : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 2:
                this.TimespanToStringFormatConverter = (global::Com.QUAVAREL.QUARONIA.WinAPP.Converters.TimeSpanConverter)target;
                break;
            case 3:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element3 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.playPauseIndicator = element3;
                break;
            case 4:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element4 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.slowIndicator = element4;
                break;
            case 5:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element5 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.nextIndicator = element5;
                break;
            case 6:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element6 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.repeatIndicator = element6;
                break;
            case 7:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element7 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.MicIndicator = element7;
                break;
            case 8:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element8 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.PlayRecordIndicator = element8;
                break;
            case 9:
                global::Windows.UI.Xaml.Media.Animation.Storyboard element9 = (global::Windows.UI.Xaml.Media.Animation.Storyboard)target;
                this.CCIndicator = element9;
                break;
            case 10:
                this.txtSubjet = (global::Windows.UI.Xaml.Controls.TextBox)target;
                break;
            case 11:
                this.txtMsg = (global::Windows.UI.Xaml.Controls.TextBox)target;
                break;
            case 12:
                this.btnSubmit = (global::Windows.UI.Xaml.Controls.Button)target;
                global::Windows.UI.Xaml.Controls.Button element12 = this.btnSubmit;
                element12.Click += new global::Windows.UI.Xaml.RoutedEventHandler(this.btnSubmit_Click);
                break;
            case 13:
                this.txtReportResult = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 14:
                this.GuidePlayer = (global::Windows.UI.Xaml.Controls.MediaElement)target;
                break;
            case 15:
                this.Resultlayer = (global::Windows.UI.Xaml.Controls.MediaElement)target;
                global::Windows.UI.Xaml.Controls.MediaElement element15 = this.Resultlayer;
                element15.MediaEnded += new global::Windows.UI.Xaml.RoutedEventHandler(this.Resultlayer_MediaEnded);
                break;
            case 16:
                this.QuestionGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 17:
                this.TimerProgressBar = (global::Windows.UI.Xaml.Controls.ProgressBar)target;
                break;
            case 18:
                this.txtSeconds = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 19:
                this.txtSpeed = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 20:
                this.PlayGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element20 = this.PlayGrid;
                element20.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.PlayGrid_Tapped);
                break;
            case 21:
                this.NextGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element21 = this.NextGrid;
                element21.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.NextGrid_Tapped);
                break;
            case 22:
                this.ReplaydGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element22 = this.ReplaydGrid;
                element22.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.ReplaydGrid_Tapped);
                break;
            case 23:
                this.RecordGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element23 = this.RecordGrid;
                element23.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.RecordGrid_Tapped);
                break;
            case 24:
                this.ReplayGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element24 = this.ReplayGrid;
                element24.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.ReplayGrid_Tapped);
                break;
            case 25:
                this.SlowGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element25 = this.SlowGrid;
                element25.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.SlowGrid_Tapped);
                break;
            case 26:
                this.CCGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element26 = this.CCGrid;
                element26.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.CCGrid_Tapped);
                break;
            case 27:
                this.CCSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 28:
                this.txtCCIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 29:
                this.SlowSymbol = (global::Windows.UI.Xaml.Controls.SymbolIcon)target;
                break;
            case 30:
                this.txtSlowIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 31:
                this.ReplaySymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 32:
                this.txtReplayIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 33:
                this.MicSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 34:
                this.progress1 = (global::Windows.UI.Xaml.Controls.ProgressRing)target;
                break;
            case 35:
                this.txtMicIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 36:
                this.ReplayRSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 37:
                this.txtReplayRIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 38:
                this.NextSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 39:
                this.txtNextIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 40:
                this.Ellipse = (global::Windows.UI.Xaml.Shapes.Ellipse)target;
                break;
            case 41:
                this.PlaySymbol = (global::Windows.UI.Xaml.Controls.SymbolIcon)target;
                break;
            case 42:
                this.txtPlayIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 43:
                this.txtMode = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 44:
                this.InfoGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element44 = this.InfoGrid;
                element44.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.InfoGrid_Tapped);
                break;
            case 45:
                this.InfoSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 46:
                this.txtInfoIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 47:
                this.ModalProgressDig = (global::Windows.UI.Xaml.Controls.ContentDialog)target;
                break;
            case 48:
                this.InfoPaneGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 49:
                this.WatchGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 50:
                this.SpeakGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 51:
                this.OpenGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 52:
                this.SpeakIncPanel = (global::Windows.UI.Xaml.Controls.StackPanel)target;
                break;
            case 53:
                this.SpeakStep1 = (global::Windows.UI.Xaml.Controls.StackPanel)target;
                break;
            case 54:
                this.SpeakStep2 = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 55:
                this.SpeakStep3 = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 56:
                this.txtWatchTimes = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 57:
                global::Windows.UI.Xaml.Controls.FontIcon element57 = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                element57.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.FontIcon_Tapped);
                break;
            case 58:
                this.TutorPanel = (global::Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls.TutorControl)target;
                break;
            case 59:
                this.pvSupport = (global::Windows.UI.Xaml.Controls.Pivot)target;
                global::Windows.UI.Xaml.Controls.Pivot element59 = this.pvSupport;
                element59.SelectionChanged += new global::Windows.UI.Xaml.Controls.SelectionChangedEventHandler(this.pvSupport_SelectionChanged);
                break;
            case 60:
                this.piScript = (global::Windows.UI.Xaml.Controls.PivotItem)target;
                break;
            case 61:
                this.piQuiz = (global::Windows.UI.Xaml.Controls.PivotItem)target;
                break;
            case 62:
                this.txtQuizHint = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 63:
                this.pivItemQuiz = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 64:
                this.txtTotalQuestion = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 65:
                this.ChoiceControl = (global::Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls.QuestionSingleChoiceListControl)target;
                break;
            case 66:
                this.NextQuizButton = (global::Windows.UI.Xaml.Controls.Button)target;
                global::Windows.UI.Xaml.Controls.Button element66 = this.NextQuizButton;
                element66.Click += new global::Windows.UI.Xaml.RoutedEventHandler(this.NextQuizButton_Click);
                break;
            case 67:
                this.pivItemSubtitle = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 68:
                this.txtSubtitleHint = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 69:
                this.gvSentence = (global::Windows.UI.Xaml.Controls.GridView)target;
                global::Windows.UI.Xaml.Controls.GridView element69 = this.gvSentence;
                element69.ItemClick += new global::Windows.UI.Xaml.Controls.ItemClickEventHandler(this.gvSentence_ItemClick);
                break;
            case 70:
                this.gvVocabulary = (global::Windows.UI.Xaml.Controls.GridView)target;
                global::Windows.UI.Xaml.Controls.GridView element70 = this.gvVocabulary;
                element70.ItemClick += new global::Windows.UI.Xaml.Controls.ItemClickEventHandler(this.gvVocabulary_ItemClick);
                break;
            case 71:
                this.txtDesc = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 72:
                this.Player = (global::Windows.UI.Xaml.Controls.MediaElement)target;
                global::Windows.UI.Xaml.Controls.MediaElement element72 = this.Player;
                element72.CurrentStateChanged += new global::Windows.UI.Xaml.RoutedEventHandler(this.Player_StatusChanged);
                global::Windows.UI.Xaml.Controls.MediaElement element72_1 = this.Player;
                element72_1.MediaOpened += new global::Windows.UI.Xaml.RoutedEventHandler(this.player_MediaOpened);
                global::Windows.UI.Xaml.Controls.MediaElement element72_2 = this.Player;
                element72_2.MediaFailed += new global::Windows.UI.Xaml.ExceptionRoutedEventHandler(this.player_MediaFailed);
                global::Windows.UI.Xaml.Controls.MediaElement element72_3 = this.Player;
                element72_3.MediaEnded += new global::Windows.UI.Xaml.RoutedEventHandler(this.Player_MediaEnded);
                break;
            case 73:
                this.txtCaption = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 74:
                this.prMic = (global::Windows.UI.Xaml.Controls.ProgressRing)target;
                break;
            case 75:
                this.txttClassName = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 76:
                this.TutorGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element76 = this.TutorGrid;
                element76.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.TutorGrid_Tapped);
                break;
            case 77:
                this.ReportGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element77 = this.ReportGrid;
                element77.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.ReportGrid_Tapped);
                break;
            case 78:
                this.ClearGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element78 = this.ClearGrid;
                element78.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.ClearGrid_Tapped);
                break;
            case 79:
                this.CheatGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element79 = this.CheatGrid;
                element79.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.CheatGrid_Tapped);
                break;
            case 80:
                this.NoteGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                global::Windows.UI.Xaml.Controls.Grid element80 = this.NoteGrid;
                element80.Tapped += new global::Windows.UI.Xaml.Input.TappedEventHandler(this.NoteGrid_Tapped);
                break;
            case 81:
                this.NoteSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 82:
                this.txtNoteIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 83:
                this.CheatSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 84:
                this.txtCheatIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 85:
                this.ClearSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 86:
                this.txtClearIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 87:
                this.txtReportIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 88:
                this.TutorSymbol = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                break;
            case 89:
                this.txtTutorIcon = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 90:
                this.txtExamTitle = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 91:
                this.LevelNameGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 92:
                this.UnitNameGrid = (global::Windows.UI.Xaml.Controls.Grid)target;
                break;
            case 93:
                this.txtUnitName = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 94:
                this.txtLevelName = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            case 95:
                this.txtClassName = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                break;
            }
            this._contentLoaded = true;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Windows.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Windows.UI.Xaml.Markup.IComponentConnector returnValue = null;
            if(connectionId == 1)
            {
                global::Windows.UI.Xaml.Controls.Page element1 = (global::Windows.UI.Xaml.Controls.Page)target;
                SegmentDetailView_obj1_Bindings bindings = new SegmentDetailView_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                this.Bindings = bindings;
                    global::Windows.UI.Xaml.Controls.Page element1_obj = element1;
                    element1_obj.Loading += new global::Windows.Foundation.TypedEventHandler<global::Windows.UI.Xaml.FrameworkElement, global::System.Object>(bindings.Loading);
            }
            return returnValue;
        }
        private void ShowAnswerResult(global::System.Guid questionId, global::System.Guid AnswerID)
        {
                this.ChoiceControl.DisplayAnswer();
                this.NextQuizButton.IsEnabled = true;

        }
        private void CountRightAnswer(global::System.Guid questionId, global::System.Guid AnswerID)
        {
                rightCount = rightCount + 1;

        }
        private void ResumePlayback()
        {
                this.Player.Play();
                if (isSlowed)
                {
                    this.Player.PlaybackRate = 0.7;
                }
        }
        private void ResetMicState()
        {
                this.MicSymbol.Glyph = "\uE009";
                restoreButtons();
                this.txtSpeed.Text = string.Empty;
                this.MicSymbol.Visibility = global::Windows.UI.Xaml.Visibility.Visible;
        }
        private void ShowMicRecordingGlyph()
        {
                this.MicSymbol.Glyph = "\uE7C8";
        }
        private void ReplayFromPausePosition()
        {
                this.Player.Position = PlayerPausePosition.Subtract(new global::System.TimeSpan(0, 0, 0, 0, 200));
                this.ReplayRSymbol.Foreground = new global::Windows.UI.Xaml.Media.SolidColorBrush(global::Windows.UI.Colors.Black);
                this.MicSymbol.Foreground = new global::Windows.UI.Xaml.Media.SolidColorBrush(global::Windows.UI.Colors.Black);
                this.PlaySymbol.Foreground = new global::Windows.UI.Xaml.Media.SolidColorBrush(global::Windows.UI.Colors.Black);
                this.ReplaySymbol.Foreground = new global::Windows.UI.Xaml.Media.SolidColorBrush(global::Windows.UI.Colors.Black);
                if (ViewModel.Mode == global::Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels.SegmentViewModes.Speaking)
                {
                    beginRecordIndicator();
                }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static class XamlBindingSetters
        {
            public static void Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(global::Windows.UI.Xaml.Controls.ItemsControl obj, global::System.Object value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = global::Windows.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.ItemsSource = value;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.16.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class SegmentDetailView_obj1_Bindings :
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            ISegmentDetailView_Bindings
        {
            private global::Com.QUAVAREL.QUARONIA.WinAPP.Views.SegmentDetailView dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private global::Windows.UI.Xaml.Controls.GridView obj69;
            private global::Windows.UI.Xaml.Controls.GridView obj70;

            public
            SegmentDetailView_obj1_Bindings()
            {
            }
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 69:
                    {
                        this.obj69 = (global::Windows.UI.Xaml.Controls.GridView)target;
                    }
                    break;
                    case 70:
                    {
                        this.obj70 = (global::Windows.UI.Xaml.Controls.GridView)target;
                    }
                    break;
                }
            }

            public void Initialize()
            {
                if (!this.initialized)
                {
                    Update();
                }
            }
        }
    }
}

#pragma warning restore 1591
