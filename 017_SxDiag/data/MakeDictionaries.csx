// Build step: makes the diagnosis dictionaries (BinaryFormatter files) from CPU.dic.csv with SxRas's
// own SMDictionary.Add and SaveDict. Run from the project folder by Mono's csharp.
var dict = new SxRas.SMDictionary();
foreach (var line in System.IO.File.ReadAllLines("data/CPU.dic.csv"))
    dict.Add(line);
string msg = "";
foreach (var name in new[] { "CPU7A", "CPU81", "CPU89" })
    if (!dict.SaveDict("obj/dic/" + name + ".dic", ref msg))
        throw new Exception(msg);
