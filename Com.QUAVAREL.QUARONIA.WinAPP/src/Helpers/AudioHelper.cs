using System;
using System.Linq;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Helpers
{
    /// <summary>
    /// Text comparison helpers for spoken answers.
    /// </summary>
    public static class AudioHelper
    {
        /// <summary>
        /// Returns the number of single-character insertions, deletions and substitutions that turn
        /// first into second; for example "kitten" to "sitting" gives 3. Comparison is
        /// case-sensitive and uses time and memory proportional to the product of the two lengths.
        /// </summary>
        public  static int LevenshteinDistance(string first, string second)
        {
            if (first == null)
                throw new ArgumentNullException("first");
            if (second == null)
                throw new ArgumentNullException("second");

            var m = first.Length;
            var n = second.Length;
            var matrix = new int[m + 1, n + 1];

            // First calculation, if one entry is empty return full length
            if (m == 0)
                return n;
            // With one side empty the distance is the other side's length, e.g. "" to "abc" gives
            // 3.
            if (n == 0)
                return m;

            // Initialization of matrix with row size m and columns size n
            for (var i = 0; i <= m; matrix[i, 0] = i++)
            {
            }
            // The first row and column hold the cost of building a prefix from nothing, 0, 1, 2
            // and so on.
            for (var j = 0; j <= n; matrix[0, j] = j++)
            {
            }

            // Calculate rows and collumns distances
            for (var i = 1; i <= m; i++)
            {
                for (var j = 1; j <= n; j++)
                {
                    // Compares one character at a time; a match costs nothing and a mismatch costs
                    // one substitution.
                    var cost = second.Substring(j - 1, 1) == first.Substring(i - 1, 1) ? 0 : 1;

                    // Each cell takes the cheapest of a deletion, an insertion, or a match or
                    // substitution from the diagonal.
                    matrix[i, j] = Math.Min(
                        Math.Min(matrix[i - 1, j] + 1, matrix[i, j - 1] + 1),
                        matrix[i - 1, j - 1] + cost);
                }
            }
            // return result
            return matrix[m, n];
        }
    }
}
