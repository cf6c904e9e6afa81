/*
 * Builds a small project file, opens it through ExpertIF with ADE_TOOL set, then reads and changes
 * it through the wrapper objects. Changes are checked by opening the same file again, so each
 * assertion reads what was saved rather than the wrappers already held. ADE_TOOL is process-wide
 * and decides whether GetApplication can connect at all. For that reason every opening path sets
 * it first, and the one test that clears it sets it back before going on.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ExpertIF;
using Xunit;

namespace Suite.Tests
{
    // 009 ExpertIF against the engineering tool's stand-in (stubs/ADE), as 013 calls it.
    public class ExpertIFTests
    {
        /// <summary>
        /// Each call writes to a new test directory, so tests never share a project file. The file
        /// holds one configuration, M_Config1, and one resource, R1, which carries task DEFAULT,
        /// instance Main1 of MAIN and group Global with the single variable g1. It also holds the
        /// POUs MAIN and MC_Power and the library Std.
        /// </summary>
        internal static string Project()
        {
            string path = Path.Combine(TestDir.Make(), "demo.zap13");
            new XDocument(new XElement("Project",
                new XElement("Configuration", new XAttribute("Name", "M_Config1"),
                    new XElement("Resource", new XAttribute("Name", "R1"), new XAttribute("ProcessorType", "NP1PS-74D"),
                        new XElement("Task", new XAttribute("Name", "DEFAULT"), new XAttribute("Type", "CYCLIC"),
                            new XElement("ProgramInstance", new XAttribute("Name", "Main1"), new XAttribute("Type", "MAIN"))),
                        new XElement("Group", new XAttribute("Name", "Global"),
                            new XElement("Variable", new XAttribute("Name", "g1"), new XAttribute("DataType", "INT"), new XAttribute("BlockType", 6))))),
                new XElement("Pou", new XAttribute("Name", "MAIN"), new XAttribute("Type", 7), new XAttribute("Language", 2), new XAttribute("PlcType", "MICREXSX")),
                new XElement("Pou", new XAttribute("Name", "MC_Power"), new XAttribute("Type", 6), new XAttribute("Language", 3)),
                new XElement("Library", new XAttribute("Name", "Std"), new XAttribute("Path", "/lib/Std.mlk")))).Save(path);
            return path;
        }

        /// <summary>
        /// Sets ADE_TOOL before connecting, because without it GetApplication answers
        /// CANNOT_CONNECT. Asserting Success here makes a failed open stop the test at once instead
        /// of surfacing later as a null wrapper.
        /// </summary>
        private static ApplicationWrapper Open(string project)
        {
            Environment.SetEnvironmentVariable("ADE_TOOL", "1");
            ApplicationWrapper app = new ApplicationWrapper();
            Assert.Equal((int)ErrorCode.Success, new ExpertIF.ExpertIF().GetApplication(project, ref app));
            return app;
        }

        [Fact]
        public void GetApplicationAttachesAndOpens()
        {
            ExpertIF.ExpertIF expert = new ExpertIF.ExpertIF();
            ApplicationWrapper app = new ApplicationWrapper();
            // With ADE_TOOL cleared, even a valid, freshly written project gives CANNOT_CONNECT.
            Environment.SetEnvironmentVariable("ADE_TOOL", null);
            Assert.Equal((int)ErrorCode.CANNOT_CONNECT, expert.GetApplication(Project(), ref app));
            Environment.SetEnvironmentVariable("ADE_TOOL", "1");
            // A path with no file behind it gives CANNOT_OPEN_PRJ once connecting is possible.
            Assert.Equal((int)ErrorCode.CANNOT_OPEN_PRJ, expert.GetApplication("/none/x.zap13", ref app));
            Assert.Equal((int)ErrorCode.Success, expert.GetApplication(Project(), ref app));
            // The parameterless GetApplication on a separate ExpertIF instance attaches to the
            // project opened by the first one, so the open project is shared across instances.
            ApplicationWrapper attached = new ApplicationWrapper();
            Assert.Equal((int)ErrorCode.Success, new ExpertIF.ExpertIF().GetApplication(ref attached));
            Assert.NotNull(attached.PROJECTWRAPPER.PousWrapper["MAIN"]);
            // After CloseProject, attaching finds no project and answers CANNOT_OPEN_PRJ.
            expert.CloseProject();
            Assert.Equal((int)ErrorCode.CANNOT_OPEN_PRJ, new ExpertIF.ExpertIF().GetApplication(ref attached));
            // The project is reopened so that QuitApplication is tested on its own and shown to
            // leave nothing to attach to.
            Assert.Equal((int)ErrorCode.Success, expert.GetApplication(Project(), ref app));
            expert.QuitApplication();
            Assert.Equal((int)ErrorCode.CANNOT_OPEN_PRJ, new ExpertIF.ExpertIF().GetApplication(ref attached));
        }

        [Fact]
        public void WalkFindsConfigurationsResourcesTasksAndPous()
        {
            ApplicationWrapper app = Open(Project());
            ResourceWrapper r1 = app.PROJECTWRAPPER.HardwareWrapper.ConfigurationsWrapper["M_Config1"].ResourcesWrapper["R1"];
            Assert.Equal("NP1PS-74D", r1.ProcessorType);
            Assert.Equal("Main1", app.GetProgramInstances("M_Config1", "R1", "DEFAULT")[0].Name);
            Assert.Equal("CYCLIC", app.GetTasks("M_Config1", "R1")["DEFAULT"].Type);
            Assert.True(app.GetPou("MC_Power").IsFB);
            Assert.Equal(PouWrapper.AdePouLanguage.adePlSt, app.GetPou("MAIN").PouLanguage);
            Assert.Equal("/lib/Std.mlk", app.GetLibrary("Std").Path);
            // One, matching the single variable g1 that Project puts in the Global group.
            Assert.Equal(1, r1.VariablesWrapperGetCountDynamicFromGroup("Global"));
            // An unknown POU name yields null rather than an exception.
            Assert.Null(app.GetPou("NONE"));
        }

        [Fact]
        public void CreatedAndDeletedObjectsAreSeenByTheNextWalk()
        {
            string project = Project();
            ApplicationWrapper app = Open(project);
            PousWrapper pous = app.PROJECTWRAPPER.PousWrapper;
            Assert.True(pous.Create("JDPRG_1", PouWrapper.AdeObjectType.adeOtProgram, PouWrapper.AdePouLanguage.adePlSt));
            // Creating a POU whose name already exists answers false and leaves the first one in
            // place.
            Assert.False(pous.Create("JDPRG_1", PouWrapper.AdeObjectType.adeOtProgram, PouWrapper.AdePouLanguage.adePlSt));
            Assert.True(pous.Convert("JDPRG_1"));
            Assert.True(app.CreateLocalVariable("JDPRG_1", "Axis1", "MC_Power", VariableWrapper.AdeVariableBlockType.adeVarBlockVar, "Motion", "axis"));
            Assert.True(app.GetTasks("M_Config1", "R1").Create("FAST", "CYCLIC"));
            Assert.True(app.CreateProgramInstance("M_Config1", "R1", "DEFAULT", "Main2", "JDPRG_1"));
            // A task name that the resource lacks makes the instance creation answer false.
            Assert.False(app.CreateProgramInstance("M_Config1", "R1", "NOTASK", "Main3", "JDPRG_1"));
            // A real file is written so that AddLibrary has an existing path to add.
            string library = Path.Combine(TestDir.Make(), "Motion.mlk");
            File.WriteAllText(library, "mlk");
            Assert.True(app.AddLibrary(library));
            Assert.True(app.CreateVariableGroup("M_Config1", "R1", "Motion"));
            Assert.True(app.GlobalVariableGroup("M_Config1", "R1", "Motion") != null);
            // The global variable is created through the resource's own variable list, and goes
            // into the Motion group made just above.
            app.PROJECTWRAPPER.HardwareWrapper.ConfigurationsWrapper["M_Config1"].ResourcesWrapper["R1"].VariablesWrapper
                .CreateVariable("Axis1_Sta", "WORD", VariableWrapper.AdeVariableBlockType.adeVarBlockVarGlobal, "Motion", "");

            // A second Open of the same file reads everything afresh, so each check below shows
            // what was written to disk.
            ApplicationWrapper again = Open(project);
            PouWrapper pou = again.GetPou("JDPRG_1");
            // Convert turned the POU to FBD. Its PlcType matches the MICREXSX value that MAIN
            // carries in the file.
            Assert.Equal(PouWrapper.AdePouLanguage.adePlFbd, pou.PouLanguage);
            Assert.Equal("MICREXSX", pou.PlcType);
            // Local variables are read by group, and Axis1 was created in the Motion group.
            Assert.Equal("MC_Power", again.GetPouVariables("JDPRG_1", "Motion").Single(v => v.Name == "Axis1").DataType);
            Assert.NotNull(again.GetTasks("M_Config1", "R1")["FAST"]);
            Assert.NotNull(again.GetProgramInstances("M_Config1", "R1", "DEFAULT")["Main2"]);
            Assert.Equal("Motion", again.GetLibrary("Motion").Name);
            // Groups come back in file order, with the original Global first and then the added
            // Motion.
            Assert.Equal(new[] { "Global", "Motion" }, again.GetVariableGroups("M_Config1", "R1").Select(g => g.Name).ToArray());

            Assert.True(again.DeleteLocalVariable("JDPRG_1", "Axis1"));
            Assert.True(again.DeleteProgramInstance("M_Config1", "R1", "DEFAULT", "Main2"));
            Assert.True(again.DeleteLibrary("Motion"));
            Assert.True(again.DeleteVariableGroup("M_Config1", "R1", "Motion"));
            Assert.True(again.PROJECTWRAPPER.PousWrapper.Delete("JDPRG_1"));
            // A third open confirms that every delete was saved, not just applied to the open
            // wrappers.
            ApplicationWrapper third = Open(project);
            Assert.Null(third.GetPou("JDPRG_1"));
            Assert.Null(third.GetProgramInstances("M_Config1", "R1", "DEFAULT")["Main2"]);
            Assert.Null(third.GetLibrary("Motion"));
            // Only Global remains once Motion is deleted.
            Assert.Single(third.GetVariableGroups("M_Config1", "R1"));
            // A name the list lacks, and a list with no project to act on, answer false.
            Assert.False(third.GetProgramInstances("M_Config1", "R1", "DEFAULT").Delete("Main2"));
            Assert.False(third.DeleteLibrary("Motion"));
            Assert.False(new PousWrapper(ADELib.ApplicationClass.Running.ActiveProject.Pous).Delete("MAIN"));
        }

        [Fact]
        public void ImportAndCommandChannel()
        {
            string project = Project();
            // Opening loads the project. The returned wrapper is dropped because the next call
            // attaches to it.
            Open(project);
            ApplicationWrapper app = null;
            // The wrapper is passed in as null, and GetApplication fills it in through the ref
            // parameter.
            Assert.Equal((int)ErrorCode.Success, new ExpertIF.ExpertIF().GetApplication(ref app));
            // The PLCopen project describes one program, JDPRG_2, with a local FB_1_sta of derived
            // type MC_Power and an FBD body.
            PLCopenXml.project prj = new PLCopenXml.project();
            prj.types.pous.pou.name = "JDPRG_2";
            prj.types.pous.pou.pouType = "program";
            prj.types.pous.pou.interfaceTag = new PLCopenXml.interfaceTag();
            PLCopenXml.localVars locals = new PLCopenXml.localVars();
            PLCopenXml.variable fb = new PLCopenXml.variable { name = "FB_1_sta" };
            fb.type.Add(new PLCopenXml.derived { name = "MC_Power" });
            locals.variableList.Add(fb);
            prj.types.pous.pou.interfaceTag.varsList.Add(locals);
            prj.types.pous.pou.body = new PLCopenXml.body();
            prj.types.pous.pou.body.codeWorkSheet.Add(new PLCopenXml.FBD());
            string xml = Path.Combine(TestDir.Make(), "group.xml");
            Assert.True(prj.ToXml(xml));
            // Update runs after Import so that the walk below sees the imported POU.
            Assert.True(app.Import(xml));
            app.Update();
            Assert.Equal(PouWrapper.AdePouLanguage.adePlFbd, app.GetPou("JDPRG_2").PouLanguage);
            // The imported variable carries no group, and it is found under Default.
            Assert.Equal("MC_Power", app.GetPouVariables("JDPRG_2", "Default")[0].DataType);

            // Compiled is false before the build. The saved file is read again below to see it
            // turn true.
            Assert.False(app.PROJECTWRAPPER.IsCompiled);
            Assert.Equal(0, (int)app.CompileProject(ApplicationWrapper.COMPILE_MODE_BUILD));
            Assert.Equal(0, (int)app.InsertCodeWorksheet("JDPRG_2", "JDPRG_2", "SX1_2_FB"));
            // An unknown POU gives code 9 instead of 0. The test pins that code.
            Assert.Equal(9, (int)app.InsertCodeWorksheet("NONE", "A", "B"));
            Assert.Equal(0, (int)app.CreateTask("M_Config1", "R1", "MOTION", "CYCLIC"));
            // An unknown resource gives code 5. That code is pinned too.
            Assert.Equal(5, (int)app.CreateTask("M_Config1", "NONE", "MOTION", "CYCLIC"));
            // The file is reloaded from disk to confirm that the compile flag, the new worksheet
            // and the MOTION task were all written out.
            XDocument saved = XDocument.Load(project);
            Assert.Equal("true", (string)saved.Root.Attribute("Compiled"));
            Assert.Contains(saved.Descendants("Worksheet"), w => (string)w.Attribute("Name") == "SX1_2_FB");
            Assert.Contains(saved.Descendants("Task"), t => (string)t.Attribute("Name") == "MOTION");
        }
    }
}
