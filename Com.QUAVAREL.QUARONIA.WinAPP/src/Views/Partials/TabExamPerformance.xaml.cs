/*
 * Page that lists learning performance for each level of the signed-in member's first curriculum
 * in a grid, and opens a chart page for a clicked level. On navigation it checks for a local
 * member, loads the curriculum, builds one TabExamViewModel per level in name order, awaiting each
 * level's performance in turn, then swaps the loading ring for the grid.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials
{
	/// <summary>
	/// 可以在本身使用或巡覽至框架內的空白頁面。
	/// </summary>
	public sealed partial class TabExamPerformance : Page
	{
		public TabExamPerformance()
		{
			this.InitializeComponent();

			learnRepo = new LearningRepository();
			classRepo = new CurriculumRepository();
			memRepo = new MemberRepository();
			LevelDataSource = new List<TabExamViewModel>();

		}

		private LearningRepository learnRepo { get; set; }
		private CurriculumRepository classRepo { get; set; }
		private MemberRepository memRepo { get; set; }
		public bool IsBusy { get; set; }

		private List<TabExamViewModel> LevelDataSource { get; set; }

		protected override async void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			var memberResponse = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
			// Without a local member, a message is shown and the loading ring stays visible; the
			// grid is never filled.
			if (!memberResponse.IsSuccess || memberResponse.Data == null)
			{
				await PopMessage.ShowAsync("", "請重新登入!");
				return;
			}
			// Only the first curriculum of the member is listed. A failed query or an empty result
			// ends here as above, with the loading ring shown.
			var firstClass = classRepo.GetCurriculums(memberResponse.Data.Id).Data?.FirstOrDefault();
			if (firstClass == null)
			{
				return;
			}

			// Names sort as text, so a level named "10" comes before one named "2".
			firstClass.Levels = firstClass.Levels
			  .OrderBy(l => l.Name)
			  .ToList();

			foreach (Level level in firstClass.Levels)
			{
				var vm = new TabExamViewModel();
				vm.LevelName = level.Name;
				vm.LevelId = level.Id;

				// Levels are queried one after another, so loading time grows with the number of
				// levels.
				vm.LearnViewModel = await learnRepo.GetLearningPerformanceByLevelAsync(level.Id);

				LevelDataSource.Add(vm);
			}

			ExamGridView.ItemsSource = LevelDataSource;

			LoadingRing.IsActive = false;
			LoadingRing.Visibility = Visibility.Collapsed;
			ExamGridView.Visibility = Visibility.Visible;
		}

		private void ExamGridView_ItemClick(object sender, ItemClickEventArgs e)
		{
			var model = (TabExamViewModel)e.ClickedItem;

			// The clicked TabExamViewModel itself is the navigation parameter for the chart page.
			MainPage.Current.FrameNavigate(typeof(LearnRecordCharts), model);
		}
	}

	public class TabExamViewModel
	{
		public string LevelName { get; set; }
		public Guid LevelId { get; set; }

		public LearningPerformanceViewModel LearnViewModel { get; set; }
	}
}
