/*
 * Builds a phone number string by putting its parts into a pattern.
 */
namespace Sitecore.ObdeFen.Demo.Extensions
{
  using Sitecore.XConnect.Collection.Model;

  public static class PhoneNumberExtensions
  {
    public static string ToFormattedString(this PhoneNumber phoneNumber, string format)
    {
      var formatted = format;
      // The replacements run in order, so the default pattern ccen gives the country code, then
      // the extension, then the number.
      formatted = formatted.Replace("cc", phoneNumber.CountryCode);
      formatted = formatted.Replace("e", phoneNumber.Extension);
      formatted = formatted.Replace("n", phoneNumber.Number);
      return formatted;
    }

    public static string ToFormattedString(this PhoneNumber phoneNumber)
    {
      return phoneNumber.ToFormattedString("ccen");
    }
  }
}
