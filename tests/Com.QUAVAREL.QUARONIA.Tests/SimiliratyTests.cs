/*
 * Checks that Similiraty.CompareString picks the expected answer closest to the recognised speech,
 * ignoring case, and returns null when speech is too far from every answer.
 */
using System;
using System.Collections.Generic;
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.WinAPP.Helpers;
using Xunit;

namespace Com.QUAVAREL.QUARONIA.Tests
{
    public class SimiliratyTests
    {
        /// <summary>
        /// Each answer gets a fresh Id and only its text.
        /// </summary>
        static List<Answer> Answers(params string[] texts)
        {
            var list = new List<Answer>();
            foreach (var t in texts) list.Add(new Answer { Id = Guid.NewGuid(), AnswerText = t });
            return list;
        }

        [Fact]
        public void SpokenAnswerMatchesTheClosestExpectedAnswerIgnoringCase()
        {
            var answers = Answers("Good morning", "She goes to school every day", "I like apples");

            var best = Similiraty.CompareString(answers, "she go to school every day");

            // Assert.Same requires the very instance from the list to be returned, not an equal
            // copy.
            Assert.Same(answers[1], best);
        }

        [Fact]
        public void SpeechFurtherThan25EditsIsNotRecognised()
        {
            var answers = Answers("Good morning");

            // This sentence is far more than 25 edits from "Good morning", so no answer is
            // returned.
            Assert.Null(Similiraty.CompareString(answers, "the weather was terrible yesterday afternoon"));
        }
    }
}
