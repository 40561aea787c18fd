/*
 * Page that, once navigated to, wraps the navigation parameter in an ExamViewModel and keeps it in
 * the public ViewModel field.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
	/// <summary>
	/// 可以在本身使用或巡覽至框架內的空白頁面。
	/// </summary>
	public sealed partial class QuizTab : Page
	{
		public ExamViewModel ViewModel;

		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			// A parameter that is not an Exam gives null here rather than an exception, and that
			// null is passed on to the view model.
			var model = e.Parameter as Exam;
			ViewModel = new ExamViewModel(model);
		}
		public QuizTab()
		{
			this.InitializeComponent();
		}

		private void NextButton_Click(object sender, RoutedEventArgs e)
		{

		}
	}
}
