// Stand-in for the content-management host's Sitecore.Data API, not the host: only the members
// that src/ calls, plus an in-memory Database to build a little content for the example and tests.
namespace Sitecore.Data
{
  using System;
  using System.Collections.Generic;
  using Sitecore.Data.Items;
  using Sitecore.Data.Templates;

  public class ID
  {
    private readonly Guid guid;

    public ID() : this(Guid.NewGuid())
    {
    }

    public ID(Guid guid)
    {
      this.guid = guid;
    }

    public static bool operator ==(ID left, ID right) => Equals(left, right);

    public static bool operator !=(ID left, ID right) => !Equals(left, right);

    public override bool Equals(object obj) => obj is ID other && other.guid == guid;

    public override int GetHashCode() => guid.GetHashCode();

    public override string ToString() => guid.ToString("B");
  }

  public class Database
  {
    private readonly Dictionary<ID, Item> items = new Dictionary<ID, Item>();
    private readonly Dictionary<ID, Template> templates = new Dictionary<ID, Template>();

    public Template AddTemplate(params Template[] baseTemplates)
    {
      var template = new Template(baseTemplates);
      templates.Add(template.ID, template);
      return template;
    }

    public Item AddItem(string displayName, Template template, Item parent = null)
    {
      var item = new Item(this, displayName, template.ID);
      items.Add(item.ID, item);
      parent?.Children.Add(item);
      return item;
    }

    public Item GetItem(ID id) => items.TryGetValue(id, out var item) ? item : null;

    public Template GetTemplate(ID id) => templates[id];
  }
}

namespace Sitecore.Data.Templates
{
  public class Template
  {
    private readonly Template[] baseTemplates;

    internal Template(Template[] baseTemplates)
    {
      this.baseTemplates = baseTemplates;
    }

    public ID ID { get; } = new ID();

    public Template[] GetBaseTemplates() => baseTemplates;
  }
}

namespace Sitecore.Data.Managers
{
  using Sitecore.Data.Items;
  using Sitecore.Data.Templates;

  public static class TemplateManager
  {
    public static Template GetTemplate(Item item) => item.Database.GetTemplate(item.TemplateID);
  }
}

namespace Sitecore.Data.Items
{
  using System.Collections.Generic;
  using Sitecore.Data.Fields;

  public class Item
  {
    internal Item(Database database, string displayName, ID templateId)
    {
      Database = database;
      DisplayName = displayName;
      TemplateID = templateId;
      Fields = new FieldCollection(this);
    }

    public ID ID { get; } = new ID();

    public string DisplayName { get; }

    public ID TemplateID { get; }

    public Database Database { get; }

    public FieldCollection Fields { get; }

    internal List<Item> Children { get; } = new List<Item>();

    /// <summary>
    /// Gives an array copied from the child list in this stub, while Sitecore's Item.GetChildren
    /// gives a ChildList.
    /// </summary>
    public Item[] GetChildren() => Children.ToArray();
  }
}

namespace Sitecore.Data.Fields
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Data.Items;

  public class Field
  {
    internal Field(Item item, string name, string value)
    {
      Item = item;
      Name = name;
      Value = value;
    }

    public ID ID { get; } = new ID();

    public string Name { get; }

    public string Value { get; set; }

    public Item Item { get; }
  }

  public class FieldCollection
  {
    private readonly List<Field> fields = new List<Field>();
    private readonly Item item;

    internal FieldCollection(Item item)
    {
      this.item = item;
    }

    /// <summary>The field of that name, or null when the item has none.</summary>
    public Field this[string name] => fields.Find(field => field.Name == name);

    /// <summary>The field of that ID, or null when the item has none.</summary>
    public Field this[ID id] => fields.Find(field => field.ID == id);

    public Field Add(string name, string value)
    {
      var field = new Field(item, name, value);
      fields.Add(field);
      return field;
    }
  }

  public abstract class CustomField
  {
    public Field InnerField { get; private set; }

    /// <summary>The item of the ID written in text, or null when it is no ID or no such item.</summary>
    protected Item Resolve(string id) =>
      Guid.TryParse(id, out var guid) ? InnerField.Item.Database.GetItem(new ID(guid)) : null;

    /// <summary>The typed field over a field, or null for a null field.</summary>
    protected static T Wrap<T>(Field field) where T : CustomField, new() =>
      field == null ? null : new T { InnerField = field };
  }

  public class MultilistField : CustomField
  {
    public static implicit operator MultilistField(Field field) => Wrap<MultilistField>(field);

    /// <summary>The items of the pipe-separated IDs in the value, leaving out those not found.</summary>
    public Item[] GetItems() => (InnerField.Value ?? string.Empty)
      .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
      .Select(Resolve).Where(item => item != null).ToArray();
  }

  public class LinkField : CustomField
  {
    public static implicit operator LinkField(Field field) => Wrap<LinkField>(field);

    public Item TargetItem => Resolve(InnerField.Value);
  }

  /// <summary>
  /// These four classes have only the conversion from Field here, while Sitecore's versions also
  /// carry typed members such as CheckboxField.Checked and ImageField.Src.
  /// </summary>
  public class TextField : CustomField
  {
    public static implicit operator TextField(Field field) => Wrap<TextField>(field);
  }

  public class ImageField : CustomField
  {
    public static implicit operator ImageField(Field field) => Wrap<ImageField>(field);
  }

  public class CheckboxField : CustomField
  {
    public static implicit operator CheckboxField(Field field) => Wrap<CheckboxField>(field);
  }

  public class ReferenceField : CustomField
  {
    public static implicit operator ReferenceField(Field field) => Wrap<ReferenceField>(field);
  }
}
