/*
 * Holds one timed caption line with a database-generated Guid key. It can be built from string
 * fields whose first two entries are times and whose third is the caption.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models
{
    public class Script
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public Guid ID { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public string CaptionText { get; set; }
        public string LocalFileName { get; set; }
        public int Order { get; set; }

        public Script()
        { }

        /// <summary>
        /// Expects at least three entries; LocalFileName and Order are left unset.
        /// </summary>
        public Script(string[] arrayData)
        {
            //10:00:0,15:23:3

            string[] stArray = arrayData[0].Split(':');
            // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds, so
            // "15:23:3" gives 15 min 23 s 3 ms, not 3 tenths; a non-numeric part throws
            // FormatException.
            StartTime = new TimeSpan(0, 0, int.Parse(stArray[0]), int.Parse(stArray[1]), int.Parse(stArray[2]));

            string[] etArray = arrayData[1].Split(':');
            EndTime = new TimeSpan(0, 0, int.Parse(etArray[0]), int.Parse(etArray[1]), int.Parse(etArray[2]));

            CaptionText = arrayData[2];
        }
    }
}
