// Stand-in for Coding4Fun.Toolkit.Controls' ChatBubbleTextBox (Coding4Fun Toolkit for UWP), which no registry here serves.
// A plain TextBox.
using Windows.UI.Xaml.Controls;

namespace Coding4Fun.Toolkit.Controls
{
    public class ChatBubbleTextBox : TextBox
    {
    }
}
