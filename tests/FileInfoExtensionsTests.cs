/*
 * Tests the FileInfo extensions inside a folder with a random name under the temp path. xUnit
 * disposes each test's instance, which deletes that folder tree.
 */
namespace Sitecore.ObdeFen.Demo.Extensions.Tests
{
  using System;
  using System.IO;
  using Xunit;

  public class FileInfoExtensionsTests : IDisposable
  {
    private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    /// <summary>
    /// Deleting with recursion removes everything the test made. It would throw if root did not
    /// exist, so both tests must leave it created.
    /// </summary>
    public void Dispose() => Directory.Delete(root, true);

    [Fact]
    public void CreateDirectories_CreatesTheFilesFolder()
    {
      // Only the folders on the file's path are expected to exist; the file itself is never
      // written.
      new FileInfo(Path.Combine(root, "a", "b", "f.txt")).CreateDirectories();

      Assert.True(Directory.Exists(Path.Combine(root, "a", "b")));
    }

    [Fact]
    public void CopyToDirectory_CreatesAndOverwritesOnlyWhenAsked()
    {
      Directory.CreateDirectory(root);
      var file = new FileInfo(Path.Combine(root, "f.txt"));
      File.WriteAllText(file.FullName, "one");
      var created = Path.Combine(root, "created");
      // The flag lets the call create the missing folder. The second flagged call must overwrite
      // "one" with "two".
      file.CopyToDirectory(created, true);
      File.WriteAllText(file.FullName, "two");
      file.CopyToDirectory(created, true);
      var existing = Directory.CreateDirectory(Path.Combine(root, "existing")).FullName;
      file.CopyToDirectory(existing);

      Assert.Equal("two", File.ReadAllText(Path.Combine(created, "f.txt")));
      Assert.Equal("two", File.ReadAllText(Path.Combine(existing, "f.txt")));
      // Without the flag, copying onto a file that is already there must fail with an IOException.
      Assert.Throws<IOException>(() => file.CopyToDirectory(existing));
    }
  }
}
