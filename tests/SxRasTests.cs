using System.Collections.Generic;
using System.IO;
using SxRas;
using Xunit;

namespace Suite.Tests
{
    // 020 SxRas: RAS data files, the XML databases, the diagnosis dictionary and its tracer.
    public class SxRasTests
    {
        [Fact]
        public void RasAndConfigFilesRoundTrip()
        {
            string dir = TestDir.Make();
            RasFiles files = new RasFiles(Path.Combine(dir, "SxDiag.exe"), "081");
            Directory.CreateDirectory(Path.Combine(dir, "RasData"));
            string msg = "";
            ushort[] data = { 0x8AE0, 1, 0xFFFF };
            Assert.True(files.WriteRASFile(0x20, 0, data, ref msg));
            Assert.True(File.Exists(Path.Combine(dir, "RasData", "Ras20_0.dat")));
            ushort[] back;
            Assert.True(files.ReadRASFile(0x20, 0, out back, ref msg));
            Assert.Equal(data, back);
            Assert.True(files.WriteCONFIGFile(1, data, ref msg));
            Assert.True(files.ReadCONFIGFile(1, out back, ref msg));
            Assert.Equal(data, back);

            msg = "missing {0}";
            Assert.False(files.ReadRASFile(0x21, 0, out back, ref msg));
            Assert.Contains("Ras21_0.dat", msg);
            Assert.Equal(Path.Combine(dir, "081", "MDB00.xml"), files.GetMDBPath(ModuleType.CpuType.SPH300));
            Assert.Equal(Path.Combine(dir, "CPU81.dic"), files.GetDictionaryPath(ModuleType.CpuType.SPH300));
        }

        [Fact]
        public void MessageAndCheckItemDatabasesLoadTheirXml()
        {
            string dir = TestDir.Make();
            string msg = "";
            MessageDB mdb = new MessageDB();
            mdb.Add("0x0161,Module {0} failed");
            Assert.True(mdb.SaveMessageDB(Path.Combine(dir, "MDB00.xml"), ref msg));
            MessageDB mdb2 = new MessageDB();
            Assert.True(mdb2.LoadMessageDB(Path.Combine(dir, "MDB00.xml"), ref msg));
            FailureMessage fm;
            Assert.True(mdb2.GetMessage(0x161, true, out fm, new[] { "SX3" }));
            Assert.Equal("Module SX3 failed", fm.Message);
            Assert.False(mdb2.GetMessage(0x162, true, out fm));

            ChkItemsDB cdb = new ChkItemsDB();
            cdb.Add_CheckItems("0x0161,0x0001");
            // A check item without its text is left out.
            cdb.Add_CheckItems("0x0161,0x0002");
            cdb.Add_ItemDefs("0x0001,Check the cable,ext");
            Assert.True(cdb.SaveChkItemsDB(Path.Combine(dir, "CDBI00.xml"), ref msg));
            Assert.True(cdb.SaveItemDefsDB(Path.Combine(dir, "CDBD00.xml"), ref msg));
            ChkItemsDB cdb2 = new ChkItemsDB();
            Assert.True(cdb2.LoadChkItemsDB(Path.Combine(dir, "CDBI00.xml"), ref msg));
            Assert.True(cdb2.LoadItemsDefsDB(Path.Combine(dir, "CDBD00.xml"), ref msg));
            List<ChkItem> items;
            Assert.True(cdb2.GetCheckItems(0x161, out items));
            Assert.Equal("1. Check the cable", Assert.Single(items).Message);

            ModuleDB mod = new ModuleDB();
            mod.AddIcons(new[] { "CPU", "CPU" });
            Assert.True(mod.SaveModuleDB(Path.Combine(dir, "ModuleDB.xml"), ref msg));
            ModuleDB mod2 = new ModuleDB();
            Assert.True(mod2.LoadModuleDB(Path.Combine(dir, "ModuleDB.xml"), ref msg));
            Assert.Equal("CPU", mod2.GetIcon("CPU"));
            Assert.Null(mod2.GetIcon("PIO"));
            Assert.False(mod2.LoadModuleDB(Path.Combine(dir, "none.xml"), ref msg));
        }

        [Fact]
        public void TracerFollowsDictionaryToFailureId()
        {
            string dir = TestDir.Make();
            string msg = "";
            SMDictionary dict = new SMDictionary();
            dict.Add("0,2,2,0,1,0");
            dict.Add("2,1,22,0,0,0");
            dict.Add("22,1,22,1,0,5");
            string path = Path.Combine(dir, "CPU81.dic");
            Assert.True(dict.SaveDict(path, ref msg));

            ushort[] sm = new ushort[64];
            sm[0] = 1 << 2;
            sm[2] = 1 << 1;
            sm[22] = 1 << 1;
            SMTracer tracer = new SMTracer(sm, new RasAddr(0, 2), new RasAddr(0, 4));
            Assert.True(tracer.LoadDictionary(path, ref msg));
            Assert.Equal(1, tracer.Trace(false));
            Assert.Equal(0x161, tracer.CurrentAddr.FailureID);
            Assert.Equal(5, tracer.CurrentAddr.RasAnalyzerType);
            Assert.Equal(0, tracer.Trace(true));

            // A set bit with no dictionary entry is reported as the negated address.
            sm[23] = 0;
            sm[22] = 1 << 3;
            SMTracer missing = new SMTracer(sm, new RasAddr(0, 2), new RasAddr(0, 4));
            missing.LoadDictionary(path, ref msg);
            Assert.True(missing.Trace(false) < 0);
        }
    }
}
