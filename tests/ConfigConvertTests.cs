/*
 * Tests the configuration converter in two ways: through its COM interface in process, and through
 * CnfTools, either run under mono or invoked in process, on SYSDEF binary files that the tests
 * write themselves. Each test takes fresh folders from TestDir.Make, writes its inputs, then
 * converts or opens them. It then checks configuration.xml, the tool's error text and exit code,
 * or the editor's tree and pages. The command-line tests share Convert and Run, which return the
 * error output followed by "exit" and the code. The catalogue tests each run in a new application
 * domain, so every call reads its catalogue afresh.
 */
using System;
using System.IO;
using ConfigConvert;
using Xunit;

namespace Suite.Tests
{
    // 004 ConfigConvert's COM door: init reads the catalogue, run loads the converter plug-in.
    public class ConfigConvertTests
    {
        [Fact]
        public void RunRefusesAConverterItCannotLoad()
        {
            IConfigConvert door = new CConfigConvertCOMInterface();
            string dir = TestDir.Make();
            // init must answer 0 before run is tried; both folders are the same empty one here,
            // since no run is expected to get as far as converting.
            Assert.Equal(0, door.init(ConfigToolTests.Catalogue, dir, dir, "Expert", "4.0.0", "001"));
            string dll = typeof(CConfigConvert).Assembly.Location;
            // The assembly loads but holds no type of that name, which gives -3. A missing
            // assembly file gives -1, and so does naming CConfigConvert itself as the converter.
            Assert.Equal(-3, door.run(dll, "ConfigConvert.Expert.NoSuchConverter"));
            Assert.Equal(-1, door.run(Path.Combine(dir, "missing.dll"), "ConfigConvert.Expert.CExpertBinaryConvert"));
            Assert.Equal(-1, door.run(dll, typeof(CConfigConvert).FullName));
        }

        [Fact]
        public void TheComDoorConverts()
        {
            string source = TestDir.Make(), dest = TestDir.Make();
            CnfToolsTests.WriteSysdef70(source);
            IConfigConvert door = new CConfigConvertCOMInterface();
            // The destination carries a trailing separator, as Convert also passes it; the source
            // holds only SYSDEF70, which is enough for the RAS converter.
            Assert.Equal(0, door.init(ConfigToolTests.Catalogue, dest + Path.DirectorySeparatorChar, source, "Expert", "4.0.0", "001"));
            // Climbs four folders from the test's base directory to CnfTools' build output, where
            // the converter plug-in is copied.
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_CnfTools/bin/Debug/net48/CExpertBinaryConvert.dll"));
            // Any result of zero or more counts as success; the proof is configuration.xml
            // appearing in the destination.
            Assert.True(door.run(dll, "ConfigConvert.Expert.CExpertRASBinaryConvert") >= 0);
            Assert.True(File.Exists(Path.Combine(dest, "configuration.xml")));
        }
    }
}

namespace Suite.Tests
{
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    // 003 CnfTools' mode 1 with 002's converters, run as its users run it, on SYSDEF files written
    // from the layouts that the converters read.
    public class CnfToolsTests
    {
        private static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_CnfTools/bin/Debug/net48"));

        /// <summary>The error output, then "exit" and the exit code.</summary>
        private static string Run(params string[] args)
        {
            // Each argument is wrapped in quotes so folder paths with spaces reach CnfTools as
            // single arguments.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "CnfTools.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = Bin, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(psi))
            {
                // The error stream is read to its end before waiting, so a full error pipe cannot
                // stall the child. For example, a failed run returns "...The conversion failed."
                // followed by "exit 251".
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return err + "exit " + p.ExitCode;
            }
        }

