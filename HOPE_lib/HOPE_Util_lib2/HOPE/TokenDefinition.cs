using System.Collections.Generic;

namespace HOPE_Util_lib2.HOPE {

    /// <summary>
    /// Represent a way of parsing a string and emit a Token used to parse the string.
    /// </summary>
    public class TokenDefinition {
        /// <summary>
        /// Regular expression used to define a token in an input string.
        /// </summary>
        private System.Text.RegularExpressions.Regex _regex;

        /// <summary>
        /// Token to be returned if a match is found by the regular expression.
        /// </summary>
        private readonly TokenType _returnsToken;

        /// <summary>
        /// Lower values win when two definitions match at the same start index; see
        /// PrecedenceBasedRegexTokenizer.Tokenize.
        /// </summary>
        private readonly int _precedence;

        public TokenDefinition(TokenType returnsToken, string regexPattern, int precedence) {
            // IgnoreCase lets "AND" and "And" match the "and" pattern too. Compiled makes
            // construction slower in exchange for faster matching.
            _regex = new System.Text.RegularExpressions.Regex(regexPattern, System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            _returnsToken = returnsToken;
            _precedence = precedence;
        }

        /// <summary>
        /// Looks at the inputString and returns a TokenMatch if a string matches the regular expression for this object.
        /// </summary>
        /// <param name="inputString">String to found a match in.</param>
        /// <returns>If a character matches returns a sequence with a TokenMatch in the input string.</returns>
        public IEnumerable<TokenMatch> FindMatches(string inputString) {
            // Matches within one definition never overlap. Overlaps between different definitions
            // are resolved by the tokenizer.
            var matches = this._regex.Matches(inputString);

            // This is an iterator, so Matches only runs once the sequence is first enumerated.
            for (int i = 0; i < matches.Count; i++) {
                yield return new TokenMatch() {
                    StartIndex = matches[i].Index,
                    EndIndex = matches[i].Index + matches[i].Length,
                    TokenType = this._returnsToken,
                    Value = matches[i].Value,
                    Precedence = this._precedence
                };
            }
        }
    }
}
