/*
 * Loads home page data synchronously in the constructor: the free video list and the placement
 * test, each from its own repository. When a call reports failure, the matching property stays
 * null and no error is kept.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class IndexViewModel:Common.BindableBase
    {
        VideoRepository videoRepo;
        ExamRepository examRepo;

        /// <summary>
        /// 免费视频列表，用于轮播图片上的视频跳转
        /// </summary>
        public ObservableCollection<Video> FreeVideoList { get; set; }
        public Exam PlacementTest { get; set; }

        public IndexViewModel()
        {
            videoRepo = new VideoRepository();
            // The repository call runs on the constructing thread, so creating this view model
            // waits for it to finish.
            Response<IEnumerable<Video>> videoResult = videoRepo.GetFreeVideos();
            if (videoResult.IsSuccess)
            {
                // The result is copied into an ObservableCollection so the carousel can bind to
                // it.
                FreeVideoList = new ObservableCollection<Video>(videoResult.Data);
            }

            examRepo = new ExamRepository();
            // Runs even when the video call failed; the two loads are independent.
            Response<Exam> examResult = examRepo.GetPlacementTest();
            if (examResult.IsSuccess)
            {
                PlacementTest = examResult.Data;
            }
        }
    }
}
