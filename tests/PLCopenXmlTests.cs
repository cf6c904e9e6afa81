/*
 * Builds a PLCopenXml object tree in code, writes it with ToXml, and reads the file back with
 * XPath under the PLCopen TC6 namespace to check the element layout. A new project already has
 * types.pous.pou, so each test fills in that single POU. ToXml reports failure by returning false.
 */
using System.IO;
using System.Xml;
using PLCopenXml;
using Xunit;

namespace Suite.Tests
{
    // 014 PLCopenXml: a POU with variables and an FBD block with connections, written and read back.
    public class PLCopenXmlTests
    {
        [Fact]
        public void ProjectIsWrittenAsPLCopenXml()
        {
            project prj = new project();
            pou p = prj.types.pous.pou;
            p.name = "MAIN";
            p.pouType = "program";
            p.interfaceTag = new interfaceTag();
            localVars locals = new localVars();
            variable start = new variable { name = "Start" };
            start.type.Add(new BOOL());
            variable fb = new variable { name = "Axis1" };
            fb.type.Add(new derived { name = "MC_Power" });
            locals.variableList.Add(start);
            locals.variableList.Add(fb);
            p.interfaceTag.varsList.Add(locals);

            // The FBD holds an input variable with localId 1 reading Start, and an MC_Power block
            // instance Axis1. The block's Enable input points at localId 1, so the wire between
            // them exists only as that id.
            FBD fbd = new FBD();
            fbd.fbdObjects.Add(new inVariable
            {
                localId = 1, position = new position { x = 10, y = 20 },
                connectionPointOut = new connectionPointOut { relPosition = new relPosition { x = 40, y = 5 } },
                expression = new expression { InnerText = "Start" }
            });
            block b = new block { localId = 2, typeName = "MC_Power", instanceName = "Axis1", position = new position { x = 100, y = 20 } };
            b.inputVariables = new inputVariables();
            b.inputVariables.variableList.Add(new variableIn
            {
                formalParameter = "Enable",
                connectionPointIn = new connectionPointIn { relPosition = new relPosition { x = 0, y = 10 }, connection = new connection { refLocalId = 1 } }
            });
            fbd.fbdObjects.Add(b);
            p.body = new body();
            p.body.codeWorkSheet.Add(fbd);

            string path = Path.Combine(TestDir.Make(), "prj.xml");
            Assert.True(prj.ToXml(path));

            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // Every element is written in the TC6 namespace, so each XPath step needs a prefix
            // bound to it; unprefixed names would match nothing.
            ns.AddNamespace("p", "http://www.plcopen.org/xml/tc6.xsd");
            Assert.Equal("project", doc.DocumentElement.LocalName);
            XmlElement pouEl = (XmlElement)doc.SelectSingleNode("/p:project/p:types/p:pous/p:pou", ns);
            Assert.Equal("MAIN", pouEl.GetAttribute("name"));
            Assert.NotNull(pouEl.SelectSingleNode("p:interface/p:localVars/p:variable[@name='Start']/p:type/p:BOOL", ns));
            Assert.NotNull(pouEl.SelectSingleNode("p:interface/p:localVars/p:variable[@name='Axis1']/p:type/p:derived[@name='MC_Power']", ns));
            // The path shows that inputVariables entries are written as variable elements carrying
            // formalParameter, with the connection nested under connectionPointIn.
            XmlElement conn = (XmlElement)pouEl.SelectSingleNode("p:body/p:FBD/p:block[@instanceName='Axis1']/p:inputVariables/p:variable[@formalParameter='Enable']/p:connectionPointIn/p:connection", ns);
            Assert.Equal("1", conn.GetAttribute("refLocalId"));
            Assert.Equal("Start", pouEl.SelectSingleNode("p:body/p:FBD/p:inVariable[@localId='1']/p:expression", ns).InnerText);
        }

        [Fact]
        public void IncompleteProjectReportsFalse()
        {
            // A POU with only a name, and no pouType, interface or body, makes ToXml return false
            // instead of throwing.
            project prj = new project();
            prj.types.pous.pou.name = "P";
            Assert.False(prj.ToXml(Path.Combine(TestDir.Make(), "bad.xml")));
        }
    }
}
