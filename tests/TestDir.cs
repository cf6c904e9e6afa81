using System;
using System.IO;

namespace Suite.Tests
{
    // A fresh folder under the system temp folder for one test's files.
    internal static class TestDir
    {
        public static string Make()
        {
            string dir = Path.Combine(Path.GetTempPath(), "suite-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
