/*
 * Page with no logic of its own beyond loading its markup in the constructor.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
    /// <summary>
    /// 可以在本身使用或巡覽至框架內的空白頁面。
    /// </summary>
    public sealed partial class TabEvaluation : Page
    {
        public TabEvaluation()
        {
            this.InitializeComponent();
        }
    }
}
