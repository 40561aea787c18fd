/*
 * Holds one flag per setup step, all false on a new instance, showing which steps a student has
 * passed.
 */
namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.DataModels
{
    /// <summary>
    /// 記錄學生的設定流程
    /// </summary>
    public class Settings
    {        
        public bool IsPassLanguageSetting { get; set; }
        public bool IsPassMicSetting { get; set; }
        public bool IsPassSRSetting { get; set; }
        public bool IsPassTest { get; set; }
    }
}
