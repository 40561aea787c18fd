/*
 * Shows the signed-in member's curriculum classes after a remote member check, and routes taps on
 * them to other pages. On each navigation to the page, the member must exist, be inside the class
 * date window and be outside any absence window, or the page logs out. The class list is then
 * wrapped in view models and bound to the grid. classList and classVMList, set during navigation,
 * are what the tap handlers later search by id. Pivot selection restyles the chosen header and
 * remembers it, so the next change can undo the styling.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Com.QUAVAREL.QUARONIA.WinAPP.Views.Partials;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class CurriculumView : Page
    {
        CurriculumRepository classRepo;
        MemberRepository memRepo;
        IEnumerable<CurriculumClass> classList;
        IEnumerable<ClassViewModel> classVMList;

        Grid oldGrid;
        TextBlock oldSelectedItem;
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Every navigation repeats the remote check, so a member whose state changed is turned
            // away here.
            Response<Member> response = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Remote);
            if (!response.IsSuccess)
            {
                await logout();
                return;
            }
            if (response.Data == null)
            {
                await logout();
                return;
            }
            // Applies only when both class dates are set, and the bounds are inclusive. A member
            // whose end date lies an hour before now is logged out; a member checked exactly at
            // the begin date stays.
            if (response.Data.ClassBeginDate != null && response.Data.ClassEndDate != null && (DateTime.Now.Ticks < response.Data.ClassBeginDate.Value.Ticks || DateTime.Now.Ticks > response.Data.ClassEndDate.Value.Ticks))
            {
                await logout();
                return;
            }
            // The absence window is inclusive at both ends, so being inside it, not outside,
            // triggers logout.
            if (response.Data.AbsentBeginDate != null && response.Data.AbsentEndDate != null && DateTime.Now.Ticks >= response.Data.AbsentBeginDate.Value.Ticks && DateTime.Now.Ticks <= response.Data.AbsentEndDate.Value.Ticks)
            {
                await logout();
                return;
            }
            // The class list handed on by ClassView is shown as it is; only without one are the
            // classes fetched. On a failed fetch the grid keeps no items, but the loading panel is
            // still hidden and the tabs shown.
            var handedList = e.Parameter as IEnumerable<CurriculumClass>;
            Response<IEnumerable<CurriculumClass>> result = handedList != null
                ? new Response<IEnumerable<CurriculumClass>>() { IsSuccess = true, Data = handedList }
                : classRepo.GetCurriculums(response.Data.Id);
            if (result.IsSuccess)
            {
                classList = result.Data;
                // ToList builds the view models once, so Grid_Tapped checks the lock state of the
                // same instances the grid shows.
                classVMList = classList.Select(d => new ClassViewModel(d)).ToList();
                ContentGridView.ItemsSource = classVMList;
            }

            LoadingStackPanel.Visibility = Visibility.Collapsed;
            MainTab.Visibility = Visibility.Visible;

        }
        public CurriculumView()
        {
            // The repositories are created here, before OnNavigatedTo can use them.
            this.InitializeComponent();
            classRepo = new CurriculumRepository();
            memRepo = new MemberRepository();
        }

        private void ContentGridView_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void Grid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            Grid grid = sender as Grid;
            // The grid's Tag carries the class id as text, and the Guid constructor throws if it
            // is not a valid Guid.
            Guid _id = new Guid(grid.Tag.ToString());
            // Only an unlocked class with this id opens; a tap on a locked class does nothing.
            if (classVMList.Any(c => c.DataContext.Id == _id && c.Islocked == false))
            {
                // The full class goes to App.SelectedClass, while only its id travels as the
                // navigation parameter.
                App.SelectedClass = classList.FirstOrDefault(c => c.Id == _id);
                MainPage.Current.FrameNavigate(typeof(LevelView), _id);
            }
        }

        private async void Image_Tapped(object sender, TappedRoutedEventArgs e)
        {
            Guid _id = new Guid((sender as Image).Tag.ToString());
            Response<Member> response = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Remote);
            // One fixed id marks the placement test, and it opens only when App.Member has
            // IsOpenPlacementTest set. Every other id goes straight to QuestionBase.
            if (_id == new Guid("0884b08e-565a-402b-5c1d-08d4c323f960") && !App.Member.IsOpenPlacementTest)
            {
                await PopMessage.ShowAsync("The placement test is locked! Please contact your advisor!", "Warning!");
            }
            else
            {
                MainPage.Current.FrameNavigate(typeof(QuestionBase), _id);
            }

        }

        private void Pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PivotItem pi = MainTab.SelectedItem as PivotItem;
            if (pi != null)
            {
                // Clears the underline from the previously selected header before the new one gets
                // its 2-pixel bottom border.
                if (oldGrid != null)
                    oldGrid.BorderThickness = new Thickness(0);
                oldGrid = (pi.Header as Grid);
                oldGrid.BorderThickness = new Thickness(0, 0, 0, 2);
                oldGrid.BorderBrush = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                // Only the header's first TextBlock child is recoloured; a header without one
                // keeps its border change alone.
                TextBlock tb = (oldGrid.Children.Where(c => c.GetType() == typeof(TextBlock)).FirstOrDefault() as TextBlock);
                if (tb != null)
                {
                    if (oldSelectedItem != null)
                    {
                        // The previously selected text returns to black, so only one header shows
                        // the accent colour at a time.
                        oldSelectedItem.Foreground = ColorHelpers.GetSolidColorBrush("#FF000000");
                    }
                    tb.Foreground = ColorHelpers.GetSolidColorBrush("#FF84d8d1");
                    oldSelectedItem = tb;
                }
            }
        }
        async Task logout()
        {
            // The logout result is not inspected, so the app returns to LoginView whether or not
            // the call succeeded.
            Response<int> result = await memRepo.LogoutAsync();
            (Window.Current.Content as Frame).Navigate(typeof(LoginView));
        }
    }
}
