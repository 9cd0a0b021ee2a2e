// Stand-in for the contact collection service (xConnect) and the services the host hands in, not
// the service: only the members that src/ calls, over an in-memory contact store.
namespace Sitecore.XConnect
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading.Tasks;

  public abstract class Facet
  {
  }

  public class ContactExpandOptions
  {
    public ContactExpandOptions(params string[] facetKeys)
    {
      FacetKeys = facetKeys;
    }

    public string[] FacetKeys { get; }
  }

  public class Contact
  {
    public Contact() : this(Guid.NewGuid())
    {
    }

    private Contact(Guid id)
    {
      Id = id;
    }

    public Guid Id { get; }

    /// <summary>The facets this contact was fetched with; a new contact has none.</summary>
    public ContactExpandOptions ExpandOptions { get; private set; } = new ContactExpandOptions();

    private Dictionary<string, Facet> Facets { get; } = new Dictionary<string, Facet>();

    public T GetFacet<T>(string facetKey) where T : Facet => Facets.TryGetValue(facetKey, out var facet) ? (T)facet : null;

    internal Contact WithFacets(ContactExpandOptions options, IDictionary<string, Facet> saved)
    {
      var contact = new Contact(Id) { ExpandOptions = options };
      foreach (var key in options.FacetKeys.Where(saved.ContainsKey))
      {
        contact.Facets[key] = saved[key];
      }

      return contact;
    }
  }

  /// <summary>Saves facets by contact and fetches contacts holding the facets asked for.</summary>
  public class ContactStore
  {
    private readonly Dictionary<Guid, Dictionary<string, Facet>> saved = new Dictionary<Guid, Dictionary<string, Facet>>();

    public void SetFacet(Contact contact, string facetKey, Facet facet)
    {
      if (!saved.TryGetValue(contact.Id, out var facets))
      {
        saved[contact.Id] = facets = new Dictionary<string, Facet>();
      }

      facets[facetKey] = facet;
    }

    public Task<Contact> GetContactAsync(Contact contact, ContactExpandOptions options)
    {
      saved.TryGetValue(contact.Id, out var facets);
      return Task.FromResult(contact.WithFacets(options, facets ?? new Dictionary<string, Facet>()));
    }
  }
}

namespace Sitecore.XConnect.Collection.Model
{
  public class PhoneNumber
  {
    public PhoneNumber(string countryCode, string number)
    {
      CountryCode = countryCode;
      Number = number;
    }

    public string CountryCode { get; set; }

    public string Number { get; set; }

    public string Extension { get; set; }
  }

  public class PhoneNumberList : Facet
  {
    public const string DefaultFacetKey = "PhoneNumbers";

    public PhoneNumberList(PhoneNumber preferredPhoneNumber)
    {
      PreferredPhoneNumber = preferredPhoneNumber;
    }

    public PhoneNumber PreferredPhoneNumber { get; set; }
  }

  public class PersonalInformation : Facet
  {
    public const string DefaultFacetKey = "PersonalInformation";

    public string FirstName { get; set; }

    public string LastName { get; set; }
  }
}

namespace Sitecore.Xdb.MarketingAutomation.Core.Activity
{
  using Sitecore.XConnect;

  public interface IActivityServices
  {
    ContactStore Collection { get; }
  }

  /// <summary>The services the host hands in, over one in-memory contact store.</summary>
  public class ActivityServices : IActivityServices
  {
    public ContactStore Collection { get; } = new ContactStore();
  }
}
