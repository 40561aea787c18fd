/*
 * Wraps a CurriculumClass for display and fixes up its cover image URL on construction. An empty
 * URL is replaced by a packaged default, and a relative one gets the file host in front. The
 * counts and Islocked are plain properties that callers fill in.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using System;
using System.Linq;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    /// <summary>
    /// 班级视图模型
    /// </summary>
    public class ClassViewModel : BindableBase
    {
        /// <summary>
        /// 班级数据
        /// </summary>
        public CurriculumClass DataContext { get; set; }
        /// <summary>
        /// 阶段数
        /// </summary>
        public int LevelCount { get; set; }
        /// <summary>
        /// 单元数
        /// </summary>
        public int UnitCount { get; set; }
        /// <summary>
        /// 视频数
        /// </summary>
        public int VideoCount { get; set; }

        string apiHost = string.Empty;

        string fileHost = string.Empty;

        /// <summary>
        /// 当前班级是否被锁定
        /// </summary>
        public bool Islocked { get; set; }

        /// <summary>
        /// Leaves DataContext null and the host fields empty.
        /// </summary>
        public ClassViewModel()
        {
        }

        public ClassViewModel(CurriculumClass data)
        {
            Windows.ApplicationModel.Resources.ResourceLoader resourceLoader = new Windows.ApplicationModel.Resources.ResourceLoader();
            // The host strings are read from App once, here, so a later change to App.APIHost or
            // App.FileHost does not reach this instance.
            apiHost = App.APIHost;
            fileHost = App.FileHost;

            this.DataContext = data;
            // Null counts as empty here, so a missing URL also gets the default asset.
            if (string.IsNullOrEmpty(this.DataContext.CoverImageURL))
            {
                // This writes into the CurriculumClass passed in, so every other holder of that
                // object sees the changed URL.
                this.DataContext.CoverImageURL = "/Assets/defaultVideoItem.jpg";
            }
            else
            {
                // Any "https" also contains "http", so the test amounts to checking for "http"
                // anywhere, case-insensitively; a relative "/covers/1.jpg" becomes FileHost plus
                // that path, with no slash added or removed.
                if (!this.DataContext.CoverImageURL.ToLower().Contains("https")&& !this.DataContext.CoverImageURL.ToLower().Contains("http"))
                {
                    this.DataContext.CoverImageURL = App.FileHost + this.DataContext.CoverImageURL;
                }
            }
            Islocked = false;
        }

    }
}
