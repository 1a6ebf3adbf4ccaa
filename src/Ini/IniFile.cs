namespace Horloger.Ini {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;

  /// <summary>
  /// An INI file built in memory and written with Save.
  /// </summary>
  public class IniFile {
    private List<IniFileSection> sections = new List<IniFileSection>();

    /// <summary>The section of that name, created on first use.</summary>
    public IniFileSection this[string name] {
      get {
        IniFileSection section = sections.Find(s => s.Name == name);
        if (section == null) {
          section = new IniFileSection(name);
          sections.Add(section);
        }
        return section;
      }
    }

    /// <summary>Writes the file, overwriting it.</summary>
    public void Save(string path) {
      StringBuilder text = new StringBuilder();
      foreach (IniFileSection section in sections)
        section.Write(text);
      File.WriteAllText(path, text.ToString());
    }
  }

  /// <summary>
  /// A section of an IniFile: its values and the comment written above its header.
  /// </summary>
  public class IniFileSection {
    private List<string> keys = new List<string>();
    private Dictionary<string, string> values = new Dictionary<string, string>();

    internal IniFileSection(string name) {
      Name = name;
    }

    internal string Name { get; private set; }

    /// <summary>The comment lines written above the section's header.</summary>
    public string Comment { get; set; }

    /// <summary>Sets the value of that key.</summary>
    public string this[string key] {
      set {
        if (!values.ContainsKey(key))
          keys.Add(key);
        values[key] = value;
      }
    }

    internal void Write(StringBuilder text) {
      if (!string.IsNullOrEmpty(Comment))
        foreach (string line in Comment.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None))
          text.Append(";" + line + "\r\n");
      text.Append("[" + Name + "]\r\n");
      foreach (string key in keys)
        text.Append(key + "=" + values[key] + "\r\n");
      text.Append("\r\n");
    }
  }
}
