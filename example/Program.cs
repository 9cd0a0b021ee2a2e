/*
 * Builds a small in-memory content tree and one contact with facets saved in the store. It then
 * prints what the item, field, contact and string extensions make of them.
 */
namespace Sitecore.ObdeFen.Demo.Example
{
  using System;
  using System.Linq;
  using Sitecore.Data;
  using Sitecore.ObdeFen.Demo.Extensions;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Collection.Model;
  using Sitecore.Xdb.MarketingAutomation.Core.Activity;

  /// <summary>Builds a little content and one contact in the stand-ins, then calls the extensions.</summary>
  public static class Program
  {
    public static void Main()
    {
      var database = new Database();
      var colour = database.AddTemplate();
      var page = database.AddTemplate();
      var home = database.AddItem("Home", page);
      // Red's template is a new one based on colour, while blue uses colour itself, so the colour
      // query below meets both a derived and a direct match.
      var red = database.AddItem("Red", database.AddTemplate(colour), home);
      var blue = database.AddItem("Blue", colour, home);
      var about = database.AddItem("About", page, home);
      home.Fields.Add("Colours", red.ID + "|" + blue.ID);
      home.Fields.Add("Link", about.ID.ToString());

      var services = new ActivityServices();
      var contact = new Contact();
      var phone = new PhoneNumber("44", "2071234567") { Extension = "89" };
      // The facet is kept only in the store, keyed by contact ID; the contact object itself holds
      // none.
      services.Collection.SetFacet(contact, PhoneNumberList.DefaultFacetKey, new PhoneNumberList(phone));
      var person = new PersonalInformation { FirstName = "ada", LastName = "lovelace" };
      services.Collection.SetFacet(contact, PersonalInformation.DefaultFacetKey, person);

      Console.WriteLine("Colour children: " + string.Join(", ", home.GetChildrenDerivedFrom(colour.ID).Select(c => c.DisplayName)));
      Console.WriteLine("Colours field: " + home.GetMultilistField("Colours").ToNameString());
      Console.WriteLine("Link field: " + home.GetLinkField("Link").ToNameString());
      // The cc, n and e tokens take the country code, number and extension, so this prints "+44
      // 2071234567 x89".
      Console.WriteLine("Phone: " + contact.PhoneNumberListFacet(services).PreferredPhoneNumber.ToFormattedString("+cc n xe"));
      var name = contact.PersonalInformationFacet(services);
      Console.WriteLine("Name: " + name.FirstName.ToFirstLetterUpper() + " " + name.LastName.ToFirstLetterUpper());
      // Case is ignored, so "HELLO there" becomes "Good day there", and Indent(1) puts one space
      // before it.
      Console.WriteLine("Greeting:" + "HELLO there".ReplaceIgnoreCase("hello", "Good day").Indent(1));
    }
  }
}
