using System;
using Microsoft.Win32;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using Horloger.Ini;

namespace Horloger
{
    public partial class Settings : Window
    {
        string AppData_folder;
        public Settings()
        {
            RegistryKey myRegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");
            AppData_folder = myRegKey.GetValue("AppData").ToString() + "\\LanvaLio\\Horloger";
            InitializeComponent();
        }
        string appPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        string LangFile_fldr = "\\lang\\";
        string LangFile_file;
        string TempFile = "\\Temp.cnf";
        string Skin_fldr = "\\Skin\\";
        string Ch_Skin_fldr;
        string CurrentLanguage;
        string SkinsInfo_title;
        public void UpdateLanguage()
        {
            //Read Language File
            IniFileReader R = new IniFileReader(appPath + LangFile_fldr + LangFile_file + ".ini");
            R.GotoSection("Horloger");

                IniFileSettings.CaseSensitive = false;
                IniFileValue Hours_Ttl = R.GotoValue("Hours_ttl");
                IniFileValue Minutes_Ttl = R.GotoValue("Minutes_ttl");
                IniFileValue Seconds_Ttl = R.GotoValue("Seconds_ttl");
                IniFileValue N_move = R.GotoValue("N_move");
                IniFileValue right_to_left = R.GotoValue("Right_to_left");
                IniFileValue Time_Format_PM = R.GotoValue("Time_Format_PM");
                IniFileValue Time_Format_AM = R.GotoValue("Time_Format_AM");
            R.GotoSection("SingleWords");

                IniFileSettings.CaseSensitive = false;
                IniFileValue Lock_s = R.GotoValue("Lock");
                IniFileValue Apply_s = R.GotoValue("Apply");
                IniFileValue Settings_s = R.GotoValue("Settings");
                IniFileValue About_s = R.GotoValue("About");
                IniFileValue Close_s = R.GotoValue("Close");
                IniFileValue General_s = R.GotoValue("General");
                IniFileValue Position_s = R.GotoValue("Position");
                IniFileValue Language_s = R.GotoValue("Language");
                IniFileValue Appearance_s = R.GotoValue("Appearance");
                IniFileValue Info_s = R.GotoValue("Info");
                IniFileValue Date_s = R.GotoValue("Date");
                IniFileValue Skin_s = R.GotoValue("Skin");
                IniFileValue Format_s = R.GotoValue("Format");
                IniFileValue Default_s = R.GotoValue("Default");
                IniFileValue OK_s = R.GotoValue("OK");
                IniFileValue Top_s = R.GotoValue("Top");
                IniFileValue Center_s = R.GotoValue("Center");
                IniFileValue Bottom_s = R.GotoValue("Bottom");
                IniFileValue Version_s = R.GotoValue("Version");
                IniFileValue Copyright_s = R.GotoValue("Copyright");
                IniFileValue Contactus_s = R.GotoValue("Contact");
                IniFileValue Time_s = R.GotoValue("Time");

            R.GotoSection("Days");
                IniFileSettings.CaseSensitive = false;
                IniFileValue Sunday = R.GotoValue("Sunday");
                IniFileValue Monday = R.GotoValue("Monday");
                IniFileValue Tuesday = R.GotoValue("Tuesday");
                IniFileValue Wednesday = R.GotoValue("Wednesday");
                IniFileValue Thursday = R.GotoValue("Thursday");
                IniFileValue Friday = R.GotoValue("Friday");
                IniFileValue Saturday = R.GotoValue("Saturday");
            R.GotoSection("Months");
                IniFileSettings.CaseSensitive = false;
                IniFileValue January = R.GotoValue("January");
                IniFileValue February = R.GotoValue("February");
                IniFileValue March = R.GotoValue("March");
                IniFileValue April = R.GotoValue("April");
                IniFileValue May = R.GotoValue("May");
                IniFileValue June = R.GotoValue("June");
                IniFileValue July = R.GotoValue("July");
                IniFileValue August = R.GotoValue("August");
                IniFileValue September = R.GotoValue("September");
                IniFileValue October = R.GotoValue("October");
                IniFileValue November = R.GotoValue("November");
                IniFileValue December = R.GotoValue("December");
            R.GotoSection("Settings");
                IniFileSettings.CaseSensitive = false;
                IniFileValue Settings_Title = R.GotoValue("Settings_Title");
                IniFileValue RunStartup = R.GotoValue("RunStartup");
                IniFileValue Dis_Minutes = R.GotoValue("Dis_Minutes");
                IniFileValue Dis_Seconds = R.GotoValue("Dis_Seconds");
                IniFileValue Dis_Date = R.GotoValue("Dis_Date");
                IniFileValue Skin_info = R.GotoValue("Skin_info");
                IniFileValue General_Settings = R.GotoValue("General_Settings");
                IniFileValue Back_Trans = R.GotoValue("Back_Trans");
                IniFileValue Date_Bkg_inc = R.GotoValue("Date_Bkg_inc");
                IniFileValue Posit_Onscreen = R.GotoValue("Posit_Onscreen");
                IniFileValue Always_Ontop = R.GotoValue("Always_Ontop");
                IniFileValue Manualpos = R.GotoValue("Manualpos");
                IniFileValue DateTime = R.GotoValue("DateTime");
                IniFileValue ShortDate = R.GotoValue("ShortDate");
                IniFileValue LongDate = R.GotoValue("LongDate");
                IniFileValue TimeFormat = R.GotoValue("TimeFormat");
                IniFileValue TimeFormat12 = R.GotoValue("TimeFormat12");
                IniFileValue TimeFormat24 = R.GotoValue("TimeFormat24");
                IniFileValue AboutTab_Info_Desc = R.GotoValue("AboutTab_Info_Desc");
                IniFileValue AllRightsReserved = R.GotoValue("AllRightsReserved");

                // Right to Left or Left to right sitting
                if (right_to_left.Value.ToString() == "true")
                {
                    this.FlowDirection = FlowDirection.RightToLeft;
                }
                else
                {
                    this.FlowDirection = FlowDirection.LeftToRight;
                }

                // Updating labels text
                this.Title = Settings_Title.Value.ToString();
                SkinsInfo_title = Skin_info.Value.ToString();
                I_btn.ToolTip = Skin_info.Value.ToString();
                Ok_settings_btn.Content = OK_s.Value.ToString();
                Apply_settings_btn.Content = Apply_s.Value.ToString();
                Default_settings_btn.Content = Default_s.Value.ToString();
                General_tab.Header = General_s.Value.ToString();
                Position_tab.Header = Position_s.Value.ToString();
                About_tab.Header = About_s.Value.ToString();
                Start_with_Windows_cbx.Content = RunStartup.Value.ToString();
                Display_Minutes_cbx.Content = Dis_Minutes.Value.ToString();
                Display_Seconds_cbx.Content = Dis_Seconds.Value.ToString();
                Display_Date_cbx.Content = Dis_Date.Value.ToString();
                Language_lbl.Content = Language_s.Value.ToString() + ":";
                General_Gbx.Header = General_Settings.Value.ToString();
                Appearance.Header = Appearance_s.Value.ToString();
                Skin_lbl.Content = Skin_s.Value.ToString() + ":";
                Bkg_lbl.Content = Back_Trans.Value.ToString() + ":";
                dateinclude_cbx.Content = Date_Bkg_inc.Value.ToString();
                DateTime_tab.Header = DateTime.Value.ToString();
                Date_Gbx.Header = Date_s.Value.ToString();
                ShortDate_Rdbx.Content = ShortDate.Value.ToString();
                LongDate_Rdbx.Content = LongDate.Value.ToString();
                Date_lbl.Content = Format_s.Value.ToString() + ":";
                Time_Gbx.Header = Time_s.Value.ToString();
                Position_on_screen.Header = Posit_Onscreen.Value.ToString();
                always_top_cbx.Content = Always_Ontop.Value.ToString();
                Top_lbl.Content = Top_s.Value.ToString();
                Center_lbl.Content = Center_s.Value.ToString();
                Bottom_lbl.Content = Bottom_s.Value.ToString();
                manualpos_cbx.Content = Manualpos.Value.ToString();
                TimeFormat_lbl.Content = TimeFormat.Value.ToString() + ":";
                Time_Format12_cbx.Content = TimeFormat12.Value.ToString();
                Time_Format24_cbx.Content = TimeFormat24.Value.ToString();
                Version_lbl.Content = Version_s.Value.ToString() + ": 1.0";
                Copyright_lbl.Content = "© 2011 LanvaLio, " + AllRightsReserved.Value.ToString() + ".";
                Info_Gbx.Header = Info_s.Value.ToString();
                Info_Desc.AppendText(AboutTab_Info_Desc.Value.ToString() + ":");
                Contactus_lbl.Content = Contactus_s.Value.ToString() + ":";
            R.Close();
        }
        public void ApplyLanguage()
        {
            UpdateLanguage();
            this.Close();
            Settings MDS = new Settings();
            MDS.Show();
        }
public void UpdateFromTemp()
{
            //Read Temp File
            IniFileReader R = new IniFileReader(AppData_folder + TempFile);
            R.GotoSection("Horloger");

                IniFileSettings.CaseSensitive = false;
                IniFileValue Display_minutes = R.GotoValue("Display_minutes");
                IniFileValue Display_seconds = R.GotoValue("Display_seconds");
                IniFileValue Display_date = R.GotoValue("Display_date");
                IniFileValue Topmost = R.GotoValue("Topmost");
                IniFileValue Back_trans = R.GotoValue("Back_trans");
                IniFileValue Date_back_include = R.GotoValue("Date_back_include");
                IniFileValue Manualpos = R.GotoValue("Manualpos");
                IniFileValue Pos = R.GotoValue("Pos");
                IniFileValue Lang = R.GotoValue("Lang");
                IniFileValue Skin = R.GotoValue("Skin");
                IniFileValue Date_Length = R.GotoValue("Date_Length");
                IniFileValue Date_Format = R.GotoValue("Date_Format");
                IniFileValue Time_Format = R.GotoValue("Time_Format");

                // Make current language = the language given from the .cnf file
                CurrentLanguage = Lang.Value.ToString();
                // Applying skin
                Application.Current.Properties["navigatse"] = Skin.Value.ToString();
                LangFile_file = Lang.Value.ToString();
                Ch_Skin_fldr = Skin.Value.ToString();

                // Run at startup Checkbox
                RegistryKey myRegKey1 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                if (Convert.ToString(myRegKey1.GetValue("Horloger")) == "")
                {
                    Start_with_Windows_cbx.IsChecked = false;
                }
                else
                {
                    Start_with_Windows_cbx.IsChecked = true;
                }
                // Display Seconds Checkbox
                    if (Display_seconds.Value.ToString() == "true")
                    {
                        Display_Minutes_cbx.IsChecked = true;
                        Display_Seconds_cbx.IsChecked = true;
                    }
                    else
                    {
                        Display_Seconds_cbx.IsChecked = false;
                    }
                // Display Minutes Checkbox
                    if (Display_minutes.Value.ToString() == "true")
                    {
                        Display_Minutes_cbx.IsChecked = true;
                        Display_Seconds_cbx.IsEnabled = true;
                        Display_Date_cbx.IsEnabled = true;
                    }
                    else
                    {
                        Display_Minutes_cbx.IsChecked = false;
                        Display_Seconds_cbx.IsChecked = false;
                        Display_Date_cbx.IsChecked = false;
                    }
                // Display Date Checkbox
                    if (Display_date.Value.ToString() == "true")
                    {
                        Display_Date_cbx.IsChecked = true;
                        Display_Minutes_cbx.IsChecked = true;
                    }
                    else
                    {
                        Display_Date_cbx.IsChecked = false;
                    }
                // Background transparency Slider
                        Bkg_sldr.Value = Convert.ToDouble(Back_trans.Value.ToString());
                // Always on top Checkbox
                if (Topmost.Value.ToString() == "true")
                {
                    always_top_cbx.IsChecked = true;
                }
                else
                {
                    always_top_cbx.IsChecked = false;
                }
                // Background for Date  Checkbox
                if (Date_back_include.Value.ToString() == "true")
                {
                    dateinclude_cbx.IsChecked = true;
                }
                else
                {
                    dateinclude_cbx.IsChecked = false;
                }
                //Date Length
                    if (Date_Length.Value.ToString() == "short")
                    {
                        ShortDate_Rdbx.IsChecked = true;
                    }
                    else
                    {
                        LongDate_Rdbx.IsChecked = true;
                    }
                // Date Format
                    Date_Cbbx.Text = Date_Format.Value.ToString();
                // Time Format
                    if (Time_Format.Value.ToString() == "12")
                    {
                        Time_Format12_cbx.IsChecked = true;
                    }
                    else
                    {
                        Time_Format24_cbx.IsChecked = true;
                    }
                // On screen position Radio
                if (Manualpos.Value.ToString() == "true")
                {
                    manualpos_group.IsEnabled = false;
                    manualpos_cbx.IsChecked = true;
                }
                if (Pos.Value.ToString() == "top")
                {
                    Pos_top.IsChecked = true;
                }
                else if (Pos.Value.ToString() == "center")
                {
                    Pos_center.IsChecked = true;
                }
                else
                {
                    Pos_bottom.IsChecked = true;
                }
                //Language
                Language_cbb.Items.Clear();
                string[] files = Directory.GetFiles(appPath + LangFile_fldr, "*.ini");
                foreach (string fileName in files)
                {
                    Language_cbb.Items.Add(System.IO.Path.GetFileNameWithoutExtension(fileName));
                }
                    Language_cbb.Text = Lang.Value.ToString();
                //Skin
                Skin_cbb.Items.Clear();
                string[] dirs = Directory.GetDirectories(appPath + Skin_fldr);
                foreach (string dirName in dirs)
                {
                    string[] dirNameSplit = dirName.Split(System.IO.Path.DirectorySeparatorChar);
                    Skin_cbb.Items.Add(dirNameSplit[dirNameSplit.LongLength - dirNameSplit.Rank].ToString());
                }
                    Skin_cbb.Text = Skin.Value.ToString();
            R.Close();

        }
        public void SaveTemp()
        {
            //Startup Registry
            RegistryKey myRegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
            if (Start_with_Windows_cbx.IsChecked == true)
            {
                myRegKey.SetValue("Horloger", appPath + "\\Horloger.exe"); myRegKey.Close();
            }
            else
            {
                myRegKey.SetValue("Horloger", ""); myRegKey.Close();
            }

            // Ini File Save

            IniFile file;
            file = new IniFile();
            
            // Properties for the file being written
            file["Horloger"].Comment = "Do not edit the contents of this file because\r\nthey will be overwritten by Horloger";

            // Display minutes
            if (Display_Minutes_cbx.IsChecked == true)
            {
                file["Horloger"]["Display_minutes"] = "true";
            }
            else
            {
                file["Horloger"]["Display_minutes"] = "false";
            }
            // Display seconds
            if (Display_Seconds_cbx.IsChecked == true)
            {
                file["Horloger"]["Display_seconds"] = "true";
            }
            else
            {
                file["Horloger"]["Display_seconds"] = "false";
            }
            // Display date
            if (Display_Date_cbx.IsChecked == true)
            {
                file["Horloger"]["Display_date"] = "true";
            }
            else
            {
                file["Horloger"]["Display_date"] = "false";
            }
            // Always on top
            if (always_top_cbx.IsChecked == true)
            {
                file["Horloger"]["Topmost"] = "true";
            }
            else
            {
                file["Horloger"]["Topmost"] = "false";
            }
            // Background transparency
            file["Horloger"]["Back_trans"] = Bkg_sldr.Value.ToString();
            // Date background display true or false
            if (dateinclude_cbx.IsChecked == true)
            {
                file["Horloger"]["Date_back_include"] = "true";
            }
            else
            {
                file["Horloger"]["Date_back_include"] = "false";
            }
            // Manual positioning Checkbox
            if (manualpos_cbx.IsChecked == true)
            {
                file["Horloger"]["Manualpos"] = "true";
            }
            else
            {
                file["Horloger"]["Manualpos"] = "false";
            }
            // Saving manual position
            if (manualpos_group.IsEnabled == true)
            {
                if (Pos_top.IsChecked == true)
                {
                    file["Horloger"]["Pos"] = "top";
                }
                else if (Pos_center.IsChecked == true)
                {
                    file["Horloger"]["Pos"] = "center";
                }
                else if (Pos_bottom.IsChecked == true)
                {
                    file["Horloger"]["Pos"] = "bottom";
                }
            }
            else
            {
                file["Horloger"]["Pos"] = "false";
            }
            // Language
            file["Horloger"]["Lang"] = Language_cbb.Text;
            // Skin
            file["Horloger"]["Skin"] = Skin_cbb.Text;
            // Date Length
            if (ShortDate_Rdbx.IsChecked == true)
            {
                file["Horloger"]["Date_Length"] = "short";
            }
            else
            {
                file["Horloger"]["Date_Length"] = "long";
            }
            // Date Format
            file["Horloger"]["Date_Format"] = Date_Cbbx.Text.ToString();
            // Time Format
            if (Time_Format12_cbx.IsChecked == true)
            {
                file["Horloger"]["Time_Format"] = "12";
            }
            else
            {
                file["Horloger"]["Time_Format"] = "24";
            }

            // Writing to File
            try { file.Save(AppData_folder + TempFile); }
            catch (Exception error)
            { 
                System.Windows.Forms.MessageBox.Show(error.Message, "Error");
            }
        }

