namespace Ralbenex.WinNotaires.Mail
{
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>File helpers of the mail viewer: HTML bodies written to the temporary folder.</summary>
  public static class Files
  {
    public static void DeleteFilesInDirectory(string directory, string searchPattern)
    {
      if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
      {
        return;
      }

      foreach (string file in Directory.GetFiles(directory, searchPattern))
      {
        try { File.Delete(file); } catch (IOException) { }
      }
    }

    public static string SaveFluxHtmlDefaultEncoding(string fluxHtml, string directory)
    {
      return Save(fluxHtml, directory, "html");
    }

    public static string SaveFluxHtmlAsMhtDefaultEncoding(string fluxHtml, string directory)
    {
      return Save(fluxHtml, directory, "mht");
    }

    private static string Save(string flux, string directory, string extension)
    {
      Directory.CreateDirectory(directory);
      string fileName = Path.Combine(directory, Path.ChangeExtension(Path.GetRandomFileName(), extension));
      File.WriteAllText(fileName, flux, Encoding.Default);
      return fileName;
    }
  }

  /// <summary>
  /// Small icons of the attachment list. The shell's system image list is Windows-only: one list of
  /// generic icons is kept here instead, one entry per file extension.
  /// </summary>
  public static class SystemImageList
  {
    private static ImageList _small;

    public static ImageList SmallImageList
    {
      get
      {
        if (_small == null)
        {
          _small = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
        }

        return _small;
      }
    }
  }

  /// <summary>Index in <see cref="SystemImageList"/> of the icon of a file name's extension.</summary>
  public static class IconIndexHelper
  {
    private static readonly Dictionary<string, int> Indexes = new Dictionary<string, int>();

    public static int GetIconIndex(string fileName, bool small)
    {
      string extension = (Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant();
      int index;
      if (!Indexes.TryGetValue(extension, out index))
      {
        index = SystemImageList.SmallImageList.Images.Count;
        SystemImageList.SmallImageList.Images.Add(SystemIcons.WinLogo.ToBitmap());
        Indexes[extension] = index;
      }

      return index;
    }
  }
}
