/*
 * Displays a score, a result text block and an animated status indicator made of an icon and a
 * text label. Callers start, pause or stop the speaking animation, and each of those calls
 * marshals its work onto the UI thread through the control's Dispatcher. Pause and reset leave the
 * indicator orange, while stop turns it red.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class ScoreControl : UserControl
    {
        bool playSpeakingAnime = false;

        public string Score { get; set; }

        public ScoreControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands out the result TextBlock itself, so callers can set its text or inlines directly.
        /// </summary>
        public TextBlock GetResultTextBlock()
        {
            return (txtResult);
        }

        /// <summary>
        /// Any text containing a hyphen, such as "-5", is shown as "0". strScore must not be null.
        /// </summary>
        public void SetScoreTextBlock(string strScore)
        {
            if (strScore.Contains("-"))
                strScore = "0";

            txtScore.Text = strScore;
        }

        public void SetScoreTextBlock(Windows.UI.Xaml.Documents.InlineCollection inlines)
        {
            foreach (var item in inlines)
            {
            }
        }

        /// <summary>
        /// Puts the indicator back into its orange "Waiting..." state.
        /// </summary>
        public void ResetControl()
        {
            this.txtScore.Text = string.Empty;
            this.txtResult.Text = string.Empty;

            this.MouseSymbol.Foreground = new SolidColorBrush(Colors.Orange);
            this.txtMouseIcon.Text = "Waiting...";
        }

        public void SetResultFontSize(double fontSize)
        {
            this.txtResult.FontSize = fontSize;
        }

        /// <summary>
        /// Start leaves the colour set by the last pause or stop unchanged.
        /// </summary>
        public async void StartAnimeAsync(string text)
        {
            await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                this.SpeakinggAnime.Begin();
                this.txtMouseIcon.Text = text;
            });
        }

        public async void PauseAnimeAsync(string text)
        {
            await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                this.SpeakinggAnime.Stop();
                this.MouseSymbol.Foreground = new SolidColorBrush(Colors.Orange);
                this.txtMouseIcon.Text = text;
            });
        }

        public async void StopAnimeAsync(string text)
        {
            await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                this.SpeakinggAnime.Stop();
                this.MouseSymbol.Foreground = new SolidColorBrush(Colors.Red);
                this.txtMouseIcon.Text = text;
            });
        }

        /// <summary>
        /// Runs without the Dispatcher, so it must be called on the UI thread.
        /// </summary>
        public void SetAnimeText(string text)
        {
            this.txtMouseIcon.Text = text;
        }
    }
}
