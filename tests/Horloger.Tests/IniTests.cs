using System;
using System.IO;
using Horloger.Ini;
using Xunit;

// IniFileSettings.CaseSensitive is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Horloger.Tests
{
    public class IniTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "horloger-tests-" + Guid.NewGuid().ToString("N"));

        public IniTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            IniFileSettings.CaseSensitive = false;
            Directory.Delete(folder, true);
        }

        string Write(string text)
        {
            string path = Path.Combine(folder, "test.ini");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void FileWrittenAsSaveTempWritesIt_ReadsBackAsTheClockReadsIt()
        {
            string path = Write("[Horloger]\nStale=old\nBack_trans=1\n" + new string(';', 500) + "\n");

            IniFile file = new IniFile();
            file["Horloger"].Comment = "Do not edit the contents of this file because\r\nthey will be overwritten by Horloger";
            file["Horloger"]["Display_minutes"] = "true";
            file["Horloger"]["Back_trans"] = "57.14";
            file["Horloger"]["Date_Format"] = "dddd, MMMM dd, yyyy";
            file["Horloger"]["Lang"] = "English";
            file["Horloger"]["Lang"] = "Français";
            file.Save(path);

            Assert.Equal(";Do not edit the contents of this file because", File.ReadAllLines(path)[0]);
            IniFileReader reader = new IniFileReader(path);
            reader.GotoSection("Horloger");
            Assert.Equal("true", reader.GotoValue("Display_minutes").Value);
            Assert.Equal("57.14", reader.GotoValue("Back_trans").Value);
            Assert.Equal("dddd, MMMM dd, yyyy", reader.GotoValue("Date_Format").Value);
            Assert.Equal("Français", reader.GotoValue("Lang").Value);
            Assert.Null(reader.GotoValue("Stale"));
            Assert.Null(reader.GotoValue("they will be overwritten by Horloger"));
            reader.Close();
        }

        [Fact]
        public void KeyIsFoundOnlyInTheCurrentSection()
        {
            IniFileReader reader = new IniFileReader(Write(
                "[HTime]\n;Pos-X=99\nPos-X = 20\nColor=transparent\n\n[Points]\nPos-X=5\nVisible=true\n[Date]\nFont-Family= Segoe UI \n"));

            reader.GotoSection("Points");
            Assert.Equal("5", reader.GotoValue("Pos-X").Value);
            Assert.Null(reader.GotoValue("Color"));
            reader.GotoSection("HTime");
            Assert.Equal("20", reader.GotoValue("Pos-X").Value);
            Assert.Null(reader.GotoValue("Visible"));
            Assert.Null(reader.GotoValue("Font-Family"));
            reader.GotoSection("Date");
            Assert.Equal("Segoe UI", reader.GotoValue("Font-Family").Value);
            reader.GotoSection("Missing");
            Assert.Null(reader.GotoValue("Pos-X"));
        }

        [Fact]
        public void NamesMatchWithoutRegardToCaseUnlessCaseSensitive()
        {
            string path = Write("[Days]\nSunday=Dimanche\n");

            IniFileReader reader = new IniFileReader(path);
            reader.GotoSection("days");
            Assert.Equal("Dimanche", reader.GotoValue("SUNDAY").Value);

            IniFileSettings.CaseSensitive = true;
            reader.GotoSection("days");
            Assert.Null(reader.GotoValue("Sunday"));
            reader.GotoSection("Days");
            Assert.Null(reader.GotoValue("sunday"));
            Assert.Equal("Dimanche", reader.GotoValue("Sunday").Value);
        }

        [Fact]
        public void MissingFileThrows()
        {
            Assert.ThrowsAny<IOException>(() => new IniFileReader(Path.Combine(folder, "Temp.cnf")));
        }
    }
}
