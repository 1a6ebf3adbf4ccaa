/*
 * Checks that the data files shipped in the source tree hold what the clock and settings windows
 * read. Src finds the source folder by walking up from the test binaries. ReadsOf scans one method
 * of a window's source text for its GotoSection and GotoValue calls and turns them into (section,
 * key) pairs. Read looks each pair up through IniFileReader and fails on the first one missing.
 * Each test then checks the values against the forms the windows accept, or checks that every
 * image the clock's source names exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Horloger.Ini;
using Xunit;

namespace Horloger.Tests
{
    // The files that ship beside Horloger.exe, read through IniFileReader with the
    // sections and keys that the windows' own code asks for.
    public class ShippedDataTests
    {
        const string Clock = "Horloger/Minutes_Seconds_window.xaml.cs";
        const string Dialog = "Horloger/Settings.xaml.cs";

        static string Src(string path)
        {
            // Walks up one directory at a time until one holds src/Horloger.csproj; if none does,
            // GetDirectoryName reaches null at the root and Path.Combine throws.
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "src", "Horloger.csproj")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "src", path);
        }

        // The (section, key) pairs that a method of a window reads, in its order.
        static List<(string Section, string Key)> ReadsOf(string source, string method)
        {
            string text = File.ReadAllText(Src(source));
            int start = text.IndexOf("public void " + method + "()");
            // The body runs from the method's signature up to the next "public void ", or to the
            // end of the text when the method comes last.
            int end = text.IndexOf("public void ", start + 1);
            string body = text.Substring(start, (end < 0 ? text.Length : end) - start);
            var reads = new List<(string, string)>();
            string section = null;
            // Calls are taken in source order, and each GotoValue key is paired with the last
            // GotoSection name before it: GotoSection("Horloger"); GotoValue("Locked");
            // GotoValue("Position_x") yields (Horloger, Locked) and (Horloger, Position_x).
            foreach (Match m in Regex.Matches(body, "GotoSection\\(\"([^\"]+)\"\\)|GotoValue\\(\"([^\"]+)\"\\)"))
                if (m.Groups[1].Success) section = m.Groups[1].Value;
                else reads.Add((section, m.Groups[2].Value));
            // An empty list would leave the callers nothing to check, so a method without literal
            // reads fails here.
            Assert.NotEmpty(reads);
            return reads;
        }

        // Reads every pair from the file, failing on the first that isn't there.
        static Dictionary<(string, string), string> Read(string file, IEnumerable<(string Section, string Key)> reads)
        {
            // A pair repeated across the concatenated lists lands on the same entry.
            var values = new Dictionary<(string, string), string>();
            IniFileReader reader = new IniFileReader(Src(file));
            foreach (var read in reads)
            {
                // The section is set again for every pair, since a list may switch sections
                // between reads.
                reader.GotoSection(read.Section);
                IniFileValue value = reader.GotoValue(read.Key);
                Assert.True(value != null, file + " lacks [" + read.Section + "] " + read.Key);
                values[read] = value.Value;
            }
            reader.Close();
            return values;
        }

        static bool IsNumber(string value)
        {
            // Invariant culture with Float styles accepts "57.14" or "-1e3", surrounding spaces
            // included, but rejects "57,14" and thousands separators.
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        }

        [Fact]
        public void DefaultCnfFiles_HoldEveryKeyTheWindowsReadWithAcceptedValues()
        {
            var settings = Read("Settings.cnf", ReadsOf(Clock, "UpdateFromSettings"));
            Assert.Contains(settings[("Horloger", "Locked")], new[] { "true", "false" });
            Assert.True(IsNumber(settings[("Horloger", "Position_x")]) && IsNumber(settings[("Horloger", "Position_y")]));

            var temp = Read("Temp.cnf", ReadsOf(Clock, "UpdateFromTempFile").Concat(ReadsOf(Dialog, "UpdateFromTemp")));
            Assert.True(IsNumber(temp[("Horloger", "Back_trans")]));
            // Lang and Skin hold names: the value must match a file under lang and a folder under
            // Skin.
            Assert.True(File.Exists(Src("lang/" + temp[("Horloger", "Lang")] + ".ini")));
            Assert.True(Directory.Exists(Src("Skin/" + temp[("Horloger", "Skin")])));
            Assert.Contains(temp[("Horloger", "Time_Format")], new[] { "12", "24" });
            // Date_Format must equal one of the literals that the clock's source compares it with.
            var formats = Regex.Matches(File.ReadAllText(Src(Clock)), "Date_Format == \"([^\"]+)\"").Select(m => m.Groups[1].Value);
            Assert.Contains(temp[("Horloger", "Date_Format")], formats);
        }

        [Fact]
        public void LanguageFile_HoldsEveryTextTheWindowsRead()
        {
            var texts = Read("lang/English.ini",
                ReadsOf(Clock, "UpdateDate").Concat(ReadsOf(Clock, "UpdateLanguage")).Concat(ReadsOf(Dialog, "UpdateLanguage")));
            Assert.Contains(texts[("Horloger", "Right_to_left")], new[] { "true", "false" });
        }

        [Fact]
        public void SkinLayout_HoldsEveryValueUpdateSkinReadsInAFormItAccepts()
        {
            string[] transparentAllowed = { "HTime", "MTime", "STime", "Points" };
            string[] weights = { "Thin", "ExtraLight", "UltraLight", "Light", "Normal", "Regular", "Medium", "SemiBold", "DemiBold", "Bold", "ExtraBold", "UltraBold", "Black", "Heavy", "ExtraBlack", "UltraBlack" };

            foreach (var read in Read("Skin/Default/Layout.ini", ReadsOf(Clock, "UpdateSkin")))
            {
                string where = "[" + read.Key.Item1 + "] " + read.Key.Item2 + "=" + read.Value;
                // read.Key is the (section, key) pair, and the check is chosen by the key name
                // alone, so any key not listed here must be numeric.
                switch (read.Key.Item2)
                {
                    case "Color":
                        // Six or eight hex digits; "transparent" passes only in the four sections
                        // listed in transparentAllowed.
                        Assert.True(Regex.IsMatch(read.Value, "^([0-9A-Fa-f]{6}|[0-9A-Fa-f]{8})$")
                            || (read.Value == "transparent" && transparentAllowed.Contains(read.Key.Item1)), where);
                        break;
                    case "Font-Family":
                        Assert.False(string.IsNullOrEmpty(read.Value), where);
                        break;
                    case "Font-Weight":
                        Assert.True(weights.Contains(read.Value), where);
                        break;
                    case "Visible":
                        Assert.True(read.Value == "true" || read.Value == "false", where);
                        break;
                    case "Alignment":
                    case "Text-Alignment":
                        Assert.True(new[] { "Left", "Center", "Right" }.Contains(read.Value), where);
                        break;
                    case "Opacity":
                        // The number must lie between 0 and 100, both ends included.
                        Assert.True(IsNumber(read.Value) && double.Parse(read.Value, CultureInfo.InvariantCulture) is >= 0 and <= 100, where);
                        break;
                    default:
                        Assert.True(IsNumber(read.Value), where);
                        break;
                }
            }
        }

        [Fact]
        public void SkinFolder_HoldsEveryImageTheClockLoadsAndItsInfo()
        {
            // Collects each name that the clock's source writes as a backslash, a name and ".png"
            // before a closing quote, then adds 0.png to 9.png and Info.txt.
            var images = Regex.Matches(File.ReadAllText(Src(Clock)), "\\\\([\\w-]+\\.png)\"").Select(m => m.Groups[1].Value)
                .Concat(Enumerable.Range(0, 10).Select(digit => digit + ".png")).Append("Info.txt").ToList();
            // The 11 fixed names can't pass this alone, so the source scan must find at least ten
            // image names.
            Assert.True(images.Count > 20);
            foreach (string image in images)
                Assert.True(File.Exists(Src("Skin/Default/" + image)), image + " is missing");
        }
    }
}
