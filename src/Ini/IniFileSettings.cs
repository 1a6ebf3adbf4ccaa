namespace Horloger.Ini {
  using System;

  /// <summary>
  /// Settings shared by the INI file classes.
  /// </summary>
  public static class IniFileSettings {
    /// <summary>Whether section and key names are matched with regard to case; false unless set.</summary>
    public static bool CaseSensitive { get; set; }

    internal static StringComparison Comparison {
      get { return CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
    }
  }
}
