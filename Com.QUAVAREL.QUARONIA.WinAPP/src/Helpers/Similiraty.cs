/*
 * Matches spoken text against expected answers using a case-insensitive Levenshtein edit distance,
 * which every CompareString overload gets from levenshteinDistance. The list overloads score each
 * candidate by Id and pick the first one with the smallest distance. They reject the match when
 * that distance exceeds 25. The TextBlock overloads also fill the TextBlock with one coloured Run
 * per word plus a space Run, and they turn the distance into a percentage score. When no TextBlock
 * is given, they build a red apology TextBlock instead.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    public static class Similiraty
    {
        /// <summary>
        /// Keys each view model's distance by its DataContext Id and returns the view model with
        /// the smallest distance. Ties go to the earliest entry, because FirstOrDefault scans in
        /// order. An empty list makes Min throw InvalidOperationException.
        /// </summary>
        public static AnswerViewModel CompareString(List<AnswerViewModel> comparator, string comparatee)
        {
            List<KeyValuePair<Guid, int>> similiraty = new List<KeyValuePair<Guid, int>>();
            comparator.ForEach(s => similiraty.Add(new KeyValuePair<Guid, int>(s.DataContext.Id, levenshteinDistance(s.DataContext.AnswerText, comparatee))));

            string comparateeSentence = comparatee;
            int minDiffer = similiraty.Min(kv => kv.Value);
            KeyValuePair<Guid, int> selectedAnswer = similiraty.FirstOrDefault(kv => kv.Value == minDiffer);
            // Distance
            if (minDiffer > 25)
            { // Unavailable
                return null;
            }
            return comparator.FirstOrDefault(am => am.DataContext.Id == selectedAnswer.Key);
        }

        /// <summary>
        /// Scores one expected sentence against the spoken text. It returns default (0, null) when
        /// the distance exceeds 25 or the spoken text's length; otherwise it returns the score and
        /// the TextBlock.
        /// </summary>
        public static KeyValuePair<int,TextBlock> CompareString(string comparator, string comparatee, TextBlock answerTextBlock)

        {
            // Distance
            int distance = levenshteinDistance(comparator, comparatee);
            if (distance > 25)
            { // Unavailable
                return new KeyValuePair<int, TextBlock>();
            }

            // Example: spoken "yes" (length 3) at distance 5 is rejected here even though 5 is
            // within 25.
            if (distance > comparatee.Length)
            {
                return new KeyValuePair<int, TextBlock>();
            }


            string[] keyword = comparator.Split(' ');
            string[] originalSentence = comparatee.Split(' ');
            // Walks the spoken words. A word is green only if it exactly equals an expected word,
            // case included, unlike the lowercased distance.
            for (int indexA = 0; indexA < originalSentence.Length; indexA++)
            {
                Run r = new Run();
                r.FontSize = 30;
                r.Text = originalSentence[indexA];
                if (!keyword.Contains(originalSentence[indexA]))
                {
                    r.Foreground = new SolidColorBrush(Colors.Orange);
                }
                else
                {
                    r.Foreground = new SolidColorBrush(Colors.Green);
                }
                answerTextBlock?.Inlines.Add(r);

                Run space = new Run();
                space.FontSize = 30;
                space.Text = " ";
                answerTextBlock?.Inlines.Add(space);
            }
            // Without a TextBlock the Runs were dropped, and a red apology TextBlock is returned
            // in the pair instead.
            if (answerTextBlock is null)
            {
                answerTextBlock = new TextBlock();
                answerTextBlock.FontSize = 30;
                answerTextBlock.Text = "Sorry! Can't recognize your speaking!";
                answerTextBlock.Foreground = new SolidColorBrush(Colors.Red);
            }
            double len = comparator.Length;
            // The score is 100 minus the distance as a truncated percentage of the expected
            // length: distance 5 on 20 characters gives 25, so the score is 75.
            double perc = distance / len * 100;
            return new KeyValuePair<int, TextBlock>(100 - (int)perc, answerTextBlock);
        }

        /// <summary>
        /// Uses the same selection as the view-model overload, over Answer Id and AnswerText, and
        /// returns null when the best distance exceeds 25.
        /// </summary>
        public static Answer CompareString(List<Answer> comparator, string comparatee)
        {
            List<KeyValuePair<Guid,int>> similiraty = new List<KeyValuePair<Guid, int>>();
            comparator.ForEach(s => similiraty.Add(new KeyValuePair<Guid, int>(s.Id, levenshteinDistance(s.AnswerText, comparatee))));

            string comparateeSentence = comparatee;
            int minDiffer = similiraty.Min(kv => kv.Value);
            KeyValuePair<Guid, int> selectedAnswer = similiraty.FirstOrDefault(kv => kv.Value == minDiffer);
            // Distance
            if (minDiffer > 25)
            { // Unavailable
                return null;
            }
            return comparator.FirstOrDefault(am => am.Id == selectedAnswer.Key);
        }

        /// <summary>
        /// Picks the closest Answer, colours its words into answerTextBlock and returns it with a
        /// score. Both rejection paths yield (null, 0).
        /// </summary>
        public static KeyValuePair<Answer,int> CompareString(List<Answer> comparator,ref TextBlock answerTextBlock, string comparatee)
        {
            List<KeyValuePair<Guid, int>> similiraty = new List<KeyValuePair<Guid, int>>();
            comparator.ForEach(s => similiraty.Add(new KeyValuePair<Guid, int>(s.Id, levenshteinDistance(s.AnswerText, comparatee))));

            string comparateeSentence = comparatee;
            int minDiffer = similiraty.Min(kv => kv.Value);
            KeyValuePair<Guid, int> selectedAnswer = similiraty.FirstOrDefault(kv => kv.Value == minDiffer);
            // Distance
            if (minDiffer > 25)
            { // Unavailable
                return new KeyValuePair<Answer, int>();
            }

            if (minDiffer > comparatee.Length)
            {
                return new KeyValuePair<Answer, int>(null, 0);
            }

            string[] keyword = comparator.FirstOrDefault(am => am.Id == selectedAnswer.Key).AnswerText.Split(' ');
            string[] originalSentence = comparatee.Split(' ');
            
            double fontsize = 30;
            // Answers longer than 60 characters are drawn at font size 20 instead of 30.
            if (comparator.FirstOrDefault(am => am.Id == selectedAnswer.Key).AnswerText.Length > 60)
            {
                fontsize = 20;
            }
            // Walks the answer's words rather than the spoken ones. A word is green when it occurs
            // anywhere in the spoken text as a case-sensitive substring, so "he" matches if "the"
            // was spoken.
            for (int indexA = 0; indexA < keyword.Length; indexA++)
            {
                Run r = new Run();
                r.FontSize = fontsize;
                r.Text = keyword[indexA];
                if (!comparatee.Contains(keyword[indexA]))
                {
                    r.Foreground = new SolidColorBrush(Colors.Orange);
                }
                else
                {
                    r.Foreground = new SolidColorBrush(Colors.Green);
                }
                answerTextBlock?.Inlines.Add(r);

                Run space = new Run();
                space.FontSize = fontsize;
                space.Text = " ";
                answerTextBlock?.Inlines.Add(space);
            }
            // Because the parameter is ref, the caller's variable receives this apology TextBlock.
            if (answerTextBlock is null)
            {
                answerTextBlock = new TextBlock();
                answerTextBlock.FontSize = 30;
                answerTextBlock.Text = "Sorry! Can't recognize your speaking!";
                answerTextBlock.Foreground = new SolidColorBrush(Colors.Red);
            }
            double len = comparator.FirstOrDefault(am => am.Id == selectedAnswer.Key).AnswerText.Length;
            // The percentage is based on the selected answer's length: distance 6 on a
            // 30-character answer gives 20, so the score is 80.
            double perc = minDiffer / len * 100;
            int score = 100 - (int)perc;
            return new KeyValuePair<Answer, int>(comparator.FirstOrDefault(am => am.Id == selectedAnswer.Key), score);
        }

        /// <summary>
        /// Counts the fewest single-character insertions, deletions and substitutions that turn one
        /// lowercased string into the other; for example, "kitten" to "sitting" is 3. Null
        /// arguments throw ArgumentNullException.
        /// </summary>
        private static int levenshteinDistance(string first, string second)
        {
            if (first == null)
                throw new ArgumentNullException("first");
            first = first.ToLower();
            
            if (second == null)
                throw new ArgumentNullException("second");
            second = second.ToLower();
            int fLen = first.Length;
            int sLen = second.Length;

            int[,] matr = new int[fLen + 1, sLen + 1];

            if (fLen == 0)
                return sLen;

            if (sLen == 0)
                return fLen;

            // Cell [i, j] holds the distance between the first i characters of first and the first
            // j characters of second. Row and column zero hold the cost of building a prefix from
            // nothing.
            for (int fIndex = 0; fIndex <= fLen; fIndex++)
                matr[fIndex, 0] = fIndex;

            for (int sIndex = 0; sIndex <= sLen; sIndex++)
                matr[0, sIndex] = sIndex;

            for (int fIndex = 1; fIndex <= fLen; fIndex++)
            {
                for (int sIndex = 1; sIndex <= sLen; sIndex++)
                {
                    int cost = second.Substring(sIndex - 1, 1) == first.Substring(fIndex - 1, 1) ? 0 : 1;
                    // Takes the cheapest of a deletion, an insertion, or a substitution, which is
                    // free when the characters match.
                    matr[fIndex, sIndex] = Math.Min(Math.Min(matr[fIndex - 1, sIndex] + 1,
                                                          matr[fIndex, sIndex - 1] + 1),
                                                          matr[fIndex - 1, sIndex - 1] + cost);
                }
            }
            if (matr[fLen, sLen] < 0) matr[fLen, sLen] *= -1;
            // Results above 100 are reported as 100.
            if (matr[fLen, sLen] > 100) matr[fLen, sLen] = 100;
            return matr[fLen, sLen];
        }
    }
}
