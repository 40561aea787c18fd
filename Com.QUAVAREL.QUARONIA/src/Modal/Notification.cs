/*
 * A notification with a generated Guid key, a type, a status, a creation time, display text and a
 * free-form Data string.
 */
using System;

namespace Com.QUAVAREL.QUARONIA.Modal
{
    public class Notification
    {
        [System.ComponentModel.DataAnnotations.KeyAttribute]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public Guid ID { get; set; }
        public NotificationTypes Type { get; set; }
        public NotificationStats Stat { get; set; }
        public DateTime CreateDateTime { get; set; }
        public string TextContent { get; set; }
        /// <summary>
        /// Data has no length limit and no declared format on this class.
        /// </summary>
        public string Data { get; set; }
    }
}
