using System;
using System.Collections.Generic;
using System.IO;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// One timed line of a segment's script file.
    /// </summary>
    public class SubtitleItem
    {
        public TimeSpan StartOffset { get; set; }
        public TimeSpan EndOffset { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Reads a segment's script file (Video.ScriptFileName, a .csv): one line per sentence,
    /// "start,end,text", each time minutes:seconds:milliseconds as Script reads it, e.g.
    /// "0:1:500,0:4:0,Hi, Brian." Commas after the second one belong to the text; a text in
    /// double quotes loses the quotes. Blank lines and a heading line (not starting with a digit)
    /// are skipped.
    /// </summary>
    public class SubtitleParser
    {
        public List<SubtitleItem> Parse(Stream stream)
        {
            var items = new List<SubtitleItem>();
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || !char.IsDigit(line[0]))
                        continue;
                    var parts = line.Split(new[] { ',' }, 3);
                    if (parts.Length < 3)
                        continue;
                    var text = parts[2].Trim();
                    if (text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))
                        text = text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
                    var script = new Script(new[] { parts[0].Trim(), parts[1].Trim(), text });
                    items.Add(new SubtitleItem
                    {
                        StartOffset = script.StartTime,
                        EndOffset = script.EndTime,
                        Text = script.CaptionText
                    });
                }
            }
            return items;
        }
    }
}
