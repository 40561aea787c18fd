using System.Linq;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Xunit;

namespace Com.QUAVAREL.QUARONIA.Tests
{
    public class LearningRecordTests
    {
        // LearningRepository writes each percentage into the PerformanceData entry whose ID is the
        // type's number, so each type must find the entry of its own name.
        [Theory]
        [InlineData(LearningPerformanceTypes.Complete, "Completion")]
        [InlineData(LearningPerformanceTypes.Speech, "Speaking")]
        [InlineData(LearningPerformanceTypes.Listen, "Listening")]
        [InlineData(LearningPerformanceTypes.Reading, "Reading")]
        public void PerformanceTypeFindsItsOwnEntry(LearningPerformanceTypes type, string name)
        {
            var viewModel = new LearningPerformanceViewModel();

            Assert.Equal(name, viewModel.PerformanceData.First(p => p.ID == (int)type).PerformanceName);
        }
    }
}
