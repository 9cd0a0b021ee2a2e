/*
 * An empty internal class with only a parameterless constructor.
 */
namespace Sitecore.ObdeFen.Demo.Extensions
{
  internal class MyCustomField
  {
    public MyCustomField()
    {
    }
  }
}
