using System.IO;
using System.Text;

namespace Suite.Tests
{
    // Writes a sample configuration folder in the layouts SysconfigInfo reads: SYSCNFIG.DEF with
    // one CPU that has two ES buses, its SYSCNF0A/0B.DEF per bus and the DATAAREA.INI files.
    internal static class SysconfigSample
    {
        public const string Cpu = "CPU01";

        public static string Write(string dir)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(dir, "SYSCNFIG.DEF"))))
            {
                w.Write((ushort)0x1234); w.Write(1u); w.Write((ushort)2); w.Write((byte)2); w.Write((byte)0); w.Write((ushort)10);
                Record(w, 1, Cpu, 0, 1, 224, 201, 0, 0);
                Record(w, 1, "SERVO1", 2, 3, 176, 32, 4, 4);
            }
            string cpuDir = Path.Combine(dir, "R", Cpu);
            for (int bus = 0; bus < 2; bus++)
            {
                string busDir = Path.Combine(cpuDir, "ESBus" + bus);
                Directory.CreateDirectory(Path.Combine(busDir, "R"));
                foreach (string side in new[] { "A", "B" })
                    using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(busDir, "SYSCNF0" + side + ".DEF"))))
                    {
                        w.Write((ushort)0x1234); w.Write(1u); w.Write((ushort)1); w.Write((ushort)1); w.Write((ushort)0); w.Write((ushort)5);
                        EsRecord(w, "AMP" + bus + side, (ushort)(10 + bus), 176, 33);
                    }
                File.WriteAllText(Path.Combine(busDir, "R", "DATAAREA.INI"),
                    "[Profile]\r\nProcessortype=NP1PS-74D\r\n[RM]\r\nBegin=0x1000\r\nWidth=256\r\nATLimit=16\r\n[RM_EX]\r\nBegin=8192\r\nWidth=0x80\r\n");
            }
            File.WriteAllText(Path.Combine(cpuDir, "DATAAREA.INI"),
                "; CPU data area\r\n[Profile]\r\nProcessortype=NP1PS-74D\r\n[MRM]\r\nBegin=0x2000\r\nWidth=64\r\n");
            return dir;
        }

        private static void Record(BinaryWriter w, byte kind, string name, byte ras, byte link, byte moduleKind, byte rep, byte din, byte dout)
        {
            w.Write(kind);
            w.Write(Name(name));
            w.Write(ras); w.Write(link); w.Write(moduleKind); w.Write(rep); w.Write(din); w.Write(dout);
        }

        private static void EsRecord(BinaryWriter w, string name, ushort ras, byte moduleKind, byte rep)
        {
            w.Write((byte)1); w.Write((byte)0);
            w.Write(Name(name));
            w.Write(ras); w.Write((ushort)1); w.Write((ushort)0);
            w.Write((byte)0); w.Write((byte)0); w.Write(moduleKind); w.Write(rep); w.Write((byte)0); w.Write((byte)0);
            w.Write((ushort)2); w.Write((ushort)2);
        }

        private static byte[] Name(string name)
        {
            byte[] b = new byte[64];
            Encoding.ASCII.GetBytes(name).CopyTo(b, 0);
            return b;
        }
    }
}
