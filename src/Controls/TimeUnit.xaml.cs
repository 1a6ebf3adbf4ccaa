/*
 * Shows a number as two digit images taken from a skin folder. Flip splits the number into tens
 * and ones with the two digit helpers, loads "<digit>.png" for each from the skin path, and stores
 * the number for Value.
 */
namespace Horloger.Controls {
  using System;
  using System.IO;
  using System.Reflection;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media.Imaging;
  using System.Windows.Shapes;

  /// <summary>
  /// Interaction logic for TimeUnit.xaml
  /// </summary>
  public partial class TimeUnit : UserControl {
    private int _value;

    public TimeUnit() {
      InitializeComponent();
    }

    public void Flip(int d, string skin) {
      // The skin must be an absolute path, or the Uri constructor throws. For example, d = 7 loads
      // 0.png and 7.png.
      LeftNumber.Source = new BitmapImage(new Uri(skin + "\\" + GetFirstDigit(d) + ".png", UriKind.Absolute));
      RightNumber.Source = new BitmapImage(new Uri(skin + "\\" + GetLastDigit(d) + ".png", UriKind.Absolute));
      _value = d;
    }
    public int Value { get { return _value; } set { } }

    /// <summary>
    /// For 42 this returns 4. Any n of 9 or less, negatives included, gives 0.
    /// </summary>
    private int GetFirstDigit(int n) {
      if (n > 9) {
        return n /10;
      }
      return 0;
    }

    /// <summary>
    /// For 42 this returns 2. Any n of 9 or less is returned as it is.
    /// </summary>
    private int GetLastDigit(int n) {
      if (n > 9) 
      {
        return n % 10;
      }
      return n;
    }

    string appPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
  }
}
