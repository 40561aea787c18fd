/*
 * Checks that the subtitle CSV parser and Script read timed caption lines, and how
 * TimeSpanConverter shortens durations. It also checks which segment view mode
 * LearningRepository.GetModeFromRecords picks for a given set of learning record types. Each test
 * builds its input in memory and calls one helper directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Converters;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;
using Xunit;

namespace Com.QUAVAREL.QUARONIA.Tests
{
    public class SegmentTests
    {
        [Fact]
        public void SubtitleParser_ReadsTheTimedLinesOfAScriptFile()
        {
            // The header row and the blank line produce no items. "0:1:500" reads as 0 minutes, 1
            // second, 500 ms, so it becomes 1500 ms. The doubled quotes inside the quoted field
            // become single quotes, while the unquoted "Hi, Brian." keeps its comma.
            var csv = "Start,End,Text\r\n0:1:500,0:4:0,Hi, Brian.\r\n\r\n0:4:200,0:6:0,\"Hello, \"\"Alice\"\".\"\r\n";
            var items = new SubtitleParser().Parse(new MemoryStream(Encoding.UTF8.GetBytes(csv)));

            Assert.Equal(2, items.Count);
            Assert.Equal(TimeSpan.FromMilliseconds(1500), items[0].StartOffset);
            Assert.Equal(TimeSpan.FromSeconds(4), items[0].EndOffset);
            Assert.Equal("Hi, Brian.", items[0].Text);
            Assert.Equal("Hello, \"Alice\".", items[1].Text);
        }

        [Fact]
        public void Script_ReadsMinutesSecondsMilliseconds_AndRejectsAMalformedTime()
        {
            // Each time is minutes:seconds:milliseconds, so "15:23:3" is 15 min 23 s 3 ms, not 300
            // ms.
            var script = new Script(new[] { "10:00:0", "15:23:3", "Hi" });

            Assert.Equal(new TimeSpan(0, 0, 10, 0, 0), script.StartTime);
            Assert.Equal(new TimeSpan(0, 0, 15, 23, 3), script.EndTime);
            Assert.Equal("Hi", script.CaptionText);
            // A non-numeric seconds part makes the constructor throw FormatException.
            Assert.Throws<FormatException>(() => new Script(new[] { "1:x:0", "0:2:0", "Hi" }));
        }

        [Fact]
        public void TimeSpanConverter_DropsTheFirstThreeCharacters_OfASpanOverOneDay()
        {
            var converter = new TimeSpanConverter();

            // "00:01:23" loses its first three characters, "00:", and becomes "01:23".
            Assert.Equal("01:23", converter.Convert(new TimeSpan(0, 0, 1, 23), typeof(string), null, ""));
            // With one day the span prints as "1.00:01:23", and dropping "1.0" leaves "0:01:23".
            Assert.Equal("0:01:23", converter.Convert(new TimeSpan(1, 0, 1, 23), typeof(string), null, ""));
        }

        // The records the segment page writes (View, SegmentWatch, PracticeVideo, PracticeQuestion)
        // are the ones the mode rule counts, so the mode moves on. An unwatched segment is in the
        // stage the page checks as Practice.
        [Theory]
        [InlineData(new LearningTypes[0], SegmentViewModes.Practice)]
        [InlineData(new[] { LearningTypes.View, LearningTypes.Repeat }, SegmentViewModes.Listening)]
        [InlineData(new[] { LearningTypes.View, LearningTypes.SegmentWatch }, SegmentViewModes.Speaking)]
        [InlineData(new[] { LearningTypes.PracticeVideo, LearningTypes.PracticeVideo }, SegmentViewModes.Speaking)]
        [InlineData(new[] { LearningTypes.View, LearningTypes.View, LearningTypes.PracticeQuestion }, SegmentViewModes.Open)]
        public void Mode_MovesOnFromTheLearningRecords(LearningTypes[] written, SegmentViewModes expected)
        {
            // Only Type is set on each record, so the mode depends on nothing else.
            var records = written.Select(t => new LearningRecord { Type = t }).ToList();

            // For example, View plus Repeat gives Listening, a PracticeQuestion gives Open, and no
            // records gives Practice.
            Assert.Equal(expected, LearningRepository.GetModeFromRecords(records));
        }
    }
}
