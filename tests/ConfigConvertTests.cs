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
