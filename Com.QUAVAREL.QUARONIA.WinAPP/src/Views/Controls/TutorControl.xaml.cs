/*
 * Shows a chat thread in which the send button turns the typed text into a right-aligned bubble
 * stamped with the current member and the local time. The bubble is appended to the thread panel,
 * which then scrolls to its end. getChatContent builds each bubble's content by stacking the
 * message above its timestamp and aligning both according to the sender flag.
 */
using Coding4Fun.Toolkit.Controls;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System;
using System.Collections.ObjectModel;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Core;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class TutorControl : UserControl
    {
        private ObservableCollection<ChatBubble> dataSource;
        private MemberRepository memRepo;
        public TutorControl()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
            // The method is async void, so the constructor starts it and returns without waiting
            // for it to finish.
            getMessageAsync();
        }
        private async void getMessageAsync()
        {

        }


        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
               
        }

        private async void SendButton_Click(object sender, RoutedEventArgs e)
        {
            ChatBubble chatBubble = new ChatBubble();
            chatBubble.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Right;
            chatBubble.ChatBubbleDirection = ChatBubbleDirection.LowerRight;
            chatBubble.Foreground = new SolidColorBrush(Windows.UI.Colors.White);
            chatBubble.FontSize = 20;
            chatBubble.Background = Com.QUAVAREL.QUARONIA.WinAPP.Helpers.ColorHelpers.GetSolidColorBrush("#FF84d8d1");
            chatBubble.BorderBrush = Com.QUAVAREL.QUARONIA.WinAPP.Helpers.ColorHelpers.GetSolidColorBrush("#FF84d8d1");

            // App.Member must be set before sending, because both its Id and the member object are
            // read here.
            Com.QUAVAREL.QUARONIA.Modal.Thread thread = new Com.QUAVAREL.QUARONIA.Modal.Thread
            {
                Message = SentText.Text,
                SendTime = DateTime.Now,
                MemberId = App.Member.Id,
                Member = App.Member,
            };

            // Passing true selects the student side, which right-aligns the text to match the
            // bubble's right alignment and lower-right tail.
            chatBubble.Content = getChatContent(thread, true);

            // The box is cleared only after its text has been captured into thread.Message.
            SentText.Text = string.Empty;
            ThreadStack.Children.Add(chatBubble);
            // Measuring before ChangeView lets the scroll target account for the newly added
            // bubble, so the view moves to the bottom-right end of the thread.
            svThread.Measure(svThread.RenderSize);
            svThread.ChangeView(svThread.ScrollableWidth, svThread.ScrollableHeight, null);

        }


        /// <summary>
        /// When IsStudent is false, the text is aligned left; when it is true, the text is aligned
        /// right.
        /// </summary>
        private StackPanel getChatContent(Modal.Thread data, bool IsStudent)
        {
            StackPanel panel = new StackPanel();
            var sendTime = new TextBlock {FontSize=10, Text = data.SendTime.ToString("yyyy/MM/dd HH:mm:ss") };
            TextBlock sendMessage = new TextBlock { TextWrapping = TextWrapping.WrapWholeWords, FontSize=20};
            sendMessage.Text = data.Message;
            if (!IsStudent)
            {
                sendTime.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Left;
                sendMessage.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Left;

            }
            else
            {
                sendTime.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Right;
                sendMessage.HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment.Right;
             }
            // The message is added first, so the small 24-hour timestamp, which includes seconds,
            // sits below it.
            panel.Children.Add(sendMessage);
            panel.Children.Add(sendTime);
            return panel;
        }
    }
}