        private void Ok_settings_btn_Click(object sender, RoutedEventArgs e)
        {
            SaveTemp();
            this.Close();
        }

        private void Display_Minutes_cbx_Click(object sender, RoutedEventArgs e)
        {
            if (Display_Minutes_cbx.IsChecked == true)
            {
                Display_Seconds_cbx.IsEnabled = true;
                Display_Date_cbx.IsEnabled = true;
            }
            else
            {
                Display_Seconds_cbx.IsChecked = false;
                Display_Date_cbx.IsChecked = false;
                Display_Seconds_cbx.IsEnabled = false;
                Display_Date_cbx.IsEnabled = false;
            }
        }

        private void Default_settings_btn_Click(object sender, RoutedEventArgs e)
        {
            Start_with_Windows_cbx.IsChecked = true;
            Display_Minutes_cbx.IsChecked = true;
            Display_Seconds_cbx.IsChecked = true;
            Display_Date_cbx.IsChecked = false;
            Bkg_sldr.Value = 100;
            dateinclude_cbx.IsChecked = false;
            manualpos_cbx.IsChecked = false;
            Pos_top.IsChecked = true;
            always_top_cbx.IsChecked = false;
            // set the skin to default
            Skin_cbb.Text = "Default";
            // disable "apply" button
            Apply_settings_btn.IsEnabled = false;
        }

