namespace Horloger {
  using System.Windows;
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for Tooltip.xaml
  /// </summary>
  public partial class Tooltip : UserControl {
    /// <summary>
    /// Loads the layout from Tooltip.xaml; named elements exist only after this call.
    /// </summary>
    public Tooltip() {
      InitializeComponent();
    }

  }
}
