/*
 * Shows a question's options on up to four buttons, takes a single click as the answer and later
 * colours the buttons to show the correct option. The caller assigns DataContext to fill the rows
 * and sets the three callbacks. StartAnswer opens the question; a click raises OnAnswerSelected,
 * then OnCorrect or OnInCorrect, and closes answering. DisplayCorrect then reads the option id
 * stored by that click to mark the buttons.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

// https://go.microsoft.com/fwlink/?LinkId=234236 上介绍了“用户控件”项模板

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class QuestionSingleChoiceControl : UserControl,IQuestion
    {
        /// <summary>
        /// Clicks are acted on only while this is true. It starts true, is reset by StartAnswer and
        /// is cleared after any click.
        /// </summary>
        private bool canAnswer = true;
        public QuestionSingleChoiceControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registered under the name DataContext with this control as owner, holding a Question
        /// instead of the inherited value.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
       DependencyProperty.Register("DataContext", typeof(Question), typeof(QuestionSingleChoiceControl), new PropertyMetadata(null));

        /// <summary>
        /// Only assignments through this property fill the rows; a binding or a direct SetValue
        /// stores the value without updating the buttons.
        /// </summary>
        public new Question DataContext
        {
            get { return (Question)GetValue(DataContextProperty); }
            set
            {
                SetValue(DataContextProperty, value);
                var count = 0;
                // Options fill rows in enumeration order. Only the first four are shown, and with
                // fewer options the unused rows are left blank with no Tag.
                txtOption1.Text = txtOption2.Text = txtOption3.Text = txtOption4.Text = string.Empty;
                OptionButton1.Tag = OptionButton2.Tag = OptionButton3.Tag = OptionButton4.Tag = null;
                // A fifth or later option falls to default and is not shown, but the count still
                // goes up.
                foreach (var item in value.Options)
                {
                    switch (count)
                    {
                        case 0:
                            txtOption1.Text = item.AnswerText;
                            OptionButton1.Tag = item.Id;
                            break;
                        case 1:
                            txtOption2.Text = item.AnswerText;
                            OptionButton2.Tag = item.Id;
                            break;
                        case 2:
                            txtOption3.Text = item.AnswerText;
                            OptionButton3.Tag = item.Id;
                            break;
                        case 3:
                            txtOption4.Text = item.AnswerText;
                            OptionButton4.Tag = item.Id;
                            break;
                        default:
                            break;
                    }
                    count++;

                }
            }
        }
 
        /// <summary>
        /// Each callback gets the question id followed by the chosen option id.
        /// </summary>
        public Action<Guid, Guid> OnAnswerSelected { get; set; }
        public Action<Guid, Guid> OnCorrect { get; set; }
        public Action<Guid, Guid> OnInCorrect { get; set; }

        /// <summary>
        /// Option id from the latest click. It is Guid.Empty until a click, and DisplayCorrect
        /// compares against it.
        /// </summary>
        Guid selectID;

        private void OptionButton1_Click(object sender, RoutedEventArgs e)
        {
            // Every button's Tag holds a Guid, so the TryParse below fills selectID from it.
            if (canAnswer)
            {
                var button = (Button)sender;
                if (button.Tag?.ToString() != null)
                {
                    Guid.TryParse(button.Tag.ToString(), out selectID);
                    OnAnswerSelected?.Invoke(DataContext.Id, selectID);
                    // Looks up the chosen option by id to decide between OnCorrect and
                    // OnInCorrect, after OnAnswerSelected has run.
                    var isAnswer = DataContext.Options.First(o => o.Id == selectID).IsAnswer;
                    if (isAnswer)
                    {
                        OnCorrect?.Invoke(DataContext.Id, selectID);
                    }
                    else
                    {
                        OnInCorrect?.Invoke(DataContext.Id, selectID);
                    }
                }
            }
            // Runs even when answering was already closed, so a click always leaves the control
            // closed.
            StopAnswer();
        }


        public void StartAnswer()
        {
            // Only direct children of exactly type Button are re-enabled.
            var buttons = this.OptionsPanel.Children.Where(c => c.GetType() == typeof(Button));
            foreach (var item in buttons)
            {
                ((Button)item).IsEnabled= true;
            }

            canAnswer= true;
        }
        public void StopAnswer()
        {
            canAnswer = false;
        }
        public void DisplayCorrect()
        {ResetOptions();
            // ResetOptions runs first, so no marking from an earlier call is left behind.
            var buttons = this.OptionsPanel.Children.Where(c => c.GetType() == typeof(Button));
            foreach (Button button in buttons)
            {
                // A row with no option has no Tag and stays unmarked.
                if (button.Tag == null)
                    continue;
                // The chosen button gets its own brush first, so if it is also the answer the
                // brush set below replaces it.
                if (selectID == new Guid(button.Tag.ToString()))
                {
                    button.Background = ColorHelpers.GetSolidColorBrush("#33F60000");
                }
                var _optionId = new Guid(button.Tag.ToString());
                if (this.DataContext.Options.First(o=>o.Id== _optionId).IsAnswer)
                {
                    button.Background = ColorHelpers.GetSolidColorBrush("#3346FE03");
                }
            }
        }

        /// <summary>
        /// Gives every button in the options panel the same base background and clears its border.
        /// </summary>
        public void ResetOptions()
        {
            var buttons = this.OptionsPanel.Children.Where(c => c.GetType() == typeof(Button));
            foreach (Button button in buttons)
            {
                button.BorderBrush = null;
                button.Background = ColorHelpers.GetSolidColorBrush("#33000000");
            }
        }
    }
}
