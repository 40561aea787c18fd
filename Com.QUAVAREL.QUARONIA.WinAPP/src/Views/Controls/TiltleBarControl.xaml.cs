/*
 * A custom title bar for the window that also hosts media buttons and one page element below it.
 * When loaded it subscribes to title bar metric, title bar visibility and window size events, and
 * it unsubscribes from the same three when unloaded. Metric changes reach the UI only through
 * PropertyChanged for CoreTitleBarHeight and CoreTitleBarPadding. Visibility and size changes move
 * TitleBar between grid rows. Each button click is forwarded to a public Action field that the
 * owner assigns.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
	public sealed partial class TiltleBarControl : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Read once at construction from the view of the calling thread, so every handler and
		/// property works on that same title bar object.
		/// </summary>
		private CoreApplicationViewTitleBar coreTitleBar = CoreApplication.GetCurrentView().TitleBar;

		/// <summary>
		/// Null means the click does nothing, because each handler invokes its field with ?.Invoke;
		/// ClearActions sets all nine fields back to null.
		/// </summary>
		public Action OnPlayPauseClicked;
		public Action OnSlowClicked;
		public Action OnListenClicked;
		public Action OnRecordClicked;
		public Action OnPlayRecordClicked;
		public Action OnNextClicked;
		public Action OnPreviousClicked;
		public Action OnCCClicked;
		public Action OnFullScreenClicked;

		public TiltleBarControl()
		{
			this.InitializeComponent();
		}

		private void CustomTitleBar_Loaded(object sender, RoutedEventArgs e)
		{
			// Hooking events for custom TitleBar rendering.
			coreTitleBar.LayoutMetricsChanged += OnLayoutMetricsChanged;
			coreTitleBar.IsVisibleChanged += OnIsVisibleChanged;
			Window.Current.SizeChanged += OnWindowSizeChanged;

			// Both updates run once here so bindings and row placement match the current state
			// before any event has fired.
			UpdateLayoutMetrics();
			UpdatePositionAndVisibility();
		}

		/// <summary>
		/// Removes the same three handlers, so coreTitleBar and Window.Current stop holding
		/// delegates to this control after it leaves the tree.
		/// </summary>
		private void CustomTitleBar_Unloaded(object sender, RoutedEventArgs e)
		{
			// Unhooks what CustomTitleBar_Loaded hooked.
			coreTitleBar.LayoutMetricsChanged -= OnLayoutMetricsChanged;
			coreTitleBar.IsVisibleChanged -= OnIsVisibleChanged;
			Window.Current.SizeChanged -= OnWindowSizeChanged;
		}

		// INotifyPropertyChanged interface needed to implement OneWay DataBinding.
		public event PropertyChangedEventHandler PropertyChanged;

		// CoreTitleBar.LayoutMetricsChange fires because of the following properties.
		// Bind the updated property to UI elements to properly reposition them.
		public Thickness CoreTitleBarPadding
		{
			get
			{
				// In right-to-left layout the insets are swapped, so they stay on the same
				// physical side of the window; with left 0 and right 138, RTL yields Left 138 and
				// Right 0.
				if (FlowDirection == FlowDirection.LeftToRight)
				{
					return new Thickness { Left = coreTitleBar.SystemOverlayLeftInset, Right = coreTitleBar.SystemOverlayRightInset };
				}
				return new Thickness { Left = coreTitleBar.SystemOverlayRightInset, Right = coreTitleBar.SystemOverlayLeftInset };
			}
		}

		public double CoreTitleBarHeight
		{
			get
			{
				return coreTitleBar.Height;
			}
		}

		// CoreTitleBar.LayoutMetricsChanged event handler.
		private void OnLayoutMetricsChanged(CoreApplicationViewTitleBar sender, object e)
		{
			UpdateLayoutMetrics();
		}

		// Update layout metrics in response to TitleBar height/padding changes.
		private void UpdateLayoutMetrics()
		{
			// Both names must match the property names exactly, or bound elements will not
			// refresh; when nothing is subscribed, nothing is raised.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("CoreTitleBarHeight"));
				PropertyChanged(this, new PropertyChangedEventArgs("CoreTitleBarPadding"));
			}
		}

		private Windows.UI.Xaml.UIElement pageContent = null;

		/// <summary>
		/// Keeps at most one page element in RootGrid, placed in row 1 below the title bar row, and
		/// returns the element it replaced or null. Passing null only removes the current element.
		/// Passing the element that is already set removes it and then adds it back.
		/// </summary>
		public Windows.UI.Xaml.UIElement SetPageContent(Windows.UI.Xaml.UIElement newContent)
		{
			var rv = pageContent;

			if (pageContent != null)
			{
				pageContent = null;
				RootGrid.Children.Remove(rv);
			}

			pageContent = newContent;

			if (newContent != null)
			{
				RootGrid.Children.Add(newContent);
				pageContent.SetValue(Grid.RowProperty, 1);
			}
			return rv;
		}

		// CoreTitleBar.IsVisibleChanged event handler.
		private void OnIsVisibleChanged(CoreApplicationViewTitleBar sender, object e)
		{
			UpdatePositionAndVisibility();
		}

		// Window.Current.SizeChanged event handler.
		private void OnWindowSizeChanged(object sender, Windows.UI.Core.WindowSizeChangedEventArgs e)
		{
			UpdatePositionAndVisibility();
		}

		/// <summary>
		/// Hide default title bar.
		/// </summary>
		public void EnableControlsInTitleBar(bool enable)
		{
			if (enable)
			{
				MediaControlsPanel.Visibility = Visibility.Visible;
				Window.Current.SetTitleBar(TitleBar);
			}
			else
			{
				MediaControlsPanel.Visibility = Visibility.Visible;
				Window.Current.SetTitleBar(TitleBar);
			}
		}

		// Update Element visibility/position according to window mode and CoreTitleBar visibility state.
		private void UpdatePositionAndVisibility()
		{
			// In full screen, TitleBar shares row 1 with the page content and shows only while the
			// core title bar reports itself visible; otherwise it is always shown in row 0.
			if (ApplicationView.GetForCurrentView().IsFullScreenMode)
			{
				TitleBar.Visibility = coreTitleBar.IsVisible ? Visibility.Visible : Visibility.Collapsed;
				Grid.SetRow(TitleBar, 1);
			}
			else
			{
				TitleBar.Visibility = Visibility.Visible;
				Grid.SetRow(TitleBar, 0);
			}
		}

		public void ClearActions()
		{
			OnPlayPauseClicked = null;
			OnSlowClicked = null;
			OnListenClicked = null;
			OnRecordClicked = null;
			OnPlayRecordClicked = null;
			OnNextClicked = null;
			OnPreviousClicked = null;
			OnCCClicked = null;
			OnFullScreenClicked = null;
		}

		private void playPauseButton_Click(object sender, RoutedEventArgs e)
		{
			OnPlayPauseClicked?.Invoke();
		}

		private void slowButton_Click(object sender, RoutedEventArgs e)
		{
			OnSlowClicked?.Invoke();
		}

		private void speakButton_Click(object sender, RoutedEventArgs e)
		{
			OnListenClicked?.Invoke();
		}

		private void recordButton_Click(object sender, RoutedEventArgs e)
		{
			OnRecordClicked?.Invoke();
		}

		private void listenRecordButton_Click(object sender, RoutedEventArgs e)
		{
			OnPlayRecordClicked?.Invoke();
		}

		private void previousButton_Click(object sender, RoutedEventArgs e)
		{
			OnPreviousClicked?.Invoke();
		}

		private void nextButton_Click(object sender, RoutedEventArgs e)
		{
			OnNextClicked?.Invoke();
		}

		private void ccButton_Click(object sender, RoutedEventArgs e)
		{
			OnCCClicked?.Invoke();
		}

		private void FullScreenButton_Click(object sender, RoutedEventArgs e)
		{
			// The panel is hidden before the callback runs; only EnableControlsInTitleBar makes it
			// visible again.
			MediaControlsPanel.Visibility = Visibility.Collapsed;
			OnFullScreenClicked?.Invoke();
		}
	}
}
