namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    /// <summary>
    /// 班级列表包含对应班级下面的阶段，单元，和视频
    /// </summary>
    class ClassListViewModel
    {
    }
}
