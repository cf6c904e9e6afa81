using System.IO;
using System.Linq;
using SysconfigInfo;
using SysdefInfo;
using Xunit;

namespace Suite.Tests
{
    // 021 SysconfigInfo and 022 SysdefInfo: a configuration folder and SYSDEF02.BDF read.
    public class SysconfigInfoTests
    {
        [Fact]
        public void GetSyscnfInfoReadsSampleFolder()
        {
            string dir = SysconfigSample.Write(TestDir.Make());
            SyscnfInfo info = new SyscnfInfoAccessor().getSyscnfInfo(dir);
            Assert.Equal(SYS_CONF_RESULT.OK, info.SysconfigInfoResult);
            Assert.Equal(2, info.Conf.Sysconfig.Items.Count);
            Assert.True(info.Conf.Sysconfig.Items[1].IsServoModule());
            Assert.Equal(SysconfigSample.Cpu, info.Conf.Resources[0].ResourceName);
            Assert.Equal(4, info.Conf.Resources[0].ESBuses.Count);
            Assert.StartsWith("AMP1B", info.Conf.Resources[0].ESBuses[3].SyscnfES.Items[0].ModuleName);
            Assert.Equal(11, info.Conf.Resources[0].ESBuses[3].SyscnfES.Items[0].RasNo);

            var rm0 = info.Conf.ResourceProcessorTypes.Single(p => p.MemoryType == "RM" && p.ESBusNo == "0");
            Assert.Equal(0x1000u, rm0.Begin);
            Assert.Equal(256u, rm0.Width);
            Assert.Equal(16u, rm0.ATLimit);
            Assert.Equal("NP1PS-74D", rm0.ProcessorType);
            Assert.Equal(0x80u, info.Conf.ResourceProcessorTypes.Single(p => p.MemoryType == "RM_EX" && p.ESBusNo == "1").Width);
            Assert.Equal(0x2000u, info.Conf.ResourceProcessorTypes.Single(p => p.MemoryType == "MRM").Begin);
        }

        [Fact]
        public void MissingFilesGiveErrorResults()
        {
            string dir = SysconfigSample.Write(TestDir.Make());
            File.Delete(Path.Combine(dir, "R", SysconfigSample.Cpu, "ESBus1", "SYSCNF0B.DEF"));
            Assert.Equal(SYS_CONF_RESULT.FILE_NOT_FOUND, new SyscnfInfoAccessor().getSyscnfInfo(dir).SysconfigInfoResult);
            Assert.Equal(SYS_CONF_RESULT.FILE_NOT_FOUND, new SyscnfInfoAccessor().getSyscnfInfo(TestDir.Make()).SysconfigInfoResult);
        }

        [Fact]
        public void Sysdef02GivesTactTimeAndFlags()
        {
            string dir = TestDir.Make();
            File.WriteAllBytes(Path.Combine(dir, "SYSDEF02.BDF"), new byte[] { 0, 0, 0, 0, 10, 0, 0x00, 0x50 });
            Sysdef02Accessor def = new Sysdef02Accessor(dir);
            Assert.Equal(SYS_DEF_RESULT.OK, def.SysdefResult);
            Assert.Equal(5.0f, def.TactTime);
            Assert.True(def.NonZeroStart);
            Assert.True(def.WaitForTimeoutOnCheck);

            string es = Path.Combine(dir, "R", "ESBus1");
            Directory.CreateDirectory(es);
            File.WriteAllBytes(Path.Combine(es, "SYSDEF02.BDF"), new byte[] { 0, 0, 0, 0, 10, 0, 0, 0 });
            Sysdef02Accessor esDef = new Sysdef02Accessor(es);
            Assert.Equal(1.25f, esDef.TactTime);
            Assert.False(esDef.NonZeroStart);

            Assert.Equal(SYS_DEF_RESULT.CANNOT_READ_FILE, new Sysdef02Accessor(Path.Combine(dir, "none")).SysdefResult);
        }
    }
}
