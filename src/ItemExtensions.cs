namespace Sitecore.ObdeFen.Demo.Extensions
{
  using Sitecore.Data;
  using Sitecore.Data.Fields;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using System.Collections.Generic;
  using System.Linq;

  public static class ItemExtensions
  {
    /// <summary>
    /// Determines whether the specified item is derived.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="templateId">The template id.</param>
    /// <returns>
    /// <c>true</c> if the specified item is derived; otherwise, <c>false</c>.
    /// </returns>
    public static bool IsDerived(this Item item, ID templateId)
    {
      // Passes when the item's own template matches or any base template does, through the whole
      // inheritance chain.
      return TemplateManager.GetTemplate(item).IsDerived(templateId);
    }

    /// <summary>
    /// Gets the children that derived from template.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="templateId">The template id.</param>
    public static IEnumerable<Item> GetChildrenDerivedFrom(this Item item, ID templateId)
    {
      // Only direct children are tested; deeper descendants are ignored.
      return item.GetChildren().Where(c => c.IsDerived(templateId));
    }

    /// <summary>
    /// Determines whether the specified item has children that derived from template.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="templateId">The template id.</param>
    /// <returns>
    ///   <c>true</c> if the specified item has children; otherwise, <c>false</c>.
    /// </returns>
    public static bool HasChildrenDerivedFrom(this Item item, ID templateId)
    {
      // Stops at the first matching child instead of testing all of them.
      return item.GetChildren().Any(c => c.IsDerived(templateId));
    }

    /// <summary>
    /// Gets the multilist field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldName">Name of the field.</param>
    public static MultilistField GetMultilistField(this Item item, string fieldName)
    {
      // The typed field getters below use the field conversion operators; a missing field gives a
      // null result rather than an exception.
      return (MultilistField)item.Fields[fieldName];
    }

    /// <summary>
    /// Gets the multilist field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldID">The field ID.</param>
    public static MultilistField GetMultilistField(this Item item, ID fieldID)
    {
      return (MultilistField)item.Fields[fieldID];
    }

    /// <summary>
    /// Gets the link field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldName">Name of the field.</param>
    public static LinkField GetLinkField(this Item item, string fieldName)
    {
      return (LinkField)item.Fields[fieldName];
    }

    /// <summary>
    /// Gets the link field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldID">The field ID.</param>
    public static LinkField GetLinkField(this Item item, ID fieldID)
    {
      return (LinkField)item.Fields[fieldID];
    }

    /// <summary>
    /// Gets the text field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldName">Name of the field.</param>
    public static TextField GetTextField(this Item item, string fieldName)
    {
      return (TextField)item.Fields[fieldName];
    }

    /// <summary>
    /// Gets the text field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldID">The field ID.</param>
    public static TextField GetTextField(this Item item, ID fieldID)
    {
      return (TextField)item.Fields[fieldID];
    }

    /// <summary>
    /// Gets the image field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldName">Name of the field.</param>
    public static ImageField GetImageField(this Item item, string fieldName)
    {
      return (ImageField)item.Fields[fieldName];
    }

    /// <summary>
    /// Gets the image field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldID">The field ID.</param>
    public static ImageField GetImageField(this Item item, ID fieldID)
    {
      return (ImageField)item.Fields[fieldID];
    }

    /// <summary>
    /// Gets the checkbox field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldName">Name of the field.</param>
    public static CheckboxField GetCheckboxField(this Item item, string fieldName)
    {
      return (CheckboxField)item.Fields[fieldName];
    }

    /// <summary>
    /// Gets the checkbox field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldID">The field ID.</param>
    public static CheckboxField GetCheckboxField(this Item item, ID fieldID)
    {
      return (CheckboxField)item.Fields[fieldID];
    }

    /// <summary>
    /// Gets the reference field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldName">Name of the field.</param>
    public static ReferenceField GetReferenceField(this Item item, string fieldName)
    {
      return (ReferenceField)item.Fields[fieldName];
    }

    /// <summary>
    /// Gets the reference field.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="fieldID">The field ID.</param>
    public static ReferenceField GetReferenceField(this Item item, ID fieldID)
    {
      return (ReferenceField)item.Fields[fieldID];
    }

    /// <summary>
    /// Display names of the selected items joined by a pipe, e.g. two items "Red" and "Blue" give
    /// "Red|Blue"; no selections give an empty string.
    /// </summary>
    public static string ToNameString(this MultilistField field)
    {
      return string.Join("|", field.GetItems().Select(x => x.DisplayName).ToList());
    }

    public static string ToNameString(this LinkField field)
    {
      // An empty or broken link gives an empty string instead of null.
      return field.TargetItem != null ? field.TargetItem.DisplayName : string.Empty;
    }

  }
}
