using System;
using System.Collections.Generic;
using Com.QUAVAREL.QUARONIA.Modal;
using Windows.UI.Xaml.Controls;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// Plays the spoken guide that comes before each question of an exam.
    /// </summary>
    public static class AudioManager
    {
        /// <summary>
        /// One guide clip per question type, keyed by the real type, so every second name of a
        /// type finds the same clip.
        /// </summary>
        private static readonly Dictionary<QuestionTypes, string> guideClips = new Dictionary<QuestionTypes, string>
        {
            { QuestionTypes.Cloze, "/Assets/Guide_Cloze.mp3" },
            { QuestionTypes.PictureCloze, "/Assets/Guide_PictureCloze.mp3" },
            { QuestionTypes.SpeechRecognitionCloze, "/Assets/Guide_SpeechRecognitionCloze.mp3" },
            { QuestionTypes.Reform, "/Assets/Guide_Reform.mp3" },
            { QuestionTypes.SpeechRecognitionAnswering, "/Assets/Guide_SpeechRecognitionAnswering.mp3" },
            { QuestionTypes.SpeechRecognitionInteractiveAnswer, "/Assets/Guide_SpeechRecognitionInteractiveAnswer.mp3" },
            { QuestionTypes.Choices, "/Assets/Guide_Choices.mp3" },
            { QuestionTypes.SpeechRecognitionChoices, "/Assets/Guide_SpeechRecognitionChoices.mp3" },
            { QuestionTypes.SpeechRecognitionReadingSentence, "/Assets/Guide_SpeechRecognitionReadingSentence.mp3" },
            { QuestionTypes.PictureChoices, "/Assets/Guide_PictureChoices.mp3" }
        };

        /// <summary>
        /// Plays the guide clip of the question type on the given player; the caller starts the
        /// question from the player's MediaEnded, so a type without its own clip plays the beep.
        /// </summary>
        public static void PlayGuidedAudio(QuestionTypes questionType, MediaElement player, Uri baseUri)
        {
            string clip;
            if (!guideClips.TryGetValue(questionType, out clip))
            {
                clip = "/Assets/censor-beep-01.mp3";
            }
            player.Source = new Uri(baseUri, clip);
            player.Play();
        }
    }
}
