namespace ZALTANO
{
  /// <summary>
  /// String extensions
  /// </summary>
  public static class StringExtensions
  {
    /// <summary>
    /// Replace all occurancies of oldString with newString using supplied string comparison
    /// </summary>
    /// <param name="source">The string to work on</param>
    /// <param name="oldString">String to be replaced</param>
    /// <param name="newString">String to be inserted</param>
    /// <param name="comp">Method to compare string</param>
    /// <returns>A string with replacements</returns>
    public static string Replace(this string source, string oldString, string newString, System.StringComparison comp) 
    {
        // A null or empty oldString returns source unchanged before source is used.
        if (string.IsNullOrEmpty(oldString))
            return source;

        int index = source.IndexOf(oldString, comp);
        bool foundOldString = index >= 0;

        // Replace all occurences
        while (foundOldString)
        {
            source = source.Remove(index, oldString.Length);
            source = source.Insert(index, newString);
            // Searching resumes after the inserted text, so a newString that contains oldString
            // cannot loop. Ignoring case, "aA" with "a" replaced by "aa" gives "aaaa".
            index = source.IndexOf(oldString, index + newString.Length, comp);
            foundOldString = index >= 0;
        }

        return source;
    }
  }
}
