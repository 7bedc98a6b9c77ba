namespace RalviVik.LogCollector.Common
{
  using System;
  using System.IO;
  using System.Text.RegularExpressions;

  /// <summary>
  /// Maps configured paths to real ones: expands %VAR% and log4net's ${VAR} from the given environment
  /// and resolves a relative path against a base folder. A variable the environment lacks gives an empty path.
  /// </summary>
  internal class Mapping
  {
    public static Mapping Instance { get; } = new Mapping();

    public string MapPath(string path)
    {
      return this.MapPath(path, EnvironmentVariableTarget.Process, string.Empty);
    }

    public string MapPath(string path, EnvironmentVariableTarget target, string basePath)
    {
      bool missing = false;
      string mapped = Regex.Replace(path, @"%(\w+)%|\$\{(\w+)\}", m =>
        {
          string value = Environment.GetEnvironmentVariable(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value, target);
          missing |= value == null;
          return value ?? m.Value;
        });

      if (missing)
      {
        return string.Empty;
      }

      return string.IsNullOrEmpty(basePath) || Path.IsPathRooted(mapped) ? mapped : Path.Combine(basePath, mapped);
    }
  }
}
