/*
 * Loads the signed-in member's evaluations from the member repository each time the page is
 * navigated to and shows them in the evaluation grid, newest first by creation time.
 */
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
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

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views
{
    public sealed partial class EvaluationView : Page
    {
        MemberRepository memRepo;

        public EvaluationView()
        {
            this.InitializeComponent();
            memRepo = new MemberRepository();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Reads App.Member.Id, so a member must be set before this page is shown.
            var result = await memRepo.GetMemberEvaluationsAsync(App.Member.Id);

            if (result.IsSuccess)
            {

                // OrderByDescending throws on a null source, so a missing list becomes an empty
                // one and the grid is bound to no rows. On a failed result nothing is bound.
                if (result.Data == null)
                    result.Data = new List<Evaluation>();
                EvaluationGrid.ItemsSource = result.Data.OrderByDescending(d => d.CreateDateTime) ;
            }
            


        }
    }
}
