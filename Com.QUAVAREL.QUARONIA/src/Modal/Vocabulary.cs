/*
 * A vocabulary entry with a required word and code, English and Chinese descriptions, a sample
 * sentence, a pronunciation file path, a type and an image file name. VocabularyVideo joins each
 * word to videos, and Video keeps the matching VocabularyVideos collection.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Modal
{

    public class Vocabulary
    {
        /// <summary>
        /// 資料編號
        /// 資料表:Vocabulary
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// 單字
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Value { get; set; }

        /// <summary>
        /// 單字編號
        /// </summary>
        [StringLength(100)]
        [Required]
        public string No { get; set; }

        /// <summary>
        /// 單字英文描述
        /// </summary>
        [StringLength(4000)]
        public string Description { get; set; }

        /// <summary>
        /// 單字中文描述
        /// </summary>
        [StringLength(4000)]
        public string ChineseDescription { get; set; }

        /// <summary>
        /// 單字範例句
        /// </summary>
        [StringLength(4000)]
        public string SampleSentence { get; set; }

        /// <summary>
        /// 單字發音檔路徑
        /// </summary>
        [StringLength(255)]
        public string SnetenceFileName { get; set; }

        /// <summary>
        /// 最後修改時間
        /// </summary>
        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// 單字類型
        /// </summary>
        public VocabularyType Type { get; set; }

        /// <summary>
        /// 單字圖檔
        /// </summary>
        [StringLength(255)]
        public string SupportFileName { get; set; }

        /// <summary>
        /// The collection starts as an empty List, so a new entry can take links straight away.
        /// JsonIgnore drops it from JSON, which cuts the cycle from Vocabulary to VocabularyVideo
        /// and back to Vocabulary.
        /// </summary>
        [JsonIgnore]
        public virtual ICollection<VocabularyVideo> VocabularyVideos { get; set; } = new List<VocabularyVideo>();
    }

    /// <summary>
    /// 單字與影片多對多的關聯Entity
    /// </summary>
    public class VocabularyVideo
    {
        /// <summary>
        /// 單字編號
        /// </summary>
        public Guid VocabularyId { get; set; }
        /// <summary>
        /// VocabularyId and VideoId pair the two navigations; one row means one word is linked to
        /// one video.
        /// </summary>
        public Vocabulary Vocabulary { get; set; }

        /// <summary>
        /// 影片編號
        /// </summary>
        public Guid VideoId { get; set; }
        /// <summary>
        /// Video.VocabularyVideos lists these same rows from the video side.
        /// </summary>
        public Video Video { get; set; }
    }
}
