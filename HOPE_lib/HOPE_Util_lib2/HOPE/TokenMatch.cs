namespace HOPE_Util_lib2.HOPE
{
    /// <summary>
    /// Represents a unique match of a token definition and TokenizableString.
    /// </summary>
    public class TokenMatch
    {
        /// <summary>
        /// Name of the Token to return if a match is found.
        /// </summary>
        public TokenType TokenType { get; set; }

        /// <summary>
        /// Value of the token. This is really only needed for string values, but is filled in
        /// for all token types.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Index where the token match begins in tokenizable string.
        /// </summary>
        public int StartIndex { get; set; }

        /// <summary>
        /// Index where the token match ends in tokenizable string.
        /// </summary>
        public int EndIndex { get; set; }

        /// <summary>
        /// Copied from the definition. The lowest value wins among matches sharing a StartIndex.
        /// EndIndex is exclusive: StartIndex 4 with length 3 gives 7.
        /// </summary>
        public int Precedence { get; set; }
    }
}
