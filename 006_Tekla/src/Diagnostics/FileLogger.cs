using System;
using System.IO;

namespace Tekla.Diagnostics
{
  /// <summary>
  /// Appends time-stamped entries to a log file.
  /// </summary>
  public static class FileLogger
  {
    private static readonly object Sync = new object();

    /// <summary>
    /// The file the entries go to; nothing is written while it is null.
    /// </summary>
    public static string FileName { get; set; }

    public static void Write(string text)
    {
      var fileName = FileName;
      if (string.IsNullOrEmpty(fileName))
        return;
      lock (Sync)
      {
        var folder = Path.GetDirectoryName(fileName);
        if (!string.IsNullOrEmpty(folder))
          Directory.CreateDirectory(folder);
        File.AppendAllText(fileName, string.Format("{0:u} {1}{2}", DateTime.UtcNow, text, Environment.NewLine));
      }
    }
  }

  /// <summary>
  /// Writes the exceptions that nothing catches to the <see cref="FileLogger"/>.
  /// </summary>
  public static class UnhandledExceptionManager
  {
    private static bool installed;

    public static void InstallHandler()
    {
      if (installed)
        return;
      installed = true;
      AppDomain.CurrentDomain.UnhandledException += (s, e) => FileLogger.Write("Unhandled exception: " + e.ExceptionObject);
    }
  }
}
