/*
 * Checks the contact extensions against the in-memory store and the phone formatting. xUnit builds
 * a new instance for each test, so every test starts with an empty store and a contact that holds
 * no facets.
 */
namespace Sitecore.ObdeFen.Demo.Extensions.Tests
{
  using System.Threading.Tasks;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Collection.Model;
  using Sitecore.Xdb.MarketingAutomation.Core.Activity;
  using Xunit;

  public class ContactExtensionsTests
  {
    private readonly ActivityServices services = new ActivityServices();
    private readonly Contact contact = new Contact();

    [Fact]
    public async Task PhoneNumberListFacet_FetchesTheContactOnlyWhenTheFacetIsMissing()
    {
      // The contact is loaded while the store holds this first list. The store is then changed, so
      // the asserts can tell whether a facet came from the loaded contact or from a fresh fetch.
      var first = new PhoneNumberList(new PhoneNumber("44", "207"));
      services.Collection.SetFacet(contact, PhoneNumberList.DefaultFacetKey, first);
      var loaded = await services.Collection.GetContactAsync(contact, new ContactExpandOptions(PhoneNumberList.DefaultFacetKey));
      var changed = new PhoneNumberList(new PhoneNumber("1", "555"));
      services.Collection.SetFacet(contact, PhoneNumberList.DefaultFacetKey, changed);

      Assert.Same(first, loaded.PhoneNumberListFacet(services));
      Assert.Same(changed, contact.PhoneNumberListFacet(services));
    }

    [Fact]
    public void PersonalInformationFacet_FetchesTheMissingFacetOrGivesNull()
    {
      // No facet has been saved yet, so even a fetch finds nothing and null is expected.
      Assert.Null(contact.PersonalInformationFacet(services));

      var saved = new PersonalInformation { FirstName = "Ada" };
      services.Collection.SetFacet(contact, PersonalInformation.DefaultFacetKey, saved);

      Assert.Same(saved, contact.PersonalInformationFacet(services));
    }

    [Fact]
    public void ToFormattedString_ReplacesEachToken()
    {
      var phone = new PhoneNumber("44", "207") { Extension = "9" };

      Assert.Equal("+44 207 x9", phone.ToFormattedString("+cc n xe"));
      // With no format, the expected text is the country code, number and extension run together:
      // "44", "207" and "9" give "449207".
      Assert.Equal("449207", phone.ToFormattedString());
    }
  }
}