        /// <summary>SYSDEF 70: one network adapter (NaNo 1 or the one given, the catalogue's D8h/30h), implementable, without slots.</summary>
        internal static void WriteSysdef70(string source, ushort na = 1)
        {
            Directory.CreateDirectory(Path.Combine(source, "R"));
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(source, "R", "SYSDEF70.BDF"))))
            {
                // Header of 16 bytes (file number 0x70, the total length 32, then the rest),
                // followed by one 16-byte record whose fourth word is the adapter number.
                w.Write((ushort)0x70); w.Write((ushort)32); w.Write(1u); w.Write((ushort)1); w.Write(new byte[6]);
                w.Write((ushort)0x0080); w.Write(na); w.Write((byte)0xD8); w.Write((byte)0x30); w.Write((ushort)0); w.Write(new byte[8]);
            }
        }

        /// <summary>
        /// The other files the full conversion needs, for that adapter: 21 (fail-soft, none set),
        /// 77 (its IP address 192.168.10.5), 42 (fail-soft mode), 80 (hold, no slots) and 18 (I/O
        /// groups of task level 0, none).
        /// </summary>
        internal static void WriteSysdefs(string source, ushort na = 1)
        {
            WriteSysdef70(source, na);
            // Writes into the R folder that WriteSysdef70 has just created, so that call must come
            // first.
            Action<string, Action<BinaryWriter>> file = (no, write) =>
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(source, "R", "SYSDEF" + no + ".BDF"))))
                    write(w);
            };
            // Each file's second word is its whole length: here a 12-byte header plus a 10-byte
            // record, 12 + 10 = 22, and the record starts with its own length, 10.
            file("21", w => { w.Write((ushort)0x21); w.Write((ushort)22); w.Write(1u); w.Write((ushort)1); w.Write((ushort)0);
                              w.Write((ushort)10); w.Write(na); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0); });
            file("77", w => { w.Write((ushort)0x77); w.Write((ushort)36); w.Write(1u); w.Write((ushort)1); w.Write((ushort)0);
                              w.Write((ushort)24); w.Write(na); w.Write(0xC0A80A05u); w.Write(0xFFFFFF00u); w.Write(new byte[12]); });
            // Here the record length is a single byte, 8 (itself, a zero byte, the adapter and
            // four bytes), giving 12 + 8 = 20.
            file("42", w => { w.Write((ushort)0x42); w.Write((ushort)20); w.Write(1u); w.Write((ushort)1); w.Write((ushort)0);
                              w.Write((byte)8); w.Write((byte)0); w.Write(na); w.Write(new byte[4]); });
            file("80", w => { w.Write((ushort)0x80); w.Write((ushort)14); w.Write(1u); w.Write((ushort)1); w.Write(na); w.Write((ushort)0); });
            // The third field is 0 here where the other files write 1, and the length 16 covers
            // the header and one last 4-byte field.
            file("18", w => { w.Write((ushort)0x18); w.Write((ushort)16); w.Write(0u); w.Write((ushort)1); w.Write((ushort)0); w.Write(0u); });
        }

        [Fact]
        public void FullConversionTakesEachFilesSettings()
        {
            string source = TestDir.Make(), dest = TestDir.Make();
            WriteSysdefs(source);
            Assert.DoesNotContain("The conversion failed.", Convert("CExpertBinaryConvert", source, dest));
            // Single fails the test if the conversion made no adapter node or more than one.
            XElement na = XDocument.Load(Path.Combine(dest, "configuration.xml")).Root.Elements("Node").Single();
            Assert.Equal("192.168.10.5", (string)na.Element("Property").Element("PageConf").Element("DataConf").Attribute("data"));
            // Four slots and a PU appear although SYSDEF80 declares no slots.
            Assert.Equal(new[] { "SLOT-1", "SLOT-2", "SLOT-3", "SLOT-4", "PU-1" }, na.Elements("Node").Select(n => (string)n.Element("Model")));
        }

        // Converted into a project's configuration folder, as the engineering tool lays it out, an
        // adapter numbered other than 1 opens in the editor with its I/O group pages.
        [Fact]
        public void ConversionOfAdapterThreeOpensInTheEditor()
        {
            // NewProject returns a configuration path inside a project; its folder becomes the
            // destination, as the engineering tool lays it out.
            string source = TestDir.Make(), path = ConfigToolEditorTests.NewProject();
            WriteSysdefs(source, 3);
            Assert.DoesNotContain("The conversion failed.", Convert("CExpertBinaryConvert", source, Path.GetDirectoryName(path)));
            path = Path.Combine(Path.GetDirectoryName(path), "configuration.xml");
            string[] levels = null;
            ConfigToolSession.Run(path, false, t =>
            {
                // Selecting the adapter's node and pumping messages lets the editor build its
                // pages before the controls are searched.
                t.Tree.SelectedNode = t.Tree.Nodes[0];
                Application.DoEvents();
                levels = Dialogs.AllControls(t.Form).OfType<CONFIGTOOL.IOGroupSetting>().Select(io => FormDriver.Get<ComboBox>(io, "comboBox_level").Text).ToArray();
            }, start: () => new CONFIGTOOL.Cdll().run(ConfigToolTests.Catalogue, path, false, "Expert", "4.0.0", 3UL));
            // SYSDEF18 sets task level 0 and the editor shows it as the ES0 level on both I/O
            // group pages.
            Assert.Equal(new[] { "ES0 priority level", "ES0 priority level" }, levels);
        }

        private static string Convert(string type, string source, string dest)
        {
            // Mode 1's arguments are the catalogue, source, destination, product and version, the
            // plug-in assembly and the converter's full type name.
            return Run("1", Path.Combine(Bin, "productInfo.xml"), source, dest + Path.DirectorySeparatorChar, "Expert", "4.0.0", "001",
                       Path.Combine(Bin, "CExpertBinaryConvert.dll"), "ConfigConvert.Expert." + type);
        }

        [Fact]
        public void RasConversionMakesAConfigurationThatConfigToolOpens()
        {
            string source = TestDir.Make(), dest = TestDir.Make();
            WriteSysdef70(source);
            Assert.DoesNotContain("The conversion failed.", Convert("CExpertRASBinaryConvert", source, dest));
            string path = Path.Combine(dest, "configuration.xml");
            XElement na = XDocument.Load(path).Root.Elements("Node").Single();
            Assert.Equal("NA-100", (string)na.Element("Model"));
            Assert.Equal("1", (string)na.Element("No"));
            // Dialogs collects every message the editor would show, so an open that warns fails
            // the test with that text.
            using (Dialogs d = new Dialogs())
            {
                Assert.True(ConfigToolTests.Dll().openConfigurationXML(path), string.Join("; ", d.Texts));
                Assert.Empty(d.Texts);
            }
        }

        [Fact]
        public void ConversionWithoutItsSysdefFilesFails()
        {
            string source = TestDir.Make(), dest = TestDir.Make();
            // An empty source makes even the RAS conversion fail; the same destination is then
            // reused.
            Assert.Contains("The conversion failed.", Convert("CExpertRASBinaryConvert", source, dest));
            WriteSysdef70(source);
            // With only SYSDEF70 present, the full conversion still lacks its other files; the
            // exit code is the low byte of -5, that is 256 - 5 = 251.
            string failed = Convert("CExpertBinaryConvert", source, dest);
            Assert.Contains("The conversion failed.", failed);
            // The plug-in's failure (-5) is the exit code, as the shell shows it.
            Assert.EndsWith("exit 251", failed);
        }

        // Modes 5 and 2 open the editor on the configuration given (5 with the engineering tool's folder), and closing saves it.
        [Theory]
        [InlineData("5")]
        [InlineData("2")]
        public void EditorModeOpensAndSavesTheConfiguration(string mode)
        {
            string config = ConfigToolTests.ConfigPath();
            Assert.Equal(0, ConfigToolTests.Dll().createConfigFile(config, "Expert", "4.0.0", 1UL, "Station one"));
            // The file's time is set an hour back, so the later check can only pass if closing the
            // editor wrote the file again.
            File.SetLastWriteTime(config, DateTime.Now.AddHours(-1));
            string tree = null;
            ConfigToolSession.Run(config, false, x => tree = x.Tree.Nodes[0].Text + "/" + x.Tree.Nodes[0].Nodes[0].Text, start: delegate
            {
                // CnfTools' entry point runs in this process, with mode, language, catalogue,
                // file, flag, product, version and number as its arguments.
                System.Reflection.Assembly.LoadFrom(Path.Combine(Bin, "CnfTools.exe")).EntryPoint.Invoke(null, new object[] {
                    new[] { mode, "en", ConfigToolTests.Catalogue, config, "false", "Expert", "4.0.0", "1" } });
                return 0;
            });
            // The tree reads back the station name given to createConfigFile and its first slot.
            Assert.Equal("Station one/Slot 1", tree);
            Assert.True(File.GetLastWriteTime(config) > DateTime.Now.AddMinutes(-5));
        }

        /// <summary>Runs in an application domain of its own, as the catalogue is read once per domain.</summary>
        public class CatalogueDomain : MarshalByRefObject
        {
            /// <summary>Mode 7 on the catalogue; then whether it holds DI-16, and the messages shown.</summary>
            public string Read(string catalogue)
            {
                using (Dialogs d = new Dialogs("OK"))
                {
                    System.Reflection.Assembly.LoadFrom(Path.Combine(Bin, "CnfTools.exe")).EntryPoint.Invoke(null, new object[] {
                        new[] { "7", catalogue, "-", "-", "false", "-", "1" } });
                    // The result has the form "True|" when DI-16 was found and no message
                    // appeared, or "False|" followed by each message text, joined by "|".
                    return (new CONFIGTOOL.Cdll().getModuleData(0x40, 0x21).szModel == "DI-16") + "|" + string.Join("|", d.Texts);
                }
            }
        }

        private static string ReadCatalogue(string path)
        {
            // The new domain reuses this domain's setup, so it resolves the same test and tool
            // assemblies.
            AppDomain domain = AppDomain.CreateDomain("catalogue", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CatalogueDomain derives from MarshalByRefObject, so this call runs inside the
                // new domain through a proxy and only the string comes back.
                return ((CatalogueDomain)domain.CreateInstanceAndUnwrap(typeof(CatalogueDomain).Assembly.FullName, typeof(CatalogueDomain).FullName)).Read(path);
            }
            finally
            {
                // Unloading in finally drops the catalogue that domain has read, even when Read
                // throws, so the next call starts clean.
                AppDomain.Unload(domain);
            }
        }

        // Modes 6 and 7 only read the catalogue named by args[1]: a missing or broken one shows its message.
        [Fact]
        public void CatalogueModeReadsTheCatalogueGiven()
        {
            Assert.Equal("True|", ReadCatalogue(ConfigToolTests.Catalogue));
            Assert.Equal("False|Product File not found", ReadCatalogue(Path.Combine(TestDir.Make(), "productInfo.xml")));
            string broken = Path.Combine(TestDir.Make(), "broken.xml");
            // Removing DO-16's Model element breaks the catalogue, so its reading fails with the
            // error message rather than "not found".
            File.WriteAllText(broken, File.ReadAllText(ConfigToolTests.Catalogue).Replace("<Model>DO-16</Model>", ""));
            Assert.StartsWith("False|Error Product File Message ", ReadCatalogue(broken));
        }
    }
}
