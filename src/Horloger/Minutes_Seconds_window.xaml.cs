using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Controls;
using Horloger.Ini;
using Microsoft.Win32;
using System.Windows.Media.Animation;

namespace Horloger
{
    /// <summary>
    /// Interaction logic for Minutes_Seconds_window.xaml
    /// </summary>
    public partial class Minutes_Seconds_window : Window
    {


        #region ===== Settings Variables =====
        string appPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);


        string LangFile_fldr = @"\lang\";
        string LangFile_file = @"\English.ini";

        string SettingFile = @"\Settings.cnf";
        string TempFile = @"\Temp.cnf";
        string AppData_folder = "";

        string Skin_fldr = @"\Skin\";
        string Ch_Skin_fldr = @"\Default\";

        string day = "";
        string month = "";
        #endregion
        #region ===== Temp Variables =====
        string Display_minutes_temp;
        string Display_seconds_temp;
        string Display_date_temp;
        string Topmost_temp;
        string Back_trans_temp;
        string Date_back_include_temp;
        string Manualpos_temp;
        string Pos_temp;
        string Lang_temp;
        string Skin_temp;
        string Date_Length;
        string Date_Format;
        string Time_Format_temp;

        string Locked_sett;
        string Position_x_sett;
        string Position_y_sett;