        private void Apply_settings_btn_Click(object sender, RoutedEventArgs e)
        {
            SaveTemp();
            Apply_settings_btn.IsEnabled = false;
            if (CurrentLanguage != Language_cbb.Text)
            {
                CurrentLanguage = Language_cbb.Text;
                ApplyLanguage();
            }
        }

        private void Grid_GotFocus(object sender, RoutedEventArgs e)
        {
            Apply_settings_btn.IsEnabled = true;
        }

        private void Grid_GotFocus_1(object sender, RoutedEventArgs e)
        {
            Apply_settings_btn.IsEnabled = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateFromTemp();
            UpdateLanguage();
        }

        private void manualpos_cbx_Click(object sender, RoutedEventArgs e)
        {
            if (manualpos_cbx.IsChecked == true)
            {
                manualpos_group.IsEnabled= false;
            }
            else
            {
                manualpos_group.IsEnabled= true;
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Skin_info SInfo = new Skin_info();
            SInfo.Title = SkinsInfo_title;
            SInfo.ShowDialog();
        }

        private void Skin_cbb_LostFocus(object sender, RoutedEventArgs e)
        {
            Application.Current.Properties["navigatse"] = Skin_cbb.Text.ToString();
        }

        private void Email_lbl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:support@mail.example");
        }

