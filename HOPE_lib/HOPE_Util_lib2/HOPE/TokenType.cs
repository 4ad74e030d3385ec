/*
 * Names four token kinds: And, StringValue, SequenceTerminator and Initial.
 */
namespace HOPE_Util_lib2.HOPE
{
  public enum TokenType { And, StringValue, SequenceTerminator, Initial };

}