        string minihms;
        #endregion
        #region ===== UpdateDate =====
        public void UpdateDate()
        {
            DateTime now = DateTime.Now;

            IniFileReader DDay = new IniFileReader(appPath + LangFile_fldr + LangFile_file);
            DDay.GotoSection("days");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Sunday = DDay.GotoValue("Sunday");
            IniFileValue Monday = DDay.GotoValue("Monday");
            IniFileValue Tuesday = DDay.GotoValue("Tuesday");
            IniFileValue Wednesday = DDay.GotoValue("Wednesday");
            IniFileValue Thursday = DDay.GotoValue("Thursday");
            IniFileValue Friday = DDay.GotoValue("Friday");
            IniFileValue Saturday = DDay.GotoValue("Saturday");

            if (now.DayOfWeek.ToString() == "Sunday") day = Sunday.Value.ToString();
            if (now.DayOfWeek.ToString() == "Monday") day = Monday.Value.ToString();
            if (now.DayOfWeek.ToString() == "Tuesday") day = Tuesday.Value.ToString();
            if (now.DayOfWeek.ToString() == "Wednesday") day = Wednesday.Value.ToString();
            if (now.DayOfWeek.ToString() == "Thursday") day = Thursday.Value.ToString();
            if (now.DayOfWeek.ToString() == "Friday") day = Friday.Value.ToString();
            if (now.DayOfWeek.ToString() == "Saturday") day = Saturday.Value.ToString();

            DDay.Close();




            IniFileReader DMonth = new IniFileReader(appPath + LangFile_fldr + LangFile_file);
            DMonth.GotoSection("Months");
            IniFileSettings.CaseSensitive = false;
            IniFileValue January = DMonth.GotoValue("January");
            IniFileValue February = DMonth.GotoValue("February");
            IniFileValue March = DMonth.GotoValue("March");
            IniFileValue April = DMonth.GotoValue("April");
            IniFileValue May = DMonth.GotoValue("May");
            IniFileValue June = DMonth.GotoValue("June");
            IniFileValue July = DMonth.GotoValue("July");
            IniFileValue August = DMonth.GotoValue("August");
            IniFileValue September = DMonth.GotoValue("September");
            IniFileValue October = DMonth.GotoValue("October");
            IniFileValue November = DMonth.GotoValue("November");
            IniFileValue December = DMonth.GotoValue("December");

            if (now.Month == 1) month = January.Value.ToString();
            if (now.Month == 2) month = February.Value.ToString();
            if (now.Month == 3) month = March.Value.ToString();
            if (now.Month == 4) month = April.Value.ToString();
            if (now.Month == 5) month = May.Value.ToString();
            if (now.Month == 6) month = June.Value.ToString();
            if (now.Month == 7) month = July.Value.ToString();
            if (now.Month == 8) month = August.Value.ToString();
            if (now.Month == 9) month = September.Value.ToString();
            if (now.Month == 10) month = October.Value.ToString();
            if (now.Month == 11) month = November.Value.ToString();
            if (now.Month == 12) month = December.Value.ToString();

            DMonth.Close();




            #region ===== Format =====
            if (Date_Format == "D/M/YYYY")
                Date_ctrl.Date_lbl.Content = now.Day + "/" + now.Date.Month + "/" + now.Year;
            else if (Date_Format == "M/D/YYYY")
                Date_ctrl.Date_lbl.Content = now.Date.Month + "/" + now.Day + "/" + now.Year;
            else if (Date_Format == "YYYY/D/M")
                Date_ctrl.Date_lbl.Content = now.Year + "/" + now.Day + "/" + now.Date.Month;
            else if (Date_Format == "YYYY/M/D")
                Date_ctrl.Date_lbl.Content = now.Year + "/" + now.Date.Month + "/" + now.Day;

            else if (Date_Format == "M-D-YYYY")
                Date_ctrl.Date_lbl.Content = now.Date.Month + "-" + now.Day + "-" + now.Year;
            else if (Date_Format == "D-M-YYYY")
                Date_ctrl.Date_lbl.Content = now.Day + "-" + now.Date.Month + "-" + now.Year;
            else if (Date_Format == "YYYY-D-M")
                Date_ctrl.Date_lbl.Content = now.Year + "-" + now.Day + "-" + now.Date.Month;
            else if (Date_Format == "YYYY-M-D")
                Date_ctrl.Date_lbl.Content = now.Year + "-" + now.Date.Month + "-" + now.Day;



            else if (Date_Format == "dddd, MMMM dd, yyyy")
                Date_ctrl.Date_lbl.Content = day + ", " + month + " " + now.Day + ", " + now.Year;
            else if (Date_Format == "MMMM dd, yyyy")
                Date_ctrl.Date_lbl.Content = month + " " + now.Day + ", " + now.Year;

            else if (Date_Format == "dddd, dd MMMM, yyyy")
                Date_ctrl.Date_lbl.Content = day + ", " + now.Day + " " + month + ", " + now.Year;
            else if (Date_Format == "dd MMMM, yyyy")
                Date_ctrl.Date_lbl.Content = now.Day + " " + month + ", " + now.Year;
            #endregion
        }
        #endregion
        #region ===== Save Settings =====
        public void SaveSettings()
        {
            IniFile ini = new IniFile();

            #region [General] Locked
            if (Lock_cbx_menu.IsChecked == true)
                ini["Horloger"]["Locked"] = "true";
            else
                ini["Horloger"]["Locked"] = "false";
            #endregion

            ini["Horloger"].Comment = "Do not edit the contents of this file because\r\nthey will be overwritten by Horloger";

            #region [Position] Position_x & Position_y
            int pos_x;
            int pos_y;
            pos_x = (int)this.Left;
            pos_y = (int)this.Top;
            ini["Horloger"]["Position_x"] = System.Convert.ToString(pos_x);
            ini["Horloger"]["Position_y"] = System.Convert.ToString(pos_y);
            #endregion

            try
            {
                ini.Save(AppData_folder + SettingFile);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
            }
        }
        #endregion
        #region ===== UpdateLanguage =====
        public void UpdateLanguage()
        {
            System.DateTime now = System.DateTime.Now;

            LangFile_file = Lang_temp + ".ini";

            IniFileReader Horloger = new IniFileReader(appPath + LangFile_fldr + LangFile_file);
            Horloger.GotoSection("Horloger");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Hours_ttl = Horloger.GotoValue("Hours_ttl");
            IniFileValue Minutes_ttl = Horloger.GotoValue("Minutes_ttl");
            IniFileValue Seconds_ttl = Horloger.GotoValue("Seconds_ttl");
            IniFileValue N_move = Horloger.GotoValue("N_move");
            IniFileValue Right_to_left = Horloger.GotoValue("Right_to_left");
            IniFileValue Time_Format_PM = Horloger.GotoValue("Time_Format_PM");
            IniFileValue Time_Format_AM = Horloger.GotoValue("Time_Format_AM");

            Horloger.GotoSection("SingleWords");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Lock = Horloger.GotoValue("Lock");
            IniFileValue Apply = Horloger.GotoValue("Apply");
            IniFileValue Settings = Horloger.GotoValue("Settings");
            IniFileValue About = Horloger.GotoValue("About");
            IniFileValue Close = Horloger.GotoValue("Close");
            IniFileValue General = Horloger.GotoValue("General");
            IniFileValue Position = Horloger.GotoValue("Position");
            IniFileValue Language = Horloger.GotoValue("Language");
            IniFileValue Appearance = Horloger.GotoValue("Appearance");
            IniFileValue Info = Horloger.GotoValue("Info");
            IniFileValue Date = Horloger.GotoValue("Date");
            IniFileValue Skin = Horloger.GotoValue("Skin");
            IniFileValue Format = Horloger.GotoValue("Format");
            IniFileValue Default = Horloger.GotoValue("Default");
            IniFileValue OK = Horloger.GotoValue("OK");
            IniFileValue Top = Horloger.GotoValue("Top");
            IniFileValue Center = Horloger.GotoValue("Center");
            IniFileValue Bottom = Horloger.GotoValue("Bottom");

            IniFileValue Version = Horloger.GotoValue("Version");
            IniFileValue Copyright = Horloger.GotoValue("Copyright");
            IniFileValue Contact = Horloger.GotoValue("Contact");
            IniFileValue Time = Horloger.GotoValue("Time");


            Horloger.GotoSection("Days");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Sunday = Horloger.GotoValue("Sunday");
            IniFileValue Monday = Horloger.GotoValue("Monday");
            IniFileValue Tuesday = Horloger.GotoValue("Tuesday");
            IniFileValue Wednesday = Horloger.GotoValue("Wednesday");
            IniFileValue Thursday = Horloger.GotoValue("Thursday");
            IniFileValue Friday = Horloger.GotoValue("Friday");
            IniFileValue Saturday = Horloger.GotoValue("Saturday");

            Horloger.GotoSection("Months");
            IniFileSettings.CaseSensitive = false;
            IniFileValue January = Horloger.GotoValue("January");
            IniFileValue February = Horloger.GotoValue("February");
            IniFileValue March = Horloger.GotoValue("March");
            IniFileValue April = Horloger.GotoValue("April");
            IniFileValue May = Horloger.GotoValue("May");
            IniFileValue June = Horloger.GotoValue("June");
            IniFileValue July = Horloger.GotoValue("July");
            IniFileValue August = Horloger.GotoValue("August");
            IniFileValue September = Horloger.GotoValue("September");
            IniFileValue October = Horloger.GotoValue("October");
            IniFileValue November = Horloger.GotoValue("November");
            IniFileValue December = Horloger.GotoValue("December");

            Horloger.GotoSection("Settings");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Settings_Title = Horloger.GotoValue("Settings_Title");
            IniFileValue RunStartup = Horloger.GotoValue("RunStartup");
            IniFileValue Dis_Minutes = Horloger.GotoValue("Dis_Minutes");
            IniFileValue Dis_Seconds = Horloger.GotoValue("Dis_Seconds");
            IniFileValue Dis_Date = Horloger.GotoValue("Dis_Date");
            IniFileValue Skin_info = Horloger.GotoValue("Skin_info");
            IniFileValue General_Settings = Horloger.GotoValue("General_Settings");
            IniFileValue Back_Trans = Horloger.GotoValue("Back_Trans");
            IniFileValue Date_Bkg_inc = Horloger.GotoValue("Date_Bkg_inc");
            IniFileValue Posit_Onscreen = Horloger.GotoValue("Posit_Onscreen");
            IniFileValue Always_Ontop = Horloger.GotoValue("Always_Ontop");
            IniFileValue Manualpos = Horloger.GotoValue("Manualpos");
            IniFileValue DateTime = Horloger.GotoValue("DateTime");
            IniFileValue ShortDate = Horloger.GotoValue("ShortDate");
            IniFileValue LongDate = Horloger.GotoValue("LongDate");
            IniFileValue TimeFormat = Horloger.GotoValue("TimeFormat");
            IniFileValue TimeFormat12 = Horloger.GotoValue("TimeFormat12");
            IniFileValue TimeFormat24 = Horloger.GotoValue("TimeFormat24");
            IniFileValue AboutTab_Info_Desc = Horloger.GotoValue("AboutTab_Info_Desc");
            IniFileValue AllRightsReserved = Horloger.GotoValue("AllRightsReserved");




            #region ===== Lock Checkbox =====
            Lock_cbx_menu.Header = Lock.Value.ToString();
            #endregion
            #region ===== Settings =====
            Settings_menu.Header = Settings.Value.ToString();
            #endregion
            #region ===== About =====
            About_menu.Header = About.Value.ToString();
            #endregion
            #region ===== Close =====
            Close_menu.Header = Close.Value.ToString();
            #endregion
            #region ===== HoursUnit =====
            HoursUnit.S_lbl.Content = Hours_ttl.Value.ToString();
            #endregion
            #region ===== MinutesUnit =====
            MinutesUnit.S_lbl.Content = Minutes_ttl.Value.ToString();
            #endregion
            #region ===== SecondsUnit =====
            SecondsUnit.S_lbl.Content = Seconds_ttl.Value.ToString();
            #endregion
            #region ===== Tooltip =====
            tooltip_crl.textblock.Text = N_move.Value.ToString();
            #endregion
            #region ===== Time_Format_PM/AM =====
            if (Time_Format_temp == "12")
            {
                HoursUnit.TimeFormat_lbl.Visibility = Visibility.Visible;
                if (now.Hour < 12)
                {
                    HoursUnit.TimeFormat_lbl.Content = Time_Format_AM.Value.ToString();
                }
                else
                {
                    HoursUnit.TimeFormat_lbl.Content = Time_Format_PM.Value.ToString();
                }
            }
            else
            {
                HoursUnit.TimeFormat_lbl.Visibility = Visibility.Hidden;
            }
            #endregion



            Horloger.Close();
        }
        #endregion
        #region ===== UpdateSkin =====
        public void UpdateSkin()
        {
            Ch_Skin_fldr = Skin_temp + @"\Layout.ini";

            IniFileReader Midle_back = new IniFileReader(appPath + Skin_fldr + Ch_Skin_fldr);
            Midle_back.GotoSection("Horloger");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Local_height = Midle_back.GotoValue("Local-Height");
            IniFileValue Left_back_width = Midle_back.GotoValue("Left_back-Width");
            IniFileValue Right_back_width = Midle_back.GotoValue("Right_back-Width");

            Center_bkg_grd.Height = System.Convert.ToDouble(Local_height.Value.ToString());
            Center_bkg_grd.Margin = new Thickness(System.Convert.ToDouble(Left_back_width.Value.ToString()), 0, System.Convert.ToDouble(Right_back_width.Value.ToString()), 0);

            Left_bkg.Height = System.Convert.ToDouble(Local_height.Value.ToString());
            Left_bkg.Width = System.Convert.ToDouble(Left_back_width.Value.ToString());

            Right_bkg.Height = System.Convert.ToDouble(Local_height.Value.ToString());
            Right_bkg.Width = System.Convert.ToDouble(Right_back_width.Value.ToString());

            TotalGrid.Height = System.Convert.ToDouble(Local_height.Value.ToString());

            Midle_back.GotoSection("Millisecond-hms");
            IniFileSettings.CaseSensitive = false;
            IniFileValue PosHMS_x = Midle_back.GotoValue("Pos-X");
            IniFileValue PosHMS_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue FS_hms = Midle_back.GotoValue("Font-Size");
            IniFileValue FC_hms = Midle_back.GotoValue("Color");
            IniFileValue FF_hms = Midle_back.GotoValue("Font-Family");
            IniFileValue FW_hms = Midle_back.GotoValue("Font-Weight");
            IniFileValue Vi_hms = Midle_back.GotoValue("Visible");

            Mini_HMS.Margin = new Thickness(0, System.Convert.ToDouble(PosHMS_y.Value.ToString()), System.Convert.ToDouble(PosHMS_x.Value.ToString()), 0);
            Mini_HMS.FontSize = System.Convert.ToDouble(FS_hms.Value.ToString());
            FontFamily FF_hms1 = (FontFamily)new FontFamilyConverter().ConvertFromString(FF_hms.Value.ToString());
            Mini_HMS.FontFamily = FF_hms1;
            FontWeight FW_hms1 = (FontWeight)new FontWeightConverter().ConvertFromString(FW_hms.Value.ToString());
            Mini_HMS.FontWeight = FW_hms1;
            Brush Bro1 = (Brush)new BrushConverter().ConvertFromInvariantString("#" + FC_hms.Value.ToString());
            Mini_HMS.Foreground = Bro1;
            if (Vi_hms.Value.ToString() == "true")
                Mini_HMS.Visibility = Visibility.Visible;
            else
                Mini_HMS.Visibility = Visibility.Collapsed;



            // ==========
            Midle_back.GotoSection("Time_Format-hms");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Pos_x = Midle_back.GotoValue("Pos-X");
            IniFileValue Pos_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue Font_Size = Midle_back.GotoValue("Font-Size");
            IniFileValue Text_Color = Midle_back.GotoValue("Color");
            IniFileValue Font_Family = Midle_back.GotoValue("Font-Family");
            IniFileValue Font_Weight = Midle_back.GotoValue("Font-Weight");

            HoursUnit.TimeFormat_lbl.Margin = new Thickness(System.Convert.ToDouble(Pos_x.Value.ToString()), System.Convert.ToDouble(Pos_y.Value.ToString()), 0, 0);
            HoursUnit.TimeFormat_lbl.FontSize = System.Convert.ToDouble(Font_Size.Value.ToString());
            FontFamily Family1 = (FontFamily)new FontFamilyConverter().ConvertFromString(Font_Family.Value.ToString());
            HoursUnit.TimeFormat_lbl.FontFamily = Family1;
            FontWeight Weight1 = (FontWeight)new FontWeightConverter().ConvertFromString(Font_Weight.Value.ToString());
            HoursUnit.TimeFormat_lbl.FontWeight = Weight1;
            Brush Cole1 = (Brush)new BrushConverter().ConvertFromInvariantString("#" + Text_Color.Value.ToString());
            HoursUnit.TimeFormat_lbl.Foreground = Cole1;



            // ==========

            Midle_back.GotoSection("HTime");
            IniFileSettings.CaseSensitive = false;
            IniFileValue HPos_x = Midle_back.GotoValue("Pos-X");
            IniFileValue HPos_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue HW_height = Midle_back.GotoValue("Height");
            IniFileValue HW_width = Midle_back.GotoValue("Width");
            IniFileValue HW_back_color = Midle_back.GotoValue("Color");
            IniFileValue HW_opacity = Midle_back.GotoValue("Opacity");

            HoursUnit.Margin = new Thickness(System.Convert.ToDouble(HPos_x.Value.ToString()), System.Convert.ToDouble(HPos_y.Value.ToString()), 0, 0);
            HoursUnit.back_img.Height = System.Convert.ToDouble(HW_height.Value.ToString());
            HoursUnit.Height = System.Convert.ToDouble(HW_height.Value.ToString());
            HoursUnit.back_img.Width = System.Convert.ToDouble(HW_width.Value.ToString());
            HoursUnit.Width = System.Convert.ToDouble(HW_width.Value.ToString());


            if (HW_back_color.Value.ToString() == "transparent")
            {
                HoursUnit.Background = System.Windows.Media.Brushes.Transparent;
            }
            else
            {
                Brush HBackC = (Brush)new BrushConverter().ConvertFromInvariantString("#" + HW_back_color.Value.ToString());
                HoursUnit.Background = HBackC;
            }
            HoursUnit.Opacity = System.Convert.ToDouble(HW_opacity.Value.ToString()) / 100;

            Midle_back.GotoSection("HTime-digits");
            IniFileSettings.CaseSensitive = false;
            IniFileValue HL_Pos_x = Midle_back.GotoValue("Left-Pos-X");
            IniFileValue HL_Pos_y = Midle_back.GotoValue("Left-Pos-Y");
            IniFileValue HR_Pos_x = Midle_back.GotoValue("Right-Pos-X");
            IniFileValue HR_Pos_y = Midle_back.GotoValue("Right-Pos-Y");
            IniFileValue HFd_height = Midle_back.GotoValue("Height");
            IniFileValue HFb_width = Midle_back.GotoValue("Width");

            HoursUnit.LeftNumber.Margin = new Thickness(System.Convert.ToDouble(HL_Pos_x.Value.ToString()), System.Convert.ToDouble(HL_Pos_y.Value.ToString()), 0, 0);
            HoursUnit.RightNumber.Margin = new Thickness(System.Convert.ToDouble(HR_Pos_x.Value.ToString()), System.Convert.ToDouble(HR_Pos_y.Value.ToString()), 0, 0);
            HoursUnit.LeftNumber.Height = System.Convert.ToDouble(HFd_height.Value.ToString());
            HoursUnit.RightNumber.Height = System.Convert.ToDouble(HFd_height.Value.ToString());
            HoursUnit.LeftNumber.Width = System.Convert.ToDouble(HFb_width.Value.ToString());
            HoursUnit.RightNumber.Width = System.Convert.ToDouble(HFb_width.Value.ToString());

            Midle_back.GotoSection("HTime-ttl");
            IniFileSettings.CaseSensitive = false;
            IniFileValue PosHTTL_x = Midle_back.GotoValue("Pos-X");
            IniFileValue PosHTTL_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue HTTL_Font_Size = Midle_back.GotoValue("Font-Size");
            IniFileValue HTTL_Text_Color = Midle_back.GotoValue("Color");
            IniFileValue HTTL_Font_Family = Midle_back.GotoValue("Font-Family");
            IniFileValue HTTL_Font_Weight = Midle_back.GotoValue("Font-Weight");
            IniFileValue HTTL_Visible = Midle_back.GotoValue("Visible");

            HoursUnit.S_lbl.Margin = new Thickness(System.Convert.ToDouble(PosHTTL_x.Value.ToString()), System.Convert.ToDouble(PosHTTL_y.Value.ToString()), 0, 0);
            HoursUnit.S_lbl.FontSize = System.Convert.ToDouble(HTTL_Font_Size.Value.ToString());
            FontFamily HTTL_Family1 = (FontFamily)new FontFamilyConverter().ConvertFromString(HTTL_Font_Family.Value.ToString());
            HoursUnit.S_lbl.FontFamily = HTTL_Family1;
            FontWeight HTTL_Weight1 = (FontWeight)new FontWeightConverter().ConvertFromString(HTTL_Font_Weight.Value.ToString());
            HoursUnit.S_lbl.FontWeight = HTTL_Weight1;
            Brush HTTL_Cole1 = (Brush)new BrushConverter().ConvertFromInvariantString("#" + HTTL_Text_Color.Value.ToString());
            HoursUnit.S_lbl.Foreground = HTTL_Cole1;
            if (HTTL_Visible.Value.ToString() == "true")
                HoursUnit.S_lbl.Visibility = Visibility.Visible;
            else
                HoursUnit.S_lbl.Visibility = Visibility.Collapsed;

            // ==========

            Midle_back.GotoSection("Points");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Points_Pos_x = Midle_back.GotoValue("Pos-X");
            IniFileValue Points_Pos_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue Points_height = Midle_back.GotoValue("Height");
            IniFileValue Points_width = Midle_back.GotoValue("Width");
            IniFileValue Points_Color = Midle_back.GotoValue("Color");
            IniFileValue Points_Opacity = Midle_back.GotoValue("Opacity");
            IniFileValue Points_Visible = Midle_back.GotoValue("Visible");


            if (Points_Visible.Value.ToString() == "true")
            {
                HM_Points_Grd.Width = System.Convert.ToDouble(Points_width.Value.ToString());
                MS_Points_Grd.Width = System.Convert.ToDouble(Points_width.Value.ToString());
            }
            else
            {
                HM_Points_Grd.Width = 0;
                MS_Points_Grd.Width = 0;
            }
            HM_Points_Grd.Margin = new Thickness(System.Convert.ToDouble(Points_Pos_x.Value.ToString()), System.Convert.ToDouble(Points_Pos_y.Value.ToString()), 0, 0);
            HM_Points_Grd.Height = System.Convert.ToDouble(Points_height.Value.ToString());
            HM_Points_Img.Height = System.Convert.ToDouble(Points_height.Value.ToString());
            HM_Points_Img.Width = System.Convert.ToDouble(Points_width.Value.ToString());

            MS_Points_Grd.Margin = new Thickness(System.Convert.ToDouble(Points_Pos_x.Value.ToString()), System.Convert.ToDouble(Points_Pos_y.Value.ToString()), 0, 0);
            MS_Points_Grd.Height = System.Convert.ToDouble(Points_height.Value.ToString());
            MS_Points_Img.Height = System.Convert.ToDouble(Points_height.Value.ToString());
            MS_Points_Img.Width = System.Convert.ToDouble(Points_width.Value.ToString());

            if (Points_Color.Value.ToString() == "transparent")
            {
                HM_Points_Grd.Background = System.Windows.Media.Brushes.Transparent;
                MS_Points_Grd.Background = System.Windows.Media.Brushes.Transparent;
            }
            else
            {
                Brush PointsC = (Brush)new BrushConverter().ConvertFromInvariantString("#" + Points_Color.Value.ToString());
                HM_Points_Grd.Background = PointsC;
                MS_Points_Grd.Background = PointsC;
            }
            // ==========

            Midle_back.GotoSection("MTime");
            IniFileSettings.CaseSensitive = false;
            IniFileValue MPos_x = Midle_back.GotoValue("Pos-X");
            IniFileValue MPos_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue MW_height = Midle_back.GotoValue("Height");
            IniFileValue MW_width = Midle_back.GotoValue("Width");
            IniFileValue MW_back_color = Midle_back.GotoValue("Color");
            IniFileValue MW_opacity = Midle_back.GotoValue("Opacity");

            MinutesUnit.Margin = new Thickness(System.Convert.ToDouble(MPos_x.Value.ToString()), System.Convert.ToDouble(MPos_y.Value.ToString()), 0, 0);
            MinutesUnit.Height = System.Convert.ToDouble(MW_height.Value.ToString());
            MinutesUnit.back_img.Height = System.Convert.ToDouble(MW_height.Value.ToString());
            MinutesUnit.Width = System.Convert.ToDouble(MW_width.Value.ToString());
            MinutesUnit.back_img.Width = System.Convert.ToDouble(MW_width.Value.ToString());

            if (MW_back_color.Value.ToString() == "transparent")
            {
                MinutesUnit.Background = System.Windows.Media.Brushes.Transparent;
            }
            else
            {
                Brush MBackC = (Brush)new BrushConverter().ConvertFromInvariantString("#" + MW_back_color.Value.ToString());
                MinutesUnit.Background = MBackC;
            }
            MinutesUnit.Opacity = System.Convert.ToDouble(MW_opacity.Value.ToString()) / 100;


            Midle_back.GotoSection("MTime-digits");
            IniFileSettings.CaseSensitive = false;
            IniFileValue ML_Pos_x = Midle_back.GotoValue("Left-Pos-X");
            IniFileValue ML_Pos_y = Midle_back.GotoValue("Left-Pos-Y");
            IniFileValue MR_Pos_x = Midle_back.GotoValue("Right-Pos-X");
            IniFileValue MR_Pos_y = Midle_back.GotoValue("Right-Pos-Y");
            IniFileValue MFd_height = Midle_back.GotoValue("Height");
            IniFileValue MFb_width = Midle_back.GotoValue("Width");

            MinutesUnit.LeftNumber.Margin = new Thickness(System.Convert.ToDouble(ML_Pos_x.Value.ToString()), System.Convert.ToDouble(ML_Pos_y.Value.ToString()), 0, 0);
            MinutesUnit.RightNumber.Margin = new Thickness(System.Convert.ToDouble(MR_Pos_x.Value.ToString()), System.Convert.ToDouble(MR_Pos_y.Value.ToString()), 0, 0);
            MinutesUnit.LeftNumber.Height = System.Convert.ToDouble(MFd_height.Value.ToString());
            MinutesUnit.RightNumber.Height = System.Convert.ToDouble(MFd_height.Value.ToString());
            MinutesUnit.LeftNumber.Width = System.Convert.ToDouble(MFb_width.Value.ToString());
            MinutesUnit.RightNumber.Width = System.Convert.ToDouble(MFb_width.Value.ToString());

            Midle_back.GotoSection("MTime-ttl");
            IniFileSettings.CaseSensitive = false;
            IniFileValue PosMTTL_x = Midle_back.GotoValue("Pos-X");
            IniFileValue PosMTTL_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue MTTL_Font_Size = Midle_back.GotoValue("Font-Size");
            IniFileValue MTTL_Text_Color = Midle_back.GotoValue("Color");
            IniFileValue MTTL_Font_Family = Midle_back.GotoValue("Font-Family");
            IniFileValue MTTL_Font_Weight = Midle_back.GotoValue("Font-Weight");
            IniFileValue MTTL_Visible = Midle_back.GotoValue("Visible");

            MinutesUnit.S_lbl.Margin = new Thickness(System.Convert.ToDouble(PosMTTL_x.Value.ToString()), System.Convert.ToDouble(PosMTTL_y.Value.ToString()), 0, 0);
            MinutesUnit.S_lbl.FontSize = System.Convert.ToDouble(MTTL_Font_Size.Value.ToString());
            FontFamily MTTL_Family1 = (FontFamily)new FontFamilyConverter().ConvertFromString(MTTL_Font_Family.Value.ToString());
            MinutesUnit.S_lbl.FontFamily = MTTL_Family1;
            FontWeight MTTL_Weight1 = (FontWeight)new FontWeightConverter().ConvertFromString(MTTL_Font_Weight.Value.ToString());
            MinutesUnit.S_lbl.FontWeight = MTTL_Weight1;
            Brush MTTL_Cole1 = (Brush)new BrushConverter().ConvertFromInvariantString("#" + MTTL_Text_Color.Value.ToString());
            MinutesUnit.S_lbl.Foreground = MTTL_Cole1;
            if (MTTL_Visible.Value.ToString() == "true")
                MinutesUnit.S_lbl.Visibility = Visibility.Visible;
            else
                MinutesUnit.S_lbl.Visibility = Visibility.Collapsed;

            // ==========


            Midle_back.GotoSection("STime");
            IniFileSettings.CaseSensitive = false;
            IniFileValue BPos_x = Midle_back.GotoValue("Pos-X");
            IniFileValue BPos_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue BW_height = Midle_back.GotoValue("Height");
            IniFileValue BW_width = Midle_back.GotoValue("Width");
            IniFileValue BW_back_color = Midle_back.GotoValue("Color");
            IniFileValue BW_opacity = Midle_back.GotoValue("Opacity");

            SecondsUnit.Margin = new Thickness(System.Convert.ToDouble(BPos_x.Value.ToString()), System.Convert.ToDouble(BPos_y.Value.ToString()), 0, 0);
            SecondsUnit.back_img.Height = System.Convert.ToDouble(BW_height.Value.ToString());
            SecondsUnit.Height = System.Convert.ToDouble(BW_height.Value.ToString());
            SecondsUnit.back_img.Width = System.Convert.ToDouble(BW_width.Value.ToString());
            SecondsUnit.Width = System.Convert.ToDouble(BW_width.Value.ToString());

            if (BW_back_color.Value.ToString() == "transparent")
            {
                SecondsUnit.Background = System.Windows.Media.Brushes.Transparent;
            }
            else
            {
                Brush SBackC = (Brush)new BrushConverter().ConvertFromInvariantString("#" + BW_back_color.Value.ToString());
                SecondsUnit.Background = SBackC;
            }
            SecondsUnit.Opacity = System.Convert.ToDouble(BW_opacity.Value.ToString()) / 100;

            Midle_back.GotoSection("STime-digits");
            IniFileSettings.CaseSensitive = false;
            IniFileValue BL_Pos_x = Midle_back.GotoValue("Left-Pos-X");
            IniFileValue BL_Pos_y = Midle_back.GotoValue("Left-Pos-Y");
            IniFileValue BR_Pos_x = Midle_back.GotoValue("Right-Pos-X");
            IniFileValue BR_Pos_y = Midle_back.GotoValue("Right-Pos-Y");
            IniFileValue BFd_height = Midle_back.GotoValue("Height");
            IniFileValue BFb_width = Midle_back.GotoValue("Width");

            SecondsUnit.LeftNumber.Margin = new Thickness(System.Convert.ToDouble(BL_Pos_x.Value.ToString()), System.Convert.ToDouble(BL_Pos_y.Value.ToString()), 0, 0);
            SecondsUnit.RightNumber.Margin = new Thickness(System.Convert.ToDouble(BR_Pos_x.Value.ToString()), System.Convert.ToDouble(BR_Pos_y.Value.ToString()), 0, 0);
            SecondsUnit.LeftNumber.Height = System.Convert.ToDouble(BFd_height.Value.ToString());
            SecondsUnit.RightNumber.Height = System.Convert.ToDouble(BFd_height.Value.ToString());
            SecondsUnit.LeftNumber.Width = System.Convert.ToDouble(BFb_width.Value.ToString());
            SecondsUnit.RightNumber.Width = System.Convert.ToDouble(BFb_width.Value.ToString());

            Midle_back.GotoSection("STime-ttl");
            IniFileSettings.CaseSensitive = false;
            IniFileValue PosBTTL_x = Midle_back.GotoValue("Pos-X");
            IniFileValue PosBTTL_y = Midle_back.GotoValue("Pos-Y");
            IniFileValue BTTL_Font_Size = Midle_back.GotoValue("Font-Size");
            IniFileValue BTTL_Text_Color = Midle_back.GotoValue("Color");
            IniFileValue BTTL_Font_Family = Midle_back.GotoValue("Font-Family");
            IniFileValue BTTL_Font_Weight = Midle_back.GotoValue("Font-Weight");
            IniFileValue BTTL_Visible = Midle_back.GotoValue("Visible");

            SecondsUnit.S_lbl.Margin = new Thickness(System.Convert.ToDouble(PosBTTL_x.Value.ToString()), System.Convert.ToDouble(PosBTTL_y.Value.ToString()), 0, 0);
            SecondsUnit.S_lbl.FontSize = System.Convert.ToDouble(BTTL_Font_Size.Value.ToString());
            FontFamily BTTL_Family1 = (FontFamily)new FontFamilyConverter().ConvertFromString(BTTL_Font_Family.Value.ToString());
            SecondsUnit.S_lbl.FontFamily = BTTL_Family1;
            FontWeight BTTL_Weight1 = (FontWeight)new FontWeightConverter().ConvertFromString(BTTL_Font_Weight.Value.ToString());
            SecondsUnit.S_lbl.FontWeight = BTTL_Weight1;
            Brush BTTL_Cole1 = (Brush)new BrushConverter().ConvertFromInvariantString("#" + BTTL_Text_Color.Value.ToString());
            SecondsUnit.S_lbl.Foreground = BTTL_Cole1;
            if (BTTL_Visible.Value.ToString() == "true")
                SecondsUnit.S_lbl.Visibility = Visibility.Visible;
            else
                SecondsUnit.S_lbl.Visibility = Visibility.Collapsed;

            // ==========

            Midle_back.GotoSection("Date");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Date_height = Midle_back.GotoValue("Height");
            IniFileValue bkg_L = Midle_back.GotoValue("Left-bkg_Width");
            IniFileValue bkg_R = Midle_back.GotoValue("Right-bkg_Width");
            IniFileValue BPos_y_d = Midle_back.GotoValue("Pos-Y");
            IniFileValue Alignment = Midle_back.GotoValue("Alignment");
            IniFileValue Date_Alignment = Midle_back.GotoValue("Text-Alignment");
            IniFileValue Text_x = Midle_back.GotoValue("Text-Pos-X");
            IniFileValue Text_y = Midle_back.GotoValue("Text-Pos-Y");
            IniFileValue Font_Size_d = Midle_back.GotoValue("Font-Size");
            IniFileValue Font_Family_d = Midle_back.GotoValue("Font-Family");
            IniFileValue Font_Weight_d = Midle_back.GotoValue("Font-Weight");
            IniFileValue Text_Color_d = Midle_back.GotoValue("Color");


            if (Date_height.Value.ToString() == "Auto")
            {
                Date_ctrl.Height = this.Height;
            }
            else
            {
                Date_ctrl.Height = System.Convert.ToDouble(Date_height.Value.ToString());
            }
            TotalGrid.Height = Date_ctrl.Height + System.Convert.ToDouble(Local_height.Value.ToString()) + System.Convert.ToDouble(BPos_y_d.Value.ToString());


            Date_ctrl.Date_bkg_Left.Width = System.Convert.ToDouble(bkg_L.Value.ToString());
            Date_ctrl.Date_bkg_Left.Height = Date_ctrl.Height;

            Date_ctrl.Date_bkg_Center.Height = Date_ctrl.Height;

            Date_ctrl.Date_bkg_Right.Width = System.Convert.ToDouble(bkg_R.Value.ToString());
            Date_ctrl.Date_bkg_Right.Height = Date_ctrl.Height;

            Date_ctrl.Margin = new Thickness(Date_ctrl.Margin.Left, System.Convert.ToDouble(BPos_y_d.Value.ToString()), Date_ctrl.Margin.Right, Date_ctrl.Margin.Bottom);



            Date_ctrl.Date_lbl.FontSize = System.Convert.ToDouble(Font_Size_d.Value.ToString());
            FontFamily Family = (FontFamily)new FontFamilyConverter().ConvertFromString(Font_Family_d.Value.ToString());
            Date_ctrl.Date_lbl.FontFamily = Family;
            FontWeight Weight = (FontWeight)new FontWeightConverter().ConvertFromString(Font_Weight_d.Value.ToString());
            Date_ctrl.Date_lbl.FontWeight = Weight;
            Brush Color1 = (Brush)new BrushConverter().ConvertFromInvariantString("#" + Text_Color_d.Value.ToString());
            Date_ctrl.Date_lbl.Foreground = Color1;

            if (Alignment.Value.ToString() == "Left") Date_ctrl.HorizontalAlignment = HorizontalAlignment.Left;
            else if (Alignment.Value.ToString() == "Center") Date_ctrl.HorizontalAlignment = HorizontalAlignment.Center;
            else if (Alignment.Value.ToString() == "Right") Date_ctrl.HorizontalAlignment = HorizontalAlignment.Right;


            if (Date_Alignment.Value.ToString() == "Left") Date_ctrl.Date_lbl.HorizontalAlignment = HorizontalAlignment.Left;
            else if (Date_Alignment.Value.ToString() == "Center") Date_ctrl.Date_lbl.HorizontalAlignment = HorizontalAlignment.Center;
            else if (Date_Alignment.Value.ToString() == "Right") Date_ctrl.Date_lbl.HorizontalAlignment = HorizontalAlignment.Right;



            Date_ctrl.Date_lbl.Margin = new Thickness(System.Convert.ToDouble(Text_x.Value.ToString()), System.Convert.ToDouble(Text_y.Value.ToString()), 0, 0);

            Midle_back.Close();
















            Center_bkg.ImageSource = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\bkg-C.png", UriKind.Absolute));
            Right_bkg.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\bkg-R.png", UriKind.Absolute));
            Left_bkg.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\bkg-L.png", UriKind.Absolute));

            #region ===== Title Flip-Pictures =====
            HoursUnit.back_img.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\H-bkg.png", UriKind.Absolute));
            MinutesUnit.back_img.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\M-bkg.png", UriKind.Absolute));
            SecondsUnit.back_img.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\S-bkg.png", UriKind.Absolute));

            HM_Points_Img.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\Points.png", UriKind.Absolute));
            MS_Points_Img.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\Points.png", UriKind.Absolute));

            Date_ctrl.Date_bkg_Left.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\Date-bkg_L.png", UriKind.Absolute));
            Date_ctrl.Date_bkg_Center.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\Date-bkg_C.png", UriKind.Absolute));
            Date_ctrl.Date_bkg_Right.Source = new BitmapImage(new Uri(appPath + Skin_fldr + Skin_temp + @"\Date-bkg_R.png", UriKind.Absolute));


            #endregion
        }
        #endregion
        #region ===== UpdateTime =====
        public void UpdateTime()
        {
            try
            {
                DateTime now = DateTime.Now;

                #region ===== MiniHours-Minutes-Seconds =====
                if (minihms == "min")
                {
                    Mini_HMS.Content = now.Minute;
                }
                else if (minihms == "sec")
                {
                    Mini_HMS.Content = now.Second;
                }
                else if (minihms == "milli")
                {
                    Mini_HMS.Content = now.Millisecond;
                }
                #endregion
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
                this.Close();
            }
        }
        #endregion
        #region ===== UpdateFromSettings =====
        public void UpdateFromSettings()
        {
            
            IniFileReader Horloger = new IniFileReader(AppData_folder + SettingFile);
            Horloger.GotoSection("Horloger");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Locked = Horloger.GotoValue("Locked");
            IniFileValue Position_x = Horloger.GotoValue("Position_x");
            IniFileValue Position_y = Horloger.GotoValue("Position_y");

            Locked_sett = Locked.Value.ToString();
            Position_x_sett = Position_x.Value.ToString();
            Position_y_sett = Position_y.Value.ToString();

            #region ===== Locked UI =====
            if (Locked_sett == "true")
            {
                Lock_cbx_menu.IsChecked = true;
                Mover.IsEnabled = false;
            }
            else
            {
                Lock_cbx_menu.IsChecked = false;
                Mover.IsEnabled = true;
            }
            #endregion

            Horloger.Close();
        }
        #endregion
        #region ===== UpdateFromTempFile =====
        public void UpdateFromTempFile()
        {
            IniFileReader Horloger = new IniFileReader(AppData_folder + TempFile);
            Horloger.GotoSection("Horloger");
            IniFileSettings.CaseSensitive = false;
            IniFileValue Display_minutes = Horloger.GotoValue("Display_minutes");
            IniFileValue Display_seconds = Horloger.GotoValue("Display_seconds");
            IniFileValue Display_date = Horloger.GotoValue("Display_date");
            IniFileValue Topmost = Horloger.GotoValue("Topmost");
            IniFileValue Back_trans = Horloger.GotoValue("Back_trans");
            IniFileValue Date_back_include = Horloger.GotoValue("Date_back_include");
            IniFileValue Manualpos = Horloger.GotoValue("Manualpos");
            IniFileValue Pos = Horloger.GotoValue("Pos");
            IniFileValue Lang = Horloger.GotoValue("Lang");
            IniFileValue Skin = Horloger.GotoValue("Skin");
            IniFileValue Date_Length = Horloger.GotoValue("Date_Length");
            IniFileValue Date_Format = Horloger.GotoValue("Date_Format");
            IniFileValue Time_Format = Horloger.GotoValue("Time_Format");



            Display_minutes_temp = Display_minutes.Value.ToString();
            Display_seconds_temp = Display_seconds.Value.ToString();
            Display_date_temp = Display_date.Value.ToString();
            Topmost_temp = Topmost.Value.ToString();
            Back_trans_temp = Back_trans.Value.ToString();
            Date_back_include_temp = Date_back_include.Value.ToString();
            Manualpos_temp = Manualpos.Value.ToString();
            Pos_temp = Pos.Value.ToString();
            Lang_temp = Lang.Value.ToString();
            Skin_temp = Skin.Value.ToString();
            this.Date_Length = Date_Length.Value.ToString();
            this.Date_Format = Date_Format.Value.ToString();
            this.Time_Format_temp = Time_Format.Value.ToString();

            Horloger.Close();
        }
        #endregion
        #region ===== UpdateLayout =====
        public void UpdateLayout()
        {
            leftright_bkgs.Opacity = System.Convert.ToDouble(Back_trans_temp) / 100;
            Center_bkg.Opacity = System.Convert.ToDouble(Back_trans_temp) / 100;

            if (Date_back_include_temp == "true")
            {
                Date_ctrl.Date_bkg_Left.Opacity = System.Convert.ToDouble(Back_trans_temp) / 100;
                Date_ctrl.Date_bkg_Center.Opacity = System.Convert.ToDouble(Back_trans_temp) / 100;
                Date_ctrl.Date_bkg_Right.Opacity = System.Convert.ToDouble(Back_trans_temp) / 100;
            }
            else
            {
                Date_ctrl.Date_bkg_Left.Opacity = 1;
                Date_ctrl.Date_bkg_Center.Opacity = 1;
                Date_ctrl.Date_bkg_Right.Opacity = 1;
            }

            this.Height = Center_bkg_grd.Height + Date_ctrl.Height + Date_ctrl.Margin.Top;




            if (Display_minutes_temp == "true" && Display_seconds_temp == "false")
            {
                #region ===== Minutes true - Seconds false =====
                MinutesUnit.MaxWidth = MinutesUnit.Width;
                SecondsUnit.MaxWidth = 0;
                HM_Points_Grd.MaxWidth = HM_Points_Grd.Width;
                MS_Points_Grd.MaxWidth = 0;

                this.Width = HoursUnit.Width +
                    HoursUnit.Margin.Left +
                     (HM_Points_Grd.Width +
                     HM_Points_Grd.Margin.Left) +
                     (MinutesUnit.Width +
                     MinutesUnit.Margin.Left) +
                     (HoursUnit.Margin.Left);

                minihms = "sec";
                #endregion
            }
            else if (Display_minutes_temp == "true" && Display_seconds_temp == "true")
            {
                #region ===== Minutes true - Seconds true =====
                MinutesUnit.MaxWidth = MinutesUnit.Width;
                SecondsUnit.MaxWidth = SecondsUnit.Width;
                MS_Points_Grd.MaxWidth = MS_Points_Grd.Width;

                this.Width = HoursUnit.Width +
                    HoursUnit.Margin.Left +
                    (HM_Points_Grd.Width +
                    HM_Points_Grd.Margin.Left) +
                    (MS_Points_Grd.Width +
                    MS_Points_Grd.Margin.Left) +
                    (MinutesUnit.Width +
                    MinutesUnit.Margin.Left) +
                    (SecondsUnit.Width +
                    SecondsUnit.Margin.Left) +
                    (HoursUnit.Margin.Left);

                minihms = "milli";
                #endregion
            }
            else if (Display_minutes_temp == "false")
            {
                #region ===== Hours Only =====
                MinutesUnit.MaxWidth = 0;
                SecondsUnit.MaxWidth = 0;
                HM_Points_Grd.MaxWidth = 0;
                MS_Points_Grd.MaxWidth = 0;

                this.Width =
                    HoursUnit.Width +
                     HoursUnit.Margin.Left +
                     (HoursUnit.Margin.Left);

                minihms = "min";
                #endregion
            }

            if (Manualpos_temp == "false")
            {
                #region ===== Position =====
                if (Pos_temp == "top")
                {
                    Left = (System.Windows.Forms.SystemInformation.WorkingArea.Width / 2) - (this.Width / 2);
                    Top = (System.Windows.Forms.SystemInformation.WorkingArea.Height) / 8;
                }
                else if (Pos_temp == "center")
                {
                    Left = (System.Windows.Forms.SystemInformation.WorkingArea.Width / 2) - (this.Width / 2);
                    Top = (System.Windows.Forms.SystemInformation.WorkingArea.Height / 2) - (this.Height / 2);
                }
                else
                {
                    Left = (System.Windows.Forms.SystemInformation.WorkingArea.Width / 2) - (this.Width / 2);
                    Top = (System.Windows.Forms.SystemInformation.WorkingArea.Height) - (this.Height);
                }
                #endregion
            }



            #region ===== Display =====
            if (Display_date_temp == "true")
                Date_ctrl.Opacity = 1;
            else
                Date_ctrl.Opacity = 0;
            #endregion
            #region ===== Topmost =====
            if (Topmost_temp == "true")
                Topmost = true;
            else
                Topmost = false;
            #endregion

            this.Opacity = 1;
        }
        #endregion
        #region ===== AllTryer =====
        public void AllTryer()
        {
            #region ===== Temp value =====
            try
            {
                UpdateFromTempFile();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unexpected error occurred while reading (" + AppData_folder + TempFile + ") ", "Error");
                dispatcherTimer.Stop();
                this.Close();
            }
            #endregion
            #region ===== Skin =====
            try
            {
                UpdateSkin();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unexpected error occurred while reading (" + appPath + Skin_fldr + Ch_Skin_fldr + ") ", "Error");
                dispatcherTimer.Stop();
                this.Close();
            }
            #endregion
            #region ===== Widow layout =====
            try
            {
                UpdateLayout();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unknown error has occurred.", "Error");
                dispatcherTimer.Stop();
                this.Close();
            }
            #endregion
            #region ===== Language =====
            try
            {
                UpdateLanguage();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unexpected error occurred while reading (" + appPath + LangFile_fldr + LangFile_file + ") ", "Error");
                dispatcherTimer.Stop();
                this.Close();
            }
            #endregion
        }
        #endregion
        #region ===== Source file Watcher =====
        bool m_bDirty = false;
        System.IO.FileSystemWatcher m_Watcher;
        bool m_bIsWatching = false;


