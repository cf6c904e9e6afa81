using System.IO;
using SelectedNodeInfo;
using Xunit;

namespace Suite.Tests
{
    // 015 SelectedNodeInfo: the selected-node file with its nested nodes.
    public class SelectedNodeInfoTests
    {
        [Fact]
        public void LoadReadsNestedNodes()
        {
            string path = Path.Combine(TestDir.Make(), "node.xml");
            File.WriteAllText(path,
                "<RunPlugin><CNodeProperty><resourceName>R1</resourceName><nodeKind>CPU</nodeKind>" +
                "<CNodeProperty><fullName>R1.SX2</fullName><RasNmbr>2</RasNmbr></CNodeProperty></CNodeProperty></RunPlugin>");
            RunPlugin node = null;
            SelectedNodeInfoAccessor accessor = new SelectedNodeInfoAccessor();
            Assert.Equal((int)XmlResultCode.NORMAL, accessor.Load(path, ref node));
            Assert.Equal("R1", node.CNodeProperty.resourceName);
            Assert.Equal("R1.SX2", node.CNodeProperty.Child.fullName);
            Assert.Equal("2", node.CNodeProperty.Child.RasNmbr);
            Assert.Equal("", node.CNodeProperty.Child.nodeKind);

            Assert.Equal((int)XmlResultCode.FILE_DOES_NOT_EXIST, accessor.Load(path + ".none", ref node));
            File.WriteAllText(path, "<Other/>");
            Assert.Equal((int)XmlResultCode.FAILED_DESERIALIZE, accessor.Load(path, ref node));
        }
    }
}
