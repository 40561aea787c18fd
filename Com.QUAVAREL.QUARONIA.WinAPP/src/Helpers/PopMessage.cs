/*
 * Shows a modal message dialog with the given content and title and waits until the user dismisses
 * it.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Popups;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    public class PopMessage
    {
        public static async Task ShowAsync(string content, string title)
        {
            await new MessageDialog(content, title).ShowAsync();
        }
    }
}
