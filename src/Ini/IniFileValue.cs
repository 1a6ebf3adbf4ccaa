namespace Horloger.Ini {

  /// <summary>
  /// A value read from an INI file.
  /// </summary>
  public class IniFileValue {
    internal IniFileValue(string value) {
      Value = value;
    }

    /// <summary>The text written after '=', without the spaces around it.</summary>
    public string Value { get; private set; }
  }
}
