/*
 * Tests Cdll's calls that run without a window, using the shipped productInfo.xml catalogue and
 * temporary configuration files. Results are checked by loading the written XML with LINQ to XML
 * rather than through Cdll. ConfigPath and Dll are helpers shared with the RAS and editor tests:
 * ConfigPath gives a new folder tree each time, and Dll loads the catalogue before any call that
 * looks up models. Na and Node read and build the file's Node elements, which are identified by
 * their No child.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CONFIGTOOL;
using Xunit;

namespace Suite.Tests
{
    // 005 CONFIGTOOL's calls without a window, through Cdll with the catalogue that ships.
    public class ConfigToolTests
    {
        internal static readonly string Catalogue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "productInfo.xml");

        internal static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "Project");

        /// <summary>A configuration path deep enough for CAppSetting's folder walk.</summary>
        internal static string ConfigPath()
        {
            // Each call makes a new TestDir, so no two configurations share a file.
            string dir = Path.Combine(TestDir.Make(), "Config", "C1", "R1", "Conf");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "config.xml");
        }

        internal static Cdll Dll()
        {
            Cdll dll = new Cdll();
            // productInfoFileReader returns true once the catalogue has loaded. Otherwise the test
            // fails here.
            Assert.True(dll.productInfoFileReader(Catalogue));
            return dll;
        }

        private static XElement Na(string path, int no)
        {
            // Compares No as text. Single also asserts that exactly one top-level node has that
            // number.
            return XDocument.Load(path).Root.Elements("Node").Single(n => (string)n.Element("No") == no.ToString());
        }

        private static XElement Node(int type, int no, string model, params object[] children)
        {
            // UserName is the model with the number appended, so Node(RIM, 2, "RIM-1") gets the
            // user name "RIM-12". Children are nested as given.
            return new XElement("Node", new XAttribute("Type", type), new XElement("No", no), new XElement("UserName", model + no),
                new XElement("Model", model), new XElement("Module", model), new XElement("Implement", "True"), children);
        }

        /// <summary>A configuration with a T-link network adapter: NA 1, T-link 1, slot 1, I/O master 1 with remote modules 2 and 5.</summary>
        private static string TlinkConfig()
        {
            string path = ConfigPath();
            // Holds two top-level nodes: NA 1 and a DIRECTIPU_NA numbered 0. Na(path, 0) later
            // finds the second one, whose tree holds RIM 3.
            new XDocument(new XElement("xml",
                Node(CconfigModule.st_NODE_TYPE.NA, 1, "NA-100",
                    Node(CconfigModule.st_NODE_TYPE.TLINK, 1, "TL-1",
                        Node(CconfigModule.st_NODE_TYPE.SLOT, 1, "SLOT-1",
                            Node(CconfigModule.st_NODE_TYPE.SLOTIOM, 1, "IOM-1",
                                Node(CconfigModule.st_NODE_TYPE.RIM, 2, "RIM-1"), Node(CconfigModule.st_NODE_TYPE.RIM, 5, "RIM-1"))))),
                Node(CconfigModule.st_NODE_TYPE.DIRECTIPU_NA, 0, "DIP-1",
                    Node(CconfigModule.st_NODE_TYPE.TLINK, 1, "TL-1",
                        Node(CconfigModule.st_NODE_TYPE.SLOTIO, 1, "SIO-1",
                            Node(CconfigModule.st_NODE_TYPE.DIO, 1, "DIO-1", Node(CconfigModule.st_NODE_TYPE.RIM, 3, "RIM-1"))))))).Save(path);
            return path;
        }

        [Fact]
        public void CreateDeleteAndRenumberNetworkAdapters()
        {
            Cdll dll = Dll();
            string path = ConfigPath();
            Assert.Equal(0, dll.createConfigFile(path, "Expert", "4.0.0", 1UL, "NA one"));
            // Three overloads: a number only, a number with a model, and a number with two numeric
            // codes. Each is followed by the user name.
            Assert.Equal(0, dll.createConfigFile(path, "Expert", "4.0.0", 2UL, "NA-100", "NA two"));
            Assert.Equal(0, dll.createConfigFile(path, "Expert", "4.0.0", 3UL, 0xD8, 0x30, "NA three"));
            XElement na = Na(path, 1);
            Assert.Equal("NA-100", (string)na.Element("Model"));
            // With no model given, NA 1 gets NA-100 with four slots and a PU as its children.
            Assert.Equal(new[] { "SLOT-1", "SLOT-2", "SLOT-3", "SLOT-4", "PU-1" }, na.Elements("Node").Select(n => (string)n.Element("Model")).ToArray());
            // The first PageConf's DataConf holds the default address.
            Assert.Equal("192.168.0.1", (string)na.Element("Property").Elements("PageConf").ElementAt(0).Element("DataConf").Attribute("data"));
            Assert.Equal("NA two", (string)Na(path, 2).Element("UserName"));
            Assert.Equal("NA three", (string)Na(path, 3).Element("UserName"));

            // Renumbers NA 2 to 7 and renames it in one call.
            Assert.Equal(0, dll.updateNaInfo(path, 2, 7, "NA seven", false));
            Assert.Equal("NA seven", (string)Na(path, 7).Element("UserName"));
            Assert.Equal(0, dll.deleteConfigFile(path, 3));
            // Deleting an NA that is already gone returns -1.
            Assert.Equal(-1, dll.deleteConfigFile(path, 3));
            Assert.Equal(new[] { "1", "7" }, XDocument.Load(path).Root.Elements("Node").Select(n => (string)n.Element("No")).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void GroupsReductionsAndMountingChangeTheFile()
        {
            Cdll dll = Dll();
            string path = TlinkConfig();
            // Reloads the file on every call, so it sees what the previous Cdll call wrote. It
            // finds the first RIM with that number anywhere in the tree.
            Func<int, XElement> rim = no => XDocument.Load(path).Descendants("Node").First(n => (string)n.Attribute("Type") == CconfigModule.st_NODE_TYPE.RIM.ToString() && (string)n.Element("No") == no.ToString());

            // The in string has set characters at positions 2 and 5, and the out string only at 5.
            // This matches the asserts that follow: RIM 2 gets In 1 and Out 0, RIM 5 gets In 1 and
            // Out 1, and both get TaskLv 2.
            Assert.Equal(0, dll.setIOGroupList(path, 1, "", "", "0010010", "0000010", 2));
            XElement group = rim(5).Element("IOGroup");
            Assert.Equal(new[] { "2", "1", "1" }, new[] { (string)group.Attribute("TaskLv"), (string)group.Attribute("In"), (string)group.Attribute("Out") });
            Assert.Equal("1", (string)rim(2).Element("IOGroup").Attribute("In"));
            Assert.Equal("0", (string)rim(2).Element("IOGroup").Attribute("Out"));
            // Adds a second IOGroup with TaskLv 3 to RIM 5, next to the existing one.
            Assert.True(dll.setIOGroup(path, 1, 3, 1, 0, 5, -1, "1", "0", 1, (ushort)CconfigModule.st_NODE_TYPE.SLOT));
            Assert.Equal("1", (string)rim(5).Elements("IOGroup").Single(g => (string)g.Attribute("TaskLv") == "3").Attribute("In"));
            // Removes every group with TaskLv 2, leaving only the TaskLv 3 group.
            Assert.Equal(0, dll.deleteIOGroupList(path, 1, 2));
            Assert.DoesNotContain(XDocument.Load(path).Descendants("IOGroup"), g => (string)g.Attribute("TaskLv") == "2");

            Assert.Equal(0, dll.setSyukutaiList(path, 1, "1", "1", "0010010", "1"));
            Assert.NotEmpty(Na(path, 1).Descendants("Syukutai"));
            Assert.Equal(0, dll.deleteSyukutaiList(path, 1));
            Assert.Empty(Na(path, 1).Descendants("Syukutai"));

            // Unmounting sets every Implement under NA 1 to "False". Mounting then sets it back
            // only where the catalogue allows.
            Assert.Equal(0, dll.setUnMountAllModule(path, 1));
            Assert.All(Na(path, 1).Descendants("Implement"), i => Assert.Equal("False", i.Value));
            Assert.Equal(0, dll.setMountAllModule(path, 1));
            // Only the modules the catalogue lets be mounted (NA-1, SLOT-1) are.
            Assert.Equal(new[] { "NA-100", "SLOT-1" }, Na(path, 1).DescendantsAndSelf("Node").Where(n => (string)n.Element("Implement") == "True").Select(n => (string)n.Element("Model")).ToArray());

            // The DirectIPUII calls take no NA number and act on the DIRECTIPU_NA node, No 0.
            Assert.Equal(0, dll.setSyukutaiListDirectIPUII(path, "1", "000000000001"));
            Assert.NotEmpty(Na(path, 0).Descendants("Syukutai"));
            Assert.Equal(0, dll.deleteSyukutaiListDirectIPUII(path));
            Assert.Empty(Na(path, 0).Descendants("Syukutai"));
            Assert.Equal(0, dll.setUnMountAllModuleDirectIPUII(path));
            Assert.All(Na(path, 0).Descendants("Implement"), i => Assert.Equal("False", i.Value));
            Assert.Equal(0, dll.setMountAllModuleDirectIPUII(path));
        }

        [Fact]
        public void CatalogueIsReadAndSearched()
        {
            Cdll dll = Dll();
            // Looks up a catalogue entry by a pair of codes.
            Assert.Equal("DI-16", dll.getModuleData(0x40, 0x21).szModel);
            Assert.Equal("DO-16", dll.getModuleData(0x40, 0x22).szModel);
            // An unknown pair returns an entry whose szModel is null, not a null entry.
            Assert.Null(dll.getModuleData(0x99, 0x99).szModel);
        }

        [Fact]
        public void ConfigurationRoundTripsThroughOpenAndSave()
        {
            Cdll dll = Dll();
            string path = ConfigPath();
            dll.createConfigFile(path, "Expert", "4.0.0", 1UL, "NA one");
            dll.createConfigFile(path, "Expert", "4.0.0", 2UL, "NA two");
            XElement before = Na(path, 1);
            // The file is loaded and written back, and the asserts check that nothing changed.
            Assert.True(dll.openConfigurationXML(path));
            Assert.True(dll.saveConfigurationXML(path));
            XElement after = Na(path, 1);
            Assert.Equal((string)before.Element("UserName"), (string)after.Element("UserName"));
            Assert.Equal(before.Descendants("DataConf").Select(d => (string)d.Attribute("data")), after.Descendants("DataConf").Select(d => (string)d.Attribute("data")));
            // Five children: the four slots and the PU that createConfigFile added.
            Assert.Equal(5, after.Elements("Node").Count());
            Assert.Equal("NA two", (string)Na(path, 2).Element("UserName"));
        }

        [Fact]
        public void ConfCheckFindsDefinitionErrors()
        {
            Cdll dll = Dll();
            string good = ConfigPath();
            dll.createConfigFile(good, "Expert", "4.0.0", 1UL, "NA one");
            bool rewrite = true;
            // 0 means the check found no definition errors.
            Assert.Equal(0, dll.confCheck(Catalogue, good, ref rewrite));

            string bad = ConfigPath();
            dll.createConfigFile(bad, "Expert", "4.0.0", 1UL, "NA one");
            XDocument doc = XDocument.Load(bad);
            XElement na = doc.Root.Elements("Node").Single();
            // Cutting the default address down to three parts is enough for confCheck to return a
            // positive count.
            na.Descendants("DataConf").First(d => (string)d.Attribute("data") == "192.168.0.1").SetAttributeValue("data", "192.168.0");
            doc.Save(bad);
            Assert.True(dll.confCheck(Catalogue, bad, ref rewrite) > 0);
        }

        [Fact]
        public void CheckBeforeConvertReadsTheOnlineChangeSetting()
        {
            // Needs no catalogue; it only reads the INI files under the results folder.
            Cdll dll = new Cdll();
            string res = TestDir.Make();
            string r1 = Path.Combine(res, "R1");
            Directory.CreateDirectory(r1);
            // Gives R1 a RunCompileInfo.dat with num=2 next to its DATAAREA.INI.
            File.WriteAllText(Path.Combine(r1, "RunCompileInfo.dat"), "[info]\nnum=2\n");
            File.WriteAllText(Path.Combine(r1, "DATAAREA.INI"), "[Profile]\nCompileOpOnlineChangeVarAdd=0\n");
            // The result follows CompileOpOnlineChangeVarAdd: 0 with the setting at 0, and 1 after
            // it is rewritten to 1.
            Assert.Equal(0, dll.chechBeforConvert(res));
            File.WriteAllText(Path.Combine(r1, "DATAAREA.INI"), "[Profile]\nCompileOpOnlineChangeVarAdd=1\n");
            Assert.Equal(1, dll.chechBeforConvert(res));
        }
    }
}
