/*
 * Splits a script into tokens. It collects the regex matches of every definition, groups them by
 * start index, and keeps the match with the lowest precedence at each index. A match that starts
 * inside the previous kept match is dropped. Text that no definition matches is skipped without
 * error. The sequence always ends with a SequenceTerminator token.
 */
using System.Collections.Generic;
using System.Linq;

namespace HOPE_Util_lib2.HOPE
{
    public class PrecedenceBasedRegexTokenizer
    {
        private List<TokenDefinition> _tokenDefinitions;

        public PrecedenceBasedRegexTokenizer()
        {
            this._tokenDefinitions = new List<TokenDefinition>();
            this._tokenDefinitions.Add(new TokenDefinition(TokenType.And, "and", 1));
            this._tokenDefinitions.Add(new TokenDefinition(TokenType.StringValue, "'([^']*)'", 1));
        }

        public IEnumerable<DslToken> Tokenize(string text)
        {
            var tokenMatches = this.FindTokenMatches(text);
            var groupedByIndex = tokenMatches.GroupBy(x => x.StartIndex).OrderBy(x => x.Key).ToList();

            TokenMatch lastMatch = null;
            for (int i = 0; i < groupedByIndex.Count; i++)
            {
                // get the best match at this index
                var bestMatch = groupedByIndex[i].OrderBy(x => x.Precedence).First();

                // skip the overlapping string
                if (lastMatch != null && bestMatch.StartIndex < lastMatch.EndIndex) { continue; } 

                yield return new DslToken(bestMatch.TokenType, bestMatch.Value);                

                lastMatch = bestMatch;
            }

            // add a final eof token to tell the parser that the sequence is complete
            yield return new DslToken(TokenType.SequenceTerminator);
        }

        private List<TokenMatch> FindTokenMatches(string text)
        {
            var results = new List<TokenMatch>();
            foreach (var tokenDefinition in this._tokenDefinitions)
            {
                results.AddRange(tokenDefinition.FindMatches(text).ToList());
            }

            return results;
        }
    }

}
