/*
 * Plays a question's media, then lets the user pick one option and reports the pick through
 * callbacks. Setting QuestionSource wraps each option in a view model and binds the list.
 * StartAnswer builds the media URI and starts playback. The list stays disabled until playback
 * ends, then OnStartAnswering fires. DisplayAnswer and DisplayWrong later mark options from their
 * selection state, so QuestionSource must be set before any of these calls.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.ApplicationModel.Resources;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionPicChoiceControl : Page, IQuestion
    {
        /// <summary>
        /// Registered under the name QuestionSource, and both accessors of that property go through
        /// this field.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register(nameof(QuestionSource), typeof(Modal.Question), typeof(Views.Controls.QuestionPicChoiceControl), new PropertyMetadata(null));

        public Modal.Question QuestionSource
        {
            get { return (Modal.Question)GetValue(DataContextProperty); }
            set
            {
                SetValue(DataContextProperty, value);
                // Each assignment builds a fresh collection, so flags from an earlier question are
                // dropped. The value must not be null, since its Options are read directly.
                this.listSource = new ObservableCollection<Models.ViewModels.OptionViewModel>();
                value.Options.ToList().ForEach(o =>
                {
                    this.listSource.Add(new Models.ViewModels.OptionViewModel(o));
                });
                this.OptionsListView.ItemsSource = listSource;
            }
        }

        public ObservableCollection<Models.ViewModels.OptionViewModel> listSource { get; set; }

        public Action OnStartAnswering { get; set; }

        public Action<Guid, Guid> OnAnswerSelected { get; set; }

        public Action<Guid, Guid> OnCorrect { get; set; }

        public Action<Guid, Guid> OnInCorrect { get; set; }


        public QuestionPicChoiceControl()
        {
            this.InitializeComponent();
        }

        private void Player_MediaOpened(object sender, RoutedEventArgs e)
        {
            this.QuestionPlayer.Play();
        }

        private async void Player_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            await new MessageDialog(e.ErrorMessage).ShowAsync();
        }

        public async void StartAnswer()
        {
            // Options stay disabled while the media plays, and QuestionPlayer_MediaEnded
            // re-enables them.
            this.OptionsListView.IsEnabled = false;
            String deviceFilePath = new ResourceLoader().GetString("FileDevHost");
            // The FileDevHost string and the file name are joined with no separator added, so any
            // slash must already be in one of them.
            this.QuestionPlayer.Source = new Uri($"{deviceFilePath}{QuestionSource.QuestionSupportFile}");
            await this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.QuestionPlayer.Play();
            });
        }

        public void StopAnswer()
        {
            this.OptionsListView.IsEnabled = false;
        }

        public void DisplayAnswer()
        {
            // Correct options are always revealed, and a wrong option is marked only if the user
            // selected it.
            foreach(var option in this.listSource)
            {
                if(option.IsAnswer)
                {
                    option.ShowCorrect = true;
                }

                if(!option.IsAnswer && option.IsSelected)
                {
                    option.ShowWrong = true;
                }
            }

            this.OptionsListView.IsEnabled = false;
        }


        public void DisplayWrong()
        {
            // Unlike DisplayAnswer, this leaves the correct option unmarked.
            foreach (var option in this.listSource)
            {
                if (!option.IsAnswer && option.IsSelected)
                {
                    option.ShowWrong = true;
                }
            }

            this.OptionsListView.IsEnabled = false;
        }

        private void OptionsListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var option = (Models.ViewModels.OptionViewModel)e.ClickedItem;
            option.IsSelected = true;
            // Disabling right after the first click lets only one option be chosen.
            this.OptionsListView.IsEnabled = false;
            // OnAnswerSelected fires on every pick. Then exactly one of OnInCorrect or OnCorrect
            // follows, chosen by IsAnswer.
            this.OnAnswerSelected?.Invoke(this.QuestionSource.Id, option.Id);
            

            if (!option.IsAnswer)
            {
                this.OnInCorrect?.Invoke(this.QuestionSource.Id, option.Id);
            }
            else
            {
                this.OnCorrect?.Invoke(this.QuestionSource.Id, option.Id);
            }
        }

        private void QuestionPlayer_MediaEnded(object sender, RoutedEventArgs e)
        {
            this.OptionsListView.IsEnabled = true;
            this.OnStartAnswering?.Invoke();
        }

        public void DisplayCorrect()
        {
        }
    }
}
