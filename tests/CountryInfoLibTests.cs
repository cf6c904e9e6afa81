/*
 * Tests the country-info accessor. It writes a default file when none exists, loads that file
 * back, maps country numbers to culture names and fonts, and reports load failures as error codes.
 * The tests share the accessor's DefaultPath on disk, so the first test deletes that file before
 * MakeDefaultFile runs.
 */
using System.IO;
using CountryInfoLib;
using Xunit;

namespace Suite.Tests
{
    // 011 CountryInfoLib: CountryInfo.xml made where none exists, read back, and looked up.
    public class CountryInfoLibTests
    {
        [Fact]
        public void MakeDefaultFileWritesAndReadsBack()
        {
            CountryInfoAccessor accessor = new CountryInfoAccessor();
            // Deleting first makes the write path run even when an earlier run left the file
            // behind.
            if (File.Exists(accessor.DefaultPath))
                File.Delete(accessor.DefaultPath);
            CountryInfo ci = null;
            // ci starts null and is passed by ref, but the test only checks the file on disk and
            // the separate Load that follows.
            accessor.MakeDefaultFile(accessor.DefaultPath, ref ci);
            Assert.True(File.Exists(accessor.DefaultPath));
            Assert.Contains("ja-JP", File.ReadAllText(accessor.DefaultPath));

            CountryInfo loaded = new CountryInfo();
            Assert.Equal((int)XmlErrorCodeCountryInfo.NORMAL, accessor.Load(accessor.DefaultPath, ref loaded));
            Assert.Equal("ja-JP", loaded.ToCultureName("081"));
            Assert.Equal("zh-CN", loaded.ToCultureName("086"));
            Assert.Equal("en-US", loaded.ToCultureName("001"));
            Assert.Equal("081", loaded.ToCountryNo("ja-JP"));
            // An unknown culture name falls back to "001" in the next test, but a known country
            // number passed in here comes back unchanged.
            Assert.Equal("086", loaded.ToCountryNo("086"));
            Assert.Equal("Arial", loaded.GetFontFamily("001"));
            Assert.Equal("ＭＳ ゴシック", loaded.GetFontFamily("081"));
        }

        [Fact]
        public void UnknownNumbersFallBack()
        {
            // DefaultCountryInfo is used without reading any file, so these fallbacks come from
            // the built-in table.
            CountryInfo ci = CountryInfoAccessor.DefaultCountryInfo;
            Assert.Equal("001", ci.ToCountryNo("fr-FR"));
            Assert.Equal("Arial", ci.GetFontFamily("999"));
            // An unknown number maps to the current UI culture's name, so the expected value is
            // read from the running thread instead of being fixed.
            Assert.Equal(System.Threading.Thread.CurrentThread.CurrentUICulture.ToString(), ci.ToCultureName("999"));
        }

        [Fact]
        public void LoadReportsMissingAndMalformedFiles()
        {
            string dir = TestDir.Make();
            CountryInfo ci = new CountryInfo();
            CountryInfoAccessor accessor = new CountryInfoAccessor();
            // A missing file gives CANNOT_OPEN_FILE. A file that exists but is truncated XML, or
            // has the wrong root element, gives FAILED_DESERIALIZE in both cases.
            Assert.Equal((int)XmlErrorCodeCountryInfo.CANNOT_OPEN_FILE, accessor.Load(Path.Combine(dir, "none.xml"), ref ci));
            string bad = Path.Combine(dir, "bad.xml");
            File.WriteAllText(bad, "<CountryInfo><NLSList>");
            Assert.Equal((int)XmlErrorCodeCountryInfo.FAILED_DESERIALIZE, accessor.Load(bad, ref ci));
            File.WriteAllText(bad, "<Other/>");
            Assert.Equal((int)XmlErrorCodeCountryInfo.FAILED_DESERIALIZE, accessor.Load(bad, ref ci));
        }
    }
}
