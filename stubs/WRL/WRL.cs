// Stand-in for WRL, the program that reads RAS data from the controller for CONFIGTOOL's failure
// diagnosis. It is not the real reader: it holds the RAS words of a sample controller from a file
// and answers CONFIGTOOL's requests with them through the same shared block (CmemoryMappedFile).
//
//   WRL <block name> <controller file> [<save folder>]
//
// The controller file has one line per RAS block ("RAS <number, hex> <words, hex>...") and per
// run of status memory words ("SM <word address, hex> <words, hex>..."); '#' starts a comment.
// A RAS number that the file lacks is refused with a status error. With a save folder, the block
// starts with the request to save the RAS data there (modes 2 and 5). Lines on the standard input
// act as the engineering tool's commands: "save <folder>" asks the tool to save, "stop" tells it
// that WRL ends. WRL ends when the tool reports its shutdown.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using CONFIGTOOL;

namespace WRL
{
    internal static class Program
    {
        private static readonly Dictionary<int, ushort[]> Ras = new Dictionary<int, ushort[]>();
        private static readonly Dictionary<ulong, ushort> Memory = new Dictionary<ulong, ushort>();
        private static readonly Queue<string> Commands = new Queue<string>();

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("WRL <block name> <controller file> [<save folder>]");
                return 1;
            }
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] f = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 2)
                    continue;
                ushort[] words = f.Skip(2).Select(w => ushort.Parse(w, NumberStyles.HexNumber)).ToArray();
                if (f[0] == "RAS")
                    Ras[int.Parse(f[1], NumberStyles.HexNumber)] = words;
                else if (f[0] == "SM")
                    for (int i = 0; i < words.Length; i++)
                        Memory[ulong.Parse(f[1], NumberStyles.HexNumber) + (ulong)i] = words[i];
            }
            new Thread(() =>
            {
                string command;
                while ((command = Console.In.ReadLine()) != null)
                    lock (Commands) Commands.Enqueue(command.Trim());
            }) { IsBackground = true }.Start();

            using (MemoryMappedFile file = MemoryMappedFile.CreateFromFile(CmemoryMappedFile.BlockPath(args[0]), FileMode.OpenOrCreate, null, CmemoryMappedFile.SIZE, MemoryMappedFileAccess.ReadWrite))
            using (MemoryMappedViewAccessor view = file.CreateViewAccessor(0, CmemoryMappedFile.SIZE))
            {
                CmemoryMappedFile.SharedData block = new CmemoryMappedFile.SharedData();
                if (args.Length > 2)
                    block = SaveRequest(block, args[2]);
                CmemoryMappedFile.Write(view, block);
                Console.WriteLine("ready");
                while (true)
                {
                    Thread.Sleep(2);
                    block = CmemoryMappedFile.Read(view);
                    if (block.wToolCondition == (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.SHUTDOWN)
                        return 0;
                    string command = null;
                    lock (Commands)
                        if (Commands.Count > 0)
                            command = Commands.Dequeue();
                    if (command == "stop")
                    {
                        // The tool writes back the whole block with each request, so the end is
                        // told again until it has stood for half a second (the tool polls it
                        // meanwhile), or until the tool shuts down.
                        DateTime kept = DateTime.Now;
                        while (DateTime.Now < kept.AddMilliseconds(500))
                        {
                            Thread.Sleep(2);
                            block = CmemoryMappedFile.Read(view);
                            if (block.wToolCondition == (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.SHUTDOWN)
                                break;
                            if (block.wMwtCondition != (ushort)CmemoryMappedFile.CONDITIONS.TERMINATED)
                            {
                                block.wMwtCondition = (ushort)CmemoryMappedFile.CONDITIONS.TERMINATED;
                                CmemoryMappedFile.Write(view, block);
                                kept = DateTime.Now;
                            }
                        }
                        return 0;
                    }
                    if (command != null && command.StartsWith("save "))
                        CmemoryMappedFile.Write(view, SaveRequest(block, command.Substring(5).Trim()));
                    else if (block.wToolCondition == (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.READING_REQUEST)
                    {
                        CmemoryMappedFile.SharedData answer = Answer(block);
                        // The tool's shutdown, written while the answer was made, is not
                        // overwritten: no lock spans the two programs under Mono.
                        if (CmemoryMappedFile.Read(view).wToolCondition == (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.SHUTDOWN)
                            return 0;
                        CmemoryMappedFile.Write(view, answer);
                    }
                }
            }
        }

        /// <summary>The folder of a save asked for and not yet seen by the tool, else null.</summary>
        private static string pendingSave;
        private static bool answeredWithSave;

        private static CmemoryMappedFile.SharedData SaveRequest(CmemoryMappedFile.SharedData block, string folder)
        {
            pendingSave = Path.GetFullPath(folder);
            answeredWithSave = false;
            block.wMwtCondition = (ushort)CmemoryMappedFile.WRL_TO_TOOL_CONDITION.FILE_UPDATED;
            block.stFilePath = pendingSave;
            return block;
        }

        /// <summary>
        /// Answers the tool's request: a status memory block (its size in bytes from a word address)
        /// or a RAS block (its size in words), echoing what the tool checks.
        /// </summary>
        private static CmemoryMappedFile.SharedData Answer(CmemoryMappedFile.SharedData block)
        {
            ushort[] words;
            if (block.wToolRasNo == (ushort)CmemoryMappedFile.TOOL_TO_WRL_READING_REQUEST.READ_SMSD_BLOCK)
            {
                words = new ushort[(block.wToolRasSize + 1) / 2];
                for (int i = 0; i < words.Length; i++)
                    Memory.TryGetValue(block.wToolRasSlotNo + (ulong)i, out words[i]);
            }
            else if (Ras.TryGetValue(block.wToolRasNo, out words))
            {
                Array.Resize(ref words, Math.Max(words.Length, (int)block.wToolRasSize));
            }
            block.wMwtRasNo = block.wToolRasNo;
            block.wMwtRasSize = block.wToolRasSize;
            block.wMwtRasSlotNo = block.wToolRasSlotNo;
            block.byMwtRasHistory = block.byToolRasHistory;
            // A RAS number the controller lacks is refused as a timed-out read (-7).
            block.wMwtStatus = words == null ? unchecked((ushort)-7) : (ushort)CmemoryMappedFile.STATUSCODES.SUCCESS_END;
            block.byRasData = words == null ? null : words.SelectMany(w => new[] { (byte)w, (byte)(w >> 8) }).ToArray();
            // The tool writes back the whole block with each request, so a save request can be
            // overwritten before the tool sees it: it goes with every answer until a request
            // follows an answer that carried it (the tool checks the block in between).
            if (answeredWithSave)
                pendingSave = null;
            answeredWithSave = pendingSave != null;
            block.wMwtCondition = pendingSave != null ? (ushort)CmemoryMappedFile.WRL_TO_TOOL_CONDITION.FILE_UPDATED : (ushort)CmemoryMappedFile.CONDITIONS.END;
            block.wToolCondition = (ushort)CmemoryMappedFile.TOOL_TO_WRL_CONDITION.WAITING;
            block.stFilePath = pendingSave;
            return block;
        }
    }
}
