/*
 * Wraps a Unit for display and adds a border brush, lock and pass flags, and a CanUnitTest flag
 * fetched from the exam repository. The constructor starts CheckUnitTestAsync without awaiting it.
 * CanUnitTest therefore starts false and updates bound views through SetProperty's change
 * notification once the call completes.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using Com.QUAVAREL.QUARONIA.Modal;
    using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
    using Windows.UI;
    using Windows.UI.Xaml.Media;

    public class UnitViewModel : Common.BindableBase
    {
        private bool canUnitTest;
        public Unit DataContext { get; set; }
        public bool IsPassed { get; set; }
        public bool IsLocked { get; set; }
        public int VideoCount { get; set; }
        private LearningRepository LearnRepo { get; set; }

        private ExamRepository examRepo { get; set; }
        public bool CanUnitTest
        {
            get { return this.canUnitTest; }
            set { this.SetProperty(ref this.canUnitTest, value); }
        }

        public Brush BoderBrush { get; set; }
        public UnitViewModel(Unit data)
        {
            this.LearnRepo = new LearningRepository();
            this.examRepo = new ExamRepository();
            this.DataContext = data;
            this.VideoCount = 2;
            this.IsLocked = false;
            this.BoderBrush = new SolidColorBrush(Colors.Black);
            // Red marks the unit whose id equals App.ExamClassId; the Empty check stops an unset
            // ExamClassId from matching a unit whose id is also empty.
            if (App.ExamClassId != Guid.Empty && App.ExamClassId == data.Id)
            {
                this.BoderBrush = new SolidColorBrush(Colors.Red);
            }

            CheckUnitTestAsync();
        }

        public async Task CheckUnitTestAsync()
        {
            var result =
                await
                    this.examRepo.CanUnitTestAsync(App.Member.Id, this.DataContext.Id, false);
            // On failure CanUnitTest keeps its current value.
            if (result.IsSuccess)
            {
                this.CanUnitTest = result.Data;
            }
        }
    }
}
