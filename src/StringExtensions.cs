/*
 * String helpers for indenting, changing the case of the first letter, and replacing text under a
 * chosen comparison; ReplaceIgnoreCase passes its work to that Replace.
 */
namespace Sitecore.ObdeFen.Demo.Extensions
{
  using System;
  using System.Text;

  public static class StringExtensions
  {
    public static string Indent(this string str, int count)
    {
      // Adds count spaces, for example Indent("x", 2) gives "  x"; PadLeft throws if count is
      // negative.
      return "".PadLeft(count) + str;
    }

    public static string ToFirstLetterUpper(this string str)
    {
      switch (str.Length)
      {
        case 0:
          return "";
        case 1:
          return char.ToUpper(str[0]).ToString();
        default:
          return char.ToUpper(str[0]) + str.Substring(1);
      }
    }

    public static string ToFirstLetterLower(this string str)
    {
      switch (str.Length)
      {
        case 0:
          return "";
        case 1:
          return char.ToLower(str[0]).ToString();
        default:
          return char.ToLower(str[0]) + str.Substring(1);
      }
    }

    public static string ReplaceIgnoreCase(this string str, string oldValue, string newValue)
    {
      return str.Replace(oldValue, newValue, StringComparison.CurrentCultureIgnoreCase);
    }

    public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
    {
      if (str == null)
      {
        return null;
      }

      // An empty or null oldValue, or a null newValue, returns the input unchanged.
      if (string.IsNullOrEmpty(oldValue))
      {
        return str;
      }

      if (newValue == null)
      {
        return str;
      }

      var result = new StringBuilder();
      var previousIndex = 0;
      var index = str.IndexOf(oldValue, comparison);
      while (index != -1)
      {
        result.Append(str.Substring(previousIndex, index - previousIndex));
        result.Append(newValue);
        // The search resumes after each match, so inserted text is never searched again; "aAa"
        // with "a" replaced by "b" ignoring case gives "bbb".
        index += oldValue.Length;

        previousIndex = index;
        index = str.IndexOf(oldValue, index, comparison);
      }
      // Appends the text after the last match, or the whole string when nothing matched.
      result.Append(str.Substring(previousIndex));
      return result.ToString();
    }
  }
}
