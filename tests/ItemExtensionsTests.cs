/*
 * Builds a chain of templates, grandBase under colourBase under colour, plus an unrelated page
 * template. Home has the children red, blue and about, and about has a child of its own. Against
 * this tree it checks base-chain derivation, the filtering of direct children, the typed field
 * getters, and the name strings built from field values.
 */
namespace Sitecore.ObdeFen.Demo.Extensions.Tests
{
  using System;
  using Sitecore.Data;
  using Sitecore.Data.Fields;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using Sitecore.Data.Templates;
  using Xunit;

  public class ItemExtensionsTests
  {
    private readonly Database database = new Database();
    private readonly Template grandBase, colourBase, colour, page;
    private readonly Item home, red, blue, about;

    public ItemExtensionsTests()
    {
      grandBase = database.AddTemplate();
      colourBase = database.AddTemplate(grandBase);
      colour = database.AddTemplate(colourBase);
      page = database.AddTemplate();
      home = database.AddItem("Home", page);
      red = database.AddItem("Red", colour, home);
      blue = database.AddItem("Blue", colour, home);
      about = database.AddItem("About", page, home);
      // Dark red is a grandchild of home made from colour. It is there to show that the children
      // queries do not look below the first level.
      database.AddItem("Dark red", colour, about);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, true)]
    [InlineData(2, true)]
    [InlineData(3, false)]
    public void IsDerived_FollowsTheWholeBaseChain(int template, bool expected)
    {
      // Indexes 0 to 2 walk up red's base chain, so each expects true. Index 3 is page, which is
      // not in the chain, so it expects false.
      var templateId = new[] { colour, colourBase, grandBase, page }[template].ID;

      Assert.Equal(expected, red.IsDerived(templateId));
      // The same check runs on the Template from TemplateManager as well as on the Item.
      Assert.Equal(expected, TemplateManager.GetTemplate(red).IsDerived(templateId));
    }

    [Fact]
    public void ChildrenDerivedFrom_TakesDirectChildrenOnly()
    {
      // Red and blue reach grandBase two bases up. About does not, and dark red is skipped because
      // it is not a direct child.
      Assert.Equal(new[] { red, blue }, home.GetChildrenDerivedFrom(grandBase.ID));
      Assert.True(home.HasChildrenDerivedFrom(colour.ID));
      Assert.False(red.HasChildrenDerivedFrom(colour.ID));
    }

    [Fact]
    public void TypedFields_WrapTheItemsOwnFieldOrGiveNull()
    {
      var field = home.Fields.Add("Field", "");
      // The method groups bind to the by-name overloads here and to the by-ID overloads below.
      // This way all six getters are checked both ways.
      var byName = new Func<string, CustomField>[]
      {
        home.GetMultilistField, home.GetLinkField, home.GetTextField,
        home.GetImageField, home.GetCheckboxField, home.GetReferenceField,
      };
      var byId = new Func<ID, CustomField>[]
      {
        home.GetMultilistField, home.GetLinkField, home.GetTextField,
        home.GetImageField, home.GetCheckboxField, home.GetReferenceField,
      };

      // Same compares references, so each wrapper must hold the item's own Field instance, not a
      // copy.
      Assert.All(byName, get => Assert.Same(field, get("Field").InnerField));
      Assert.All(byName, get => Assert.Null(get("Missing")));
      Assert.All(byId, get => Assert.Same(field, get(field.ID).InnerField));
      // A new ID matches no field, so every getter must give null.
      Assert.All(byId, get => Assert.Null(get(new ID())));
    }

    [Fact]
    public void ToNameString_GivesDisplayNamesOrEmpty()
    {
      home.Fields.Add("Colours", red.ID + "|" + blue.ID);
      home.Fields.Add("None", "");
      home.Fields.Add("Link", about.ID.ToString());
      // This is a well-formed ID of no item, so resolving it finds nothing.
      home.Fields.Add("Broken", new ID().ToString());

      Assert.Equal("Red|Blue", home.GetMultilistField("Colours").ToNameString());
      // An empty value gives an empty string, for the multilist field as well as the link field.
      Assert.Equal("", home.GetMultilistField("None").ToNameString());
      Assert.Equal("About", home.GetLinkField("Link").ToNameString());
      Assert.Equal("", home.GetLinkField("None").ToNameString());
      Assert.Equal("", home.GetLinkField("Broken").ToNameString());
    }
  }
}
