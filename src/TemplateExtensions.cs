using Sitecore.Data.Templates;

namespace Sitecore.ObdeFen.Demo.Extensions
{
  using Sitecore.Data;
  using System.Linq;

  public static class TemplateExtensions
  {
    /// <summary>
    /// Determines whether specified template is derived.
    /// </summary>
    /// <param name="template">The template.</param>
    /// <param name="templateId">The template id.</param>
    /// <returns>
    /// <c>true</c> if the specified template is derived; otherwise, <c>false</c>.
    /// </returns>
    public static bool IsDerived(this Template template, ID templateId)
    {
      // Recursion walks every base template; a template reached by two paths is checked once on
      // each path.
      return template.ID == templateId ||
        template.GetBaseTemplates().Any(baseTemplate => baseTemplate.IsDerived(templateId));
    }
  }
}
