/*
 * Wraps a Level for display, with its border colour, lock state and whether its mastery exam can
 * be taken. The Level constructor reads exam availability from App.OpenMasterExam. The Lesson
 * constructor shows the lesson's first level and reads availability from the lesson itself.
 * GetDetailAsync later replaces DataContext with the fully loaded level and recolours the border.
 * Only CanTakeExam raises change notifications; the rest are plain auto-properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class LevelViewModel : BindableBase
    {
        private bool canTakeExam;
        private LevelRepository levelRepo;
        private MemberRepository memRepo;
        private UnitRepository unitRepo;
        private GradeClassRepository gClassRepo;

        public LevelViewModel(Level data)
        {
            this.DataContext = data;
            // Unit and video counts are fixed at 3 and 6 here; the Lesson constructor leaves both
            // at 0.
            this.UnitCount = 3;
            this.VideoCount = 6;
            levelRepo = new LevelRepository();
            memRepo = new MemberRepository();
            unitRepo = new UnitRepository();
            gClassRepo = new GradeClassRepository();
            this.BoderBrush = new SolidColorBrush(Colors.Black);
            if(App.ExamClassId != Guid.Empty && App.ExamClassId == data.Id)
            {
                this.BoderBrush = new SolidColorBrush(Colors.Red);
            }
            IsLocked = true;
            CheckMasteryExamReqAsync();
        }

        public LevelViewModel(Lesson data)
        {
            // First throws when the lesson has no levels.
            DataContext = data.Levels.First();
            levelRepo = new LevelRepository();
            memRepo = new MemberRepository();
            unitRepo = new UnitRepository();
            gClassRepo = new GradeClassRepository();
            BoderBrush = new SolidColorBrush(Colors.Black);
            this.IsLocked = !data.IsActive;
            // Relative cover paths become absolute, so img/a.png turns into App.FileHost followed
            // by img/a.png; this writes into the shared Level object.
            if(!DataContext.CoverImageURL.Contains("http"))
            {
                DataContext.CoverImageURL = App.FileHost + DataContext.CoverImageURL;
            }
            // Here the exam class id is compared with the lesson's id, not the level's.
            if(App.ExamClassId != Guid.Empty && App.ExamClassId == data.Id)
            {
                BoderBrush = new SolidColorBrush(Colors.Red);
            }
            CanTakeExam = data.IsOpenMasteryExam;
        }

        public async void CheckMasteryExamReqAsync()
        {
            // First throws InvalidOperationException when App.OpenMasterExam has no entry keyed by
            // this level's id.
            CanTakeExam = App.OpenMasterExam.First(o => o.Key == DataContext.Id).Value;
        }

        /// <summary>
        /// "12/20" splits into 12 and 20 and gives 0.6; text without a slash throws
        /// IndexOutOfRangeException.
        /// </summary>
        private double calculateScore(string score)
        {
            var scores = score.Split('/');
            return (double.Parse(scores[0]) / double.Parse(scores[1]));
        }

        public async Task<Level> GetDetailAsync()
        {
            // On a null or failed response, DataContext and the border stay unchanged and null is
            // returned.
            var Response = await levelRepo.GetLevelDetail(DataContext.Id);
            if (Response != null && Response.IsSuccess)
            {
                DataContext = Response.Data;
                // IsJustTaken is only ever set to true here.
                if (Response.Data.MasteryExam.Id == App.LastestExamId)
                {
                    this.IsJustTaken = true;
                    this.BoderBrush = new SolidColorBrush(Colors.Red);
                }
                else
                {
                    this.BoderBrush = new SolidColorBrush(Colors.Black);
                }
                return Response.Data;
            }
            else
            {
                return null;
            }
        }


        public bool IsPassed { get; set; }

        public bool IsLocked { get; set; }

        public int UnitCount { get; set; }

        public int VideoCount { get; set; }

        public Level DataContext { get; set; }

        public bool IsJustTaken { get; set; } = false;

        public global::Windows.UI.Xaml.Media.Brush BoderBrush { get; set; }

        private bool IsCurrentLevelEntry(KeyValuePair<Guid, bool> o) => o.Key == DataContext.Id;

        public bool CanTakeExam
        {
            get { return canTakeExam; }
            set { SetProperty(ref canTakeExam, value); }
        }
    }
}
