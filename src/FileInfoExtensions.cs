/*
 * Extensions that create a file's parent folder and copy a file into a folder, joining paths with
 * a backslash.
 */
namespace Sitecore.ObdeFen.Demo.Extensions
{
  using System.IO;

  public static class FileInfoExtensions
  {
    public static void CreateDirectories(this FileInfo fileInfo)
    {
      // DirectoryName is null for a path with no parent, such as a drive root.
      if (fileInfo.DirectoryName == null)
      {
        return;
      }

      Directory.CreateDirectory(fileInfo.DirectoryName);
    }

    public static FileInfo CopyToDirectory(this FileInfo fileInfo, string destDirectory, bool overwrite)
    {
      var directory = new DirectoryInfo(destDirectory);
      if (!directory.Exists)
      {
        directory.Create();
      }

      // For example, C:\out\ already ends in a backslash and gives C:\out\a.txt; the other branch
      // joins onto the raw destDirectory, not the full path.
      return directory.FullName.EndsWith(@"\")
        ? fileInfo.CopyTo(directory.FullName + fileInfo.Name, overwrite)
        : fileInfo.CopyTo(destDirectory + @"\" + fileInfo.Name, overwrite);
    }

    /// <summary>
    /// Unlike the overload above, this does not create the folder or overwrite, so CopyTo throws if
    /// either is needed.
    /// </summary>
    public static FileInfo CopyToDirectory(this FileInfo fileInfo, string destDirectory)
    {
      return destDirectory.EndsWith(@"\")
        ? fileInfo.CopyTo(destDirectory + fileInfo.Name)
        : fileInfo.CopyTo(destDirectory + @"\" + fileInfo.Name);
    }
  }
}
