namespace HOPE_Util_lib2.HOPE
{
    /// <summary>
    /// Represents a token matched after scanning a hopescript
    /// </summary>
    public class DslToken
    {
        /// <summary>
        /// Constructor initializes name to TokenType provided and value is empty string.
        /// </summary>
        /// <param name="tokenType">Type of token to create</param>
        public DslToken(TokenType tokenType)
        {
            this.TokenType = tokenType;
            // A token built this way never has a null Value.
            this.Value = string.Empty;
        }

        /// <summary>
        /// Constructs a token with a name and value of the token that represents.
        /// </summary>
        /// <param name="tokenType">Type of token to create</param>
        /// <param name="value">Value of token.</param>
        public DslToken(TokenType tokenType, string value)
        {
            this.TokenType = tokenType;
            this.Value = value;
        }

        /// <summary>
        /// Name of the token. This is the type of token being represented and has a corresponding
        /// name in the grammar.
        /// </summary>
        public TokenType TokenType { get; set; }

        /// <summary>
        /// Value of the token. In most cases this will be a string.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Copies both properties into a new token. Changing the copy's TokenType or Value leaves
        /// this token unchanged.
        /// </summary>
        public DslToken Clone()
        {
            return new DslToken(this.TokenType, this.Value);
        }
    }
}