        System.Text.StringBuilder m_Sb;
        #endregion
        #region ===== Main Functions =====
        DispatcherTimer dispatcherTimer = new DispatcherTimer();
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            #region ===== Temp watcher =====
            if (m_bDirty)
            {
                AllTryer();
                m_bDirty = false;
            }
            #endregion
            #region ===== Update Time function =====
            try
            {
                UpdateTime();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unknown error has occurred.", "Error");
                dispatcherTimer.Stop();
                this.Close();
            }
            #endregion
            #region ===== Update Date function =====
            try
            {
                UpdateDate();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unknown error has occurred.", "Error");
                dispatcherTimer.Stop();
                this.Close();
            }
            #endregion
        }
        #endregion
        #region ===== Watcher =====
        private void OnChanged(object sender, System.IO.FileSystemEventArgs e)
        {
            if (!m_bDirty)
            {
                m_bDirty = true;
            }
        }

        public void start_tempwatching()
        {
            m_bIsWatching = true;
            m_Watcher = new System.IO.FileSystemWatcher();
            m_Watcher.Filter = (AppData_folder + TempFile).Substring((AppData_folder + TempFile).LastIndexOf('\\') + 1);
            m_Watcher.Path = (AppData_folder + TempFile).Substring(0, (AppData_folder + TempFile).Length - m_Watcher.Filter.Length);
            m_Watcher.NotifyFilter = System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName | System.IO.NotifyFilters.LastWrite | System.IO.NotifyFilters.LastAccess;
            m_Watcher.Changed += new System.IO.FileSystemEventHandler(OnChanged);
            m_Watcher.Created += new System.IO.FileSystemEventHandler(OnChanged);
            m_Watcher.Deleted += new System.IO.FileSystemEventHandler(OnChanged);
            m_Watcher.EnableRaisingEvents = true;
        }
        #endregion
        #region ===== Constructor =====
        public Minutes_Seconds_window()
        {
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
            AppData_folder = key.GetValue("AppData").ToString() + @"\LanvaLio\Horloger";
            System.IO.Directory.CreateDirectory(AppData_folder);
            foreach (string file in new string[] { SettingFile, TempFile })
                if (!System.IO.File.Exists(AppData_folder + file))
                    System.IO.File.Copy(appPath + file, AppData_folder + file);


            InitializeComponent();
            m_Sb = new System.Text.StringBuilder();
            m_bDirty = false;
            m_bIsWatching = false;
        }
        #endregion
        #region ===== Window Drag =====
        private void Grid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Manualpos_temp == "true")
            {
                this.DragMove();
            }
            else
            {
                DoubleAnimation animat2 = new DoubleAnimation();
                animat2.From = 1;
                animat2.To = 0;
                animat2.Duration = new Duration(TimeSpan.FromSeconds(3));
                tooltip_crl.BeginAnimation(UIElement.OpacityProperty, animat2);
            }
        }
        #endregion
        #region ===== Menu Close click =====
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
        #region ===== Menu Settings click =====
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            Settings st = new Settings();
            st.ShowDialog();
        }
        #endregion
        #region ===== Menu About click =====
        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {
            Settings st = new Settings();
            st.About_tab.IsSelected = true;
            st.ShowDialog();
        }
        #endregion
        #region ===== Mouse Options click =====
        private void OptionBtn_Click_1(object sender, RoutedEventArgs e)
        {
            Settings st = new Settings();
            st.ShowDialog();
        }
        #endregion
        #region ===== Window Events =====
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            #region ===== Last post =====
            try
            {
                UpdateFromSettings();
                Left = System.Convert.ToSingle(Position_x_sett);
                Top = System.Convert.ToSingle(Position_y_sett);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unexpected error occurred while reading (" + AppData_folder + SettingFile + ") ", "Error");
                this.Close();
            }
            #endregion
            #region ===== Window Properties =====

            AllTryer();


            #endregion
            #region ===== Timer properties =====
            dispatcherTimer.Tick += dispatcherTimer_Tick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            dispatcherTimer.Start();
            #endregion
            #region ===== Window animation In =====
            Storyboard ani = (Storyboard)Resources["Standard_Anim_toIn"];
            ani.Begin();

            #endregion
            #region ===== Start watching =====
            start_tempwatching();
            #endregion
            #region ===== Clock =====
            clockTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(.1) };
            clockTimer.Tick += ClockTimerTick;
            clockTimer.Start();
            #endregion
        }
        #endregion
        #region ===== Clock =====

        private DispatcherTimer clockTimer;

        private void ClockTimerTick(object sender, EventArgs e)
        {
            if (Time_Format_temp == "12")
            {
                int format;
                if (DateTime.Now.Hour >= 12 && DateTime.Now.Hour <= 23)
                    format = 1;
                else
                    format = 0;

                int hour = System.Convert.ToInt32(DateTime.Now.ToString("hh"));
                if (hour == 12 && format == 0)
                    hour = 12;
                HoursUnit.Flip(hour, appPath + Skin_fldr + Skin_temp);
            }
            else
                HoursUnit.Flip(DateTime.Now.Hour, appPath + Skin_fldr + Skin_temp);
            MinutesUnit.Flip(DateTime.Now.Minute, appPath + Skin_fldr + Skin_temp);
            SecondsUnit.Flip(DateTime.Now.Second, appPath + Skin_fldr + Skin_temp);
        }
        #endregion
        #region ===== Ui Click =====
        // ===== Lock check box =====
        private void Lock_cbx_menu_Click(object sender, RoutedEventArgs e)
        {

            if (Lock_cbx_menu.IsChecked == true)
                Mover.IsEnabled = false;
            else
                Mover.IsEnabled = true;
        }
        #endregion


        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveSettings();
        }

        private void Storyboard_Completed_2(object sender, EventArgs e)
        {
            Storyboard animat_anim = (Storyboard)Resources["Standard_Anim_toOut"];
            animat_anim.Begin();
        }

        private void Storyboard_Completed_3(object sender, EventArgs e)
        {
            Storyboard animat_anim = (Storyboard)Resources["Standard_Anim_toIn"];
            animat_anim.Begin();
        }





    }


}
