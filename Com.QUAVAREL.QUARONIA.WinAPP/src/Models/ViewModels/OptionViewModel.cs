/*
 * Represents one answer option of a question: the answer's fields plus four display flags for
 * header, selection and correct or wrong marking. Only the flags notify bindings through
 * SetProperty; the copied answer fields are plain properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Windows.ApplicationModel.Resources;
using Newtonsoft.Json;
using System.Reflection;
using System.Runtime.CompilerServices;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class OptionViewModel : BindableBase
    {
        private bool showHeader, isSelected, showCorrect, showWrong;

        /// <summary>
        /// Leaves every flag false and every answer field at its default.
        /// </summary>
        public OptionViewModel()
        {

        }

        /// <summary>
        /// Copies the answer's fields and turns the header on.
        /// </summary>
        public OptionViewModel(Modal.Answer data)
        {
            var loader = new ResourceLoader();
            string ServerPath = App.FileHost;
            this.Id = data.Id;
            this.AnswerText = data.AnswerText;
            this.IsAnswer = data.IsAnswer;
            this.AnswerOrder = data.AnswerOrder;
            this.AnswerImage = "ms-appdata:///local/" + data.AnswerImage;
            this.QuestionId = data.QuestionId;

            showHeader = true;
        }

        /// <summary>
        /// Key and DatabaseGenerated are metadata for data-access code; they have no effect when
        /// the property is set directly.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// The length and required limits are annotations read by a validator, not checks made by
        /// this setter.
        /// </summary>
        [StringLength(100)]
        [Required]
        public string AnswerText { get; set; }

        public bool IsAnswer { get; set; }

        public int? AnswerOrder { get; set; }

        public string AnswerImage { get; set; }

        public string AnswerAudio { get; set; }

        public Guid QuestionId { get; set; }

        public bool ShowHeader
        {
            get { return showHeader; }
            set { SetProperty(ref showHeader, value); }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { SetProperty(ref isSelected, value); }
        }

        public bool ShowCorrect
        {
            get { return showCorrect; }
            set { SetProperty(ref showCorrect, value); }
        }

        public bool ShowWrong
        {
            get { return showWrong; }
            set { SetProperty(ref showWrong, value); }
        }

        /// <summary>
        /// Copies each non-null public property of the source onto this object; SetValue throws
        /// unless the source is this type or a base of it.
        /// </summary>
        private void initInhertedProperties(object baseClassInstance)
        {
            foreach (PropertyInfo prop in baseClassInstance.GetType().GetProperties())
            {
                object newValue = prop.GetValue(baseClassInstance, null);
                if (newValue != null)
                {
                    prop.SetValue(this, newValue, null);
                }
            }
        }
    }
}
