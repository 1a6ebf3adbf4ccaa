/*
 * Shows a skin's info text in this window. On load it reads the skin name from the application
 * property "navigatse", joins it with the executable's folder and the Skin folder to find that
 * skin's Info.txt, and displays the file's text. If reading fails, it shows an error box and
 * closes the window.
 */
using System;
using System.Windows;

namespace Horloger
{
    /// <summary>
    /// Interaction logic for Skin_info.xaml
    /// </summary>
    public partial class Skin_info : Window
    {
        #region ===== Settings Variables =====
        string appPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        string Skin_fldr = @"\Skin\";
        string InfoFile = @"\Info.txt";
        #endregion
        #region ===== Constructor =====
        public Skin_info()
        {
            InitializeComponent();
        }
        #endregion
        #region ===== Window Events =====
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string Skin_name = Convert.ToString(Application.Current.Properties["navigatse"]);
            try
            {
                // For example, with appPath C:\App and skin Dark, this reads
                // C:\App\Skin\Dark\Info.txt. The separators come from the two path fields.
                Info_txt.Text = System.IO.File.ReadAllText(appPath + Skin_fldr + Skin_name + InfoFile);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unexpected error occurred while reading (" + appPath + Skin_fldr + Skin_name + InfoFile + ") ", "Error");
                this.Close();
            }
        }
        #endregion
    }
}
