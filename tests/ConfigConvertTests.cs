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
            Assert.Equal(0, door.init(ConfigToolTests.Catalogue, dir, dir, "Expert", "4.0.0", "001"));
            string dll = typeof(CConfigConvert).Assembly.Location;
            Assert.Equal(-3, door.run(dll, "ConfigConvert.Expert.NoSuchConverter"));
            Assert.Equal(-1, door.run(Path.Combine(dir, "missing.dll"), "ConfigConvert.Expert.CExpertBinaryConvert"));
            Assert.Equal(-1, door.run(dll, typeof(CConfigConvert).FullName));
        }
    }
}

namespace Suite.Tests
{
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;

    // 003 CnfTools' mode 1 with 002's converters, run as its users run it, on SYSDEF files written
    // from the layouts that the converters read.
    public class CnfToolsTests
    {
        private static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_CnfTools/bin/Debug/net48"));

        private static string Run(params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "CnfTools.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = Bin, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return err;
            }
        }

        /// <summary>SYSDEF 70: one network adapter (NaNo 1, the catalogue's D8h/30h), implementable, without slots.</summary>
        internal static void WriteSysdef70(string source)
        {
            Directory.CreateDirectory(Path.Combine(source, "R"));
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(source, "R", "SYSDEF70.BDF"))))
            {
                w.Write((ushort)0x70); w.Write((ushort)32); w.Write(1u); w.Write((ushort)1); w.Write(new byte[6]);
                w.Write((ushort)0x0080); w.Write((ushort)1); w.Write((byte)0xD8); w.Write((byte)0x30); w.Write((ushort)0); w.Write(new byte[8]);
            }
        }

        private static string Convert(string type, string source, string dest)
        {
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
            Assert.Contains("The conversion failed.", Convert("CExpertRASBinaryConvert", source, dest));
            WriteSysdef70(source);
            Assert.Contains("The conversion failed.", Convert("CExpertBinaryConvert", source, dest));
        }
    }
}
