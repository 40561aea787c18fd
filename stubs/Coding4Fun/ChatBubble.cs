// Stand-in for Coding4Fun.Toolkit.Controls' ChatBubble (Coding4Fun Toolkit for UWP), which no registry here serves.
// A plain ContentControl that holds the direction set on it; it draws no speech-bubble tail.
using Windows.UI.Xaml.Controls;

namespace Coding4Fun.Toolkit.Controls
{
    public class ChatBubble : ContentControl
    {
        public ChatBubbleDirection ChatBubbleDirection { get; set; }
    }
}
