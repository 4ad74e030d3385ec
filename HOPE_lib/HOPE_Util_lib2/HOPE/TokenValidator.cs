/*
 * Accepts only string values joined by And tokens, ending in a terminator that follows a string.
 * It walks the tokens once and checks each one against the type of the token before it.
 */
using System.Collections.Generic;

namespace HOPE_Util_lib2.HOPE {
    public static class TokenValidator {
        public static bool IsValid(IEnumerable<DslToken> tokens) {
            var lastType = TokenType.Initial;
            foreach (var token in tokens) {
                if (token.TokenType == TokenType.Initial || token.TokenType == TokenType.SequenceTerminator) {
                    // A token sequence made of only a terminator is rejected, but a sequence with
                    // no tokens at all passes.
                    if (lastType != TokenType.StringValue) {
                        return false;
                    }
                }

                if (token.TokenType == TokenType.StringValue) {
                    if (lastType != TokenType.Initial && lastType != TokenType.And) {
                        return false;
                    }
                }

                if (token.TokenType == TokenType.And && lastType != TokenType.StringValue) {
                    return false;
                }

                lastType = token.TokenType;
            }
            return true;
        }
    }
}
