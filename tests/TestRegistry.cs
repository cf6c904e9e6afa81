using System;
using Microsoft.Win32;

namespace Suite.Tests
{
    // Mono keeps the registry in files under MONO_REGISTRY_PATH: the tests point it at a folder
    // of their own before the first registry call, then write the keys a job reads.
    internal static class TestRegistry
    {
        static TestRegistry()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", TestDir.Make());
        }

        public static void SetMachineValue(string key, string name, string value)
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(name, value);
        }
    }
}
