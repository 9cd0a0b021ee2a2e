/*
 * Extension methods that read the phone number and personal information facets of an xConnect
 * contact. Each checks whether the contact was loaded with that facet key expanded. If not, it
 * fetches the contact again through the activity services' collection client, asking for just that
 * facet, and blocks until the call finishes.
 */
namespace Sitecore.ObdeFen.Demo.Extensions
{
  using Sitecore.Xdb.MarketingAutomation.Core.Activity;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Collection.Model;
  using System.Linq;

  public static class ContactExtensions
  {
    /// <summary>
    /// Gets the phone number list facet from the contact
    /// </summary>
    public static PhoneNumberList PhoneNumberListFacet(this Contact contact, IActivityServices services)
    {
      if (!contact.ExpandOptions.FacetKeys.Contains(PhoneNumberList.DefaultFacetKey))
      {
        var options = new ContactExpandOptions(new[] { PhoneNumberList.DefaultFacetKey });
        // The reloaded contact replaces only the local parameter, so the caller's object still
        // lacks the facet and a later call fetches again.
        contact = services.Collection.GetContactAsync(contact, options).ConfigureAwait(false).GetAwaiter().GetResult();
      }

      return contact.GetFacet<PhoneNumberList>(PhoneNumberList.DefaultFacetKey);
    }

    /// <summary>
    /// Gets the personal information facet from the contact
    /// </summary>
    public static PersonalInformation PersonalInformationFacet(this Contact contact, IActivityServices services)
    {
      if (!contact.ExpandOptions.FacetKeys.Contains(PersonalInformation.DefaultFacetKey))
      {
        var options = new ContactExpandOptions(new[] { PersonalInformation.DefaultFacetKey });
        contact = services.Collection.GetContactAsync(contact, options).ConfigureAwait(false).GetAwaiter().GetResult();
      }

      return contact.GetFacet<PersonalInformation>(PersonalInformation.DefaultFacetKey);
    }
  }
}
