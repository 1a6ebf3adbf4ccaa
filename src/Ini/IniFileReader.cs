namespace Horloger.Ini {
  using System;
  using System.Collections.Generic;
  using System.IO;

  /// <summary>
  /// Reads the values of an INI file, section by section.
  /// </summary>
  public class IniFileReader {
    private List<string> lines = new List<string>();
    private int section = -1;

    /// <summary>Opens the file; a missing file throws.</summary>
    public IniFileReader(string path) {
      using (StreamReader reader = new StreamReader(path)) {
        string line;
        while ((line = reader.ReadLine()) != null)
          lines.Add(line.Trim());
      }
    }

    /// <summary>Makes the section of that name the current one.</summary>
    public void GotoSection(string name) {
      section = lines.FindIndex(line => string.Equals(line, "[" + name + "]", IniFileSettings.Comparison));
    }

    /// <summary>The value of that key in the current section, or null where the section or the key isn't there.</summary>
    public IniFileValue GotoValue(string key) {
      if (section < 0)
        return null;
      for (int i = section + 1; i < lines.Count && !lines[i].StartsWith("["); i++) {
        int equals = lines[i].IndexOf('=');
        if (lines[i].StartsWith(";") || equals < 0)
          continue;
        if (string.Equals(lines[i].Substring(0, equals).Trim(), key, IniFileSettings.Comparison))
          return new IniFileValue(lines[i].Substring(equals + 1).Trim());
      }
      return null;
    }

    /// <summary>Releases the file's contents.</summary>
    public void Close() {
      lines.Clear();
      section = -1;
    }
  }
}
