/*
 * Round-trips the library registration files and checks the integer XmlErrorCode that each Load or
 * Save returns. The files covered are the library list, one library's own description, and the
 * config, languages and FB-kind settings files. MakeLibrary builds a one-FB library that the
 * registration tests in the other test class reuse.
 */
using System.IO;
using LibraryRegistrationInfo;
using Xunit;

namespace Suite.Tests
{
    // 010 LibraryRegistrationInfo: the library list, one library's description and the settings files.
    public class LibraryRegistrationTests
    {
        /// <summary>
        /// The library holds one FB with a ja-JP kind text and one BOOL input terminal named
        /// Enable, at FormatVersion 1.00.
        /// </summary>
        internal static Library MakeLibrary(string name, string fbName)
        {
            FB fb = new FB { FBName = fbName, LibraryName = name, StepCount = "10" };
            fb.FBKind.Text.Add(new Text("ja-JP", "軸"));
            fb.Terminals.Add(new Terminal { TerminalName = "Enable", DataType = "BOOL", BlockType = Terminal.AdeVariableBlockType.VIN });
            Library lib = new Library { Name = name, FormatVersion = "1.00" };
            lib.FBs.FBList.Add(fb);
            return lib;
        }

        [Fact]
        public void LibraryListAndLibraryRoundTrip()
        {
            string dir = TestDir.Make();
            string list = Path.Combine(dir, "FBLibraries.xml");
            Libraries libs = new Libraries();
            libs.LibraryList.Add(MakeLibrary("MotionLib", "MC_Power"));
            LibrariesRegistrationXml xml = new LibrariesRegistrationXml();
            Assert.Equal((int)XmlErrorCode.NORMAL, xml.Save(list, libs));
            // An input terminal is held in memory as VIN and written as adeVarBlockVarInput. The
            // assertion below shows it reads back as In.
            Assert.Contains("BlockType=\"adeVarBlockVarInput\"", File.ReadAllText(list));

            Libraries back = null;
            Assert.Equal((int)XmlErrorCode.NORMAL, xml.Load(list, ref back));
            // ContainsKey returns the matching item rather than a bool, so the calls chain
            // straight down to the FB. For a missing key it gives null, as the tests in the other
            // file rely on.
            FB fb = back.ContainsKey("MotionLib").FBs.ContainsKey("MC_Power");
            Assert.Equal("軸", fb.FBKind.Text["ja-JP"].Value);
            Assert.Equal(Terminal.AdeVariableBlockType.In, fb.Terminals[0].BlockType);

            string one = Path.Combine(dir, "Library.xml");
            MotionLibraryRegistrationXml libXml = new MotionLibraryRegistrationXml();
            // Only the FBs and an empty reference list are passed to Save, yet the loaded
            // library's Name is MotionLib.
            Assert.Equal((int)XmlErrorCode.NORMAL, libXml.Save(one, back.LibraryList[0].FBs, new ReferenceLibraries()));
            Library lib = null;
            Assert.Equal((int)XmlErrorCode.NORMAL, libXml.Load(one, ref lib));
            Assert.Equal("MotionLib", lib.Name);

            // Their version reads alike under a culture whose decimal mark is a comma.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The previous culture was saved before the switch and is restored in finally, so a
            // failing assertion cannot leave de-DE on the thread for later tests.
            try
            {
                Assert.Equal((int)XmlErrorCode.NORMAL, xml.Load(list, ref back));
                Assert.Equal((int)XmlErrorCode.NORMAL, libXml.Load(one, ref lib));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LoadGivesOneCodePerFault()
        {
            string dir = TestDir.Make();
            LibrariesRegistrationXml xml = new LibrariesRegistrationXml();
            Libraries libs = null;
            // Each fault maps to its own code. A missing file gives FILE_NOT_FOUND, a wrong root
            // element gives FAILED_DESERIALIZE, and FormatVersion 2.00, newer than the 1.00
            // written by Save, gives VERSION_FAILED.
            Assert.Equal((int)XmlErrorCode.FILE_NOT_FOUND, xml.Load(Path.Combine(dir, "none.xml"), ref libs));
            string other = Path.Combine(dir, "other.xml");
            File.WriteAllText(other, "<Library FormatVersion=\"1.00\"/>");
            Assert.Equal((int)XmlErrorCode.FAILED_DESERIALIZE, xml.Load(other, ref libs));
            string newer = Path.Combine(dir, "newer.xml");
            File.WriteAllText(newer, "<Libraries FormatVersion=\"2.00\"/>");
            Assert.Equal((int)XmlErrorCode.VERSION_FAILED, xml.Load(newer, ref libs));
            Library lib = null;
            // The one-library reader reports a missing file as CANNOT_OPEN_FILE, not
            // FILE_NOT_FOUND like the list reader.
            Assert.Equal((int)XmlErrorCode.CANNOT_OPEN_FILE, new MotionLibraryRegistrationXml().Load(Path.Combine(dir, "none.xml"), ref lib));
        }

        [Fact]
        public void SettingsFilesAreCreatedWithDefaults()
        {
            string dir = TestDir.Make();
            Config config = null;
            ConfigRegistrationXml cx = new ConfigRegistrationXml();
            // The first Load creates Config.xml, and its missing cfg folder, using the given
            // language. The second Load passes en-US but reads back the saved ja-JP, so the
            // language argument applies only when the file is created.
            Assert.Equal((int)XmlErrorCode.NORMAL, cx.Load(Path.Combine(dir, "cfg", "Config.xml"), ref config, "ja-JP"));
            Config again = null;
            Assert.Equal((int)XmlErrorCode.NORMAL, cx.Load(Path.Combine(dir, "cfg", "Config.xml"), ref again, "en-US"));
            Assert.Equal("ja-JP", again.User.SystemLanguage);

            Languages langs = null;
            LanguagesRegistrationXml lx = new LanguagesRegistrationXml();
            // Loading a missing Languages.xml creates it with defaults; the second Load reads
            // those defaults back, including a non-empty ja-JP entry.
            Assert.Equal((int)XmlErrorCode.NORMAL, lx.Load(Path.Combine(dir, "Languages.xml"), ref langs));
            Languages langs2 = null;
            Assert.Equal((int)XmlErrorCode.NORMAL, lx.Load(Path.Combine(dir, "Languages.xml"), ref langs2));
            Assert.NotEmpty(langs2["ja-JP"]);

            FBKinds kinds = new FBKinds();
            kinds.FBKind.Add(new FBKind { FBKindName = "Axis" });
            FBKindsRegistrationXml kx = new FBKindsRegistrationXml();
            // FBKinds has no create-on-load step here, so the file is saved first and then loaded.
            Assert.Equal((int)XmlErrorCode.NORMAL, kx.Save(Path.Combine(dir, "FBKinds.xml"), kinds));
            FBKinds back = null;
            Assert.Equal((int)XmlErrorCode.NORMAL, kx.Load(Path.Combine(dir, "FBKinds.xml"), ref back));
            Assert.True(back.Contains("Axis"));
        }
    }
}
