using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public sealed partial class GuageControl : UserControl
    {
        public GuageControl()
        {
            InitializeComponent();
        }

        // Shows a percentage (0-100) as text and as the bar's fill.
        public void SetValue(int percent)
        {
            txtPercent.Text = percent + "%";
            pbPercent.Value = percent;
        }
    }
}
