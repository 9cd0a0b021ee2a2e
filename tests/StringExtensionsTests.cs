/*
 * Tests the string extensions: changing the first letter, indenting, and replacing with a chosen
 * comparison, including null and empty arguments.
 */
namespace Sitecore.ObdeFen.Demo.Extensions.Tests
{
  using System;
  using Xunit;

  public class StringExtensionsTests
  {
    [Theory]
    [InlineData("", "")]
    [InlineData("a", "A")]
    [InlineData("word", "Word")]
    public void StringHelpers_ChangeTheFirstLetterAndIndent(string lower, string upper)
    {
      Assert.Equal(upper, lower.ToFirstLetterUpper());
      Assert.Equal(lower, upper.ToFirstLetterLower());
      Assert.Equal("  " + lower, lower.Indent(2));
    }

    [Theory]
    [InlineData("aAa", "a", "b", StringComparison.Ordinal, "bAb")]
    [InlineData(null, "a", "b", StringComparison.Ordinal, null)]
    [InlineData("abc", "", "x", StringComparison.Ordinal, "abc")]
    [InlineData("abc", "b", null, StringComparison.Ordinal, "abc")]
    [InlineData("aaa", "aa", "b", StringComparison.Ordinal, "ba")]
    public void Replace_UsesTheComparisonAndGuardsItsArguments(string str, string oldValue, string newValue, StringComparison comparison, string expected)
    {
      Assert.Equal(expected, str.Replace(oldValue, newValue, comparison));
    }

    [Fact]
    public void ReplaceIgnoreCase_ReplacesMixedCase()
    {
      // Every case variant of "ab" is replaced: "aB", "Ab" and "ab" each become "x".
      Assert.Equal("x-x-x", "aB-Ab-ab".ReplaceIgnoreCase("ab", "x"));
    }
  }
}
