/*
 * Runs RegisterLibraryToExpert.Execute on .mlk packages built on the fly. The install folder is
 * found through a registry value, and Dialogs supplies the answers to its prompts. MakeMlk writes
 * a folder holding Library.xml next to an .mlk file of the same name. The test then finds both of
 * these under the install's libraries folder.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using LibraryRegistrationInfo;
using Xunit;

namespace Suite.Tests
{
    // 006 RegisterLibraryToExpert: an .mlk library registered into the install's library list.
    public class RegisterLibraryTests
    {
        internal static string MakeMlk(string dir, string name, string fbName)
        {
            Directory.CreateDirectory(Path.Combine(dir, name));
            Library lib = LibraryRegistrationTests.MakeLibrary(name, fbName);
            new MotionLibraryRegistrationXml().Save(Path.Combine(dir, name, "Library.xml"), lib.FBs, lib.ReferenceLibraries);
            File.WriteAllText(Path.Combine(dir, name + ".mlk"), "mlk");
            return Path.Combine(dir, name + ".mlk");
        }

        private static string Run(string mlk, params string[] answers)
        {
            // Both thread cultures are saved before Execute and restored in finally, even if it
            // throws, so later tests keep their culture.
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture, c = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Dialogs is given the scripted answers and collects the texts shown. Joining them
                // with | lets a test search all of them at once.
                using (Dialogs d = new Dialogs(answers))
                {
                    new RegisterLibraryToExpert.RegisterLibraryToExpert().Execute(null, "Import", mlk, "081");
                    return string.Join("|", d.Texts);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
                Thread.CurrentThread.CurrentCulture = c;
            }
        }

        [Fact]
        public void ExecuteRegistersIntoEmptyAndFilledListsAndAsksBeforeOverwrite()
        {
            string mwt = TestDir.Make();
            // The install path is read from this App Paths value, so the library list and the
            // copied files end up under a test directory.
            TestRegistry.SetMachineValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\MWT.EXE", "Path", mwt);
            string src = TestDir.Make();
            string listFile = Path.Combine(mwt, "Art", "fb", "libraries", "FBLibraries.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(listFile));

            // The first registration goes into an empty libraries folder that has no list file
            // yet.
            string texts = Run(MakeMlk(src, "LibA", "FB_A"), "Yes", "OK");
            Assert.Contains("MLKライブラリ登録完了", texts);
            Assert.True(File.Exists(Path.Combine(mwt, "Art", "fb", "libraries", "LibA", "Library.xml")));
            Assert.True(File.Exists(Path.Combine(mwt, "Art", "fb", "libraries", "LibA.mlk")));

            // The second registration is added to the existing list, and LibA stays registered
            // beside LibB.
            Run(MakeMlk(src, "LibB", "FB_B"), "Yes", "OK");
            Libraries libs = null;
            Assert.Equal((int)XmlErrorCode.NORMAL, new LibrariesRegistrationXml().Load(listFile, ref libs));
            Assert.NotNull(libs.ContainsKey("LibA"));
            Assert.NotNull(libs.ContainsKey("LibB").FBs.ContainsKey("FB_B"));

            // Already registered: the user is asked, and "No" leaves the list as it was.
            texts = Run(MakeMlk(src, "LibA", "FB_A2"), "Yes", "No");
            // The second answer, No, declines the overwrite, so FB_A2 is absent when the list is
            // reloaded.
            Assert.Contains("上書きしますか", texts);
            new LibrariesRegistrationXml().Load(listFile, ref libs);
            Assert.Null(libs.ContainsKey("LibA").FBs.ContainsKey("FB_A2"));
        }
    }
}