        private void ShortDate_Rdbx_Checked(object sender, RoutedEventArgs e)
        {
            Date_Cbbx.Items.Clear();
            Date_Cbbx.Items.Add("M/D/YYYY");
            Date_Cbbx.Items.Add("D/M/YYYY");
            Date_Cbbx.Items.Add("YYYY/D/M");
            Date_Cbbx.Items.Add("YYYY/M/D");
            Date_Cbbx.Items.Add("M-D-YYYY");
            Date_Cbbx.Items.Add("D-M-YYYY");
            Date_Cbbx.Items.Add("YYYY-D-M");
            Date_Cbbx.Items.Add("YYYY-M-D");
            Date_Cbbx.Text = "M/D/YYYY";
        }

        private void LongDate_Rdbx_Checked(object sender, RoutedEventArgs e)
        {
            Date_Cbbx.Items.Clear();
            Date_Cbbx.Items.Add("dddd, MMMM dd, yyyy");
            Date_Cbbx.Items.Add("MMMM dd, yyyy");
            Date_Cbbx.Items.Add("dddd, dd MMMM, yyyy");
            Date_Cbbx.Items.Add("dd MMMM, yyyy");
            Date_Cbbx.Text = "dddd, MMMM dd, yyyy";
        }

        private void Start_with_Windows_cbx_Checked(object sender, RoutedEventArgs e)
        {

        }

    }
}
