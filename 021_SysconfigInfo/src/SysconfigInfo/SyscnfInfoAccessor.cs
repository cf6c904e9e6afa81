/*
 * Builds a SyscnfInfo from a project's module folder. It parses SYSCNFIG.DEF with
 * SysconfigAccessor, then walks the module records. For each CPU module it derives the module
 * folder, loads the module's ES bus files with SyscnfESAccessor, and asks DataAreaAccessor for
 * memory range entries, adding the results to Conf. Load errors are stored in SysconfigInfoResult,
 * and an ES file failure also stops processing of all later modules. The object is returned in
 * either case, filled as far as loading got.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SysconfigInfo
{
    public class SyscnfInfoAccessor
    {
        /// <summary>
        /// SyscnfInfoAccessor
        /// </summary>
        public SyscnfInfoAccessor()
        {
        }

        /// <summary>
        /// システム構成定義を取り込む
        /// </summary>
        /// <param name="configPath">プロジェクトの Module フォルダのフルパス</param>
        /// <returns>取り込んだシステム構成定義</returns>
        public SyscnfInfo getSyscnfInfo(string configPath)
        {
            // New accessors are created on every call, so results never pile up across calls, even
            // though each accessor appends into its own file object.
            SyscnfInfo syscnfInfo = new SyscnfInfo();
            SysconfigAccessor sysConfigAccessor = new SysconfigAccessor();
            DataAreaAccessor dataAreaAccessor = new DataAreaAccessor();

            string fileName;
            string modulePath;
            List<string> syscnfESPath = new List<string>();

            // システム構成定義を取り込む
            fileName = Path.Combine(configPath, "SYSCNFIG.DEF");
            syscnfInfo.Conf.Sysconfig = sysConfigAccessor.LoadFromSysconfigFile(fileName);
            // A failed main file is recorded but does not end the method: a missing file leaves
            // Items empty so the loop does nothing, while a bad record leaves the records read
            // before it to be processed.
            if (syscnfInfo.Conf.Sysconfig.SysconfResult != SYS_CONF_RESULT.OK) // SYS_CONF_RESULT.OK以外は全部エラー
            {
                syscnfInfo.SysconfigInfoResult = syscnfInfo.Conf.Sysconfig.SysconfResult;
            }

            // Each pass handles one module record; modules other than CPU modules are skipped.
            for (int idx = 0; idx < syscnfInfo.Conf.Sysconfig.Items.Count; idx++) // 構成定義の個数分ループ
            {
                // CPUモジュールの場合
                if (syscnfInfo.Conf.Sysconfig.Items[idx].IsCpuModule())
                {
                    // Each CPU module's files live under configPath, then R, then the module name.
                    modulePath = Path.Combine(configPath, @"R");    // Module\MPUnit_0001
                    // Module names are decoded from a fixed 64-byte field and carry NUL padding,
                    // which is stripped before the name is used as a folder name.
                    modulePath = Path.Combine(modulePath, syscnfInfo.Conf.Sysconfig.Items[idx].ModuleName.Replace("\0", String.Empty)); // Module\MPUnit_0001\MP930PD_11BB

                    // The order is fixed: indexes 0 and 1 are bus 0's A and B files, and indexes 2
                    // and 3 are bus 1's; the loads below depend on these positions.
                    syscnfESPath.Clear();
                    // 0系
                    syscnfESPath.Add(Path.Combine(Path.Combine(modulePath, "ESBus0"), "SYSCNF0A.DEF"));   // Module\MPUnit_0001\MP930PD_11BB\ESBus0\SYSCNF0A.DEF
                    syscnfESPath.Add(Path.Combine(Path.Combine(modulePath, "ESBus0"), "SYSCNF0B.DEF"));   // Module\MPUnit_0001\MP930PD_11BB\ESBus0\SYSCNF0B.DEF
                    // 1系
                    syscnfESPath.Add(Path.Combine(Path.Combine(modulePath, "ESBus1"), "SYSCNF0A.DEF"));   // Module\MPUnit_0001\MP930PD_11BB\ESBus1\SYSCNF0A.DEF
                    syscnfESPath.Add(Path.Combine(Path.Combine(modulePath, "ESBus1"), "SYSCNF0B.DEF"));   // Module\MPUnit_0001\MP930PD_11BB\ESBus1\SYSCNF0B.DEF

                    // DB-ES.iniに記載されているバージョンの取得
                    CommonLib.Tuple<DataAreaAccessor.SXSeries, DataAreaAccessor.SXSeriesKind> sxInfo = dataAreaAccessor.IsSXSeries(modulePath);

                    // 各 SyscnfES ファイルの情報を取り込む
                    SyscnfInfo.Resource resource = new SyscnfInfo.Resource();
                    string resourceName = syscnfInfo.Conf.Sysconfig.Items[idx].ModuleName.Replace("\0", String.Empty);
                    // The module's link number is passed as the station number to every memory
                    // lookup for this module.
                    UInt16 stationNo = syscnfInfo.Conf.Sysconfig.Items[idx].LinkNo;

                    // HasESXBus is true for four ModuleRepresent codes of CPU modules; only those
                    // modules get ES files loaded and a Resource entry.
                    if (syscnfInfo.Conf.Sysconfig.Items[idx].HasESXBus) // 第1拡張 スキャンがある場合
                    {
                        // 0系
                        SyscnfESAccessor syscnfESAccessor;

                        resource.ResourceName = resourceName;

                        // Syscnf0A
                        syscnfESAccessor = new SyscnfESAccessor();
                        SyscnfInfo.ESBus esBus0A = new SyscnfInfo.ESBus();
                        esBus0A.ESBusNo = 0;
                        esBus0A.InOut = 0;
                        esBus0A.SyscnfES = syscnfESAccessor.LoadSyscnfESFile(syscnfESPath[0]);
                        if (esBus0A.SyscnfES.SyscnfESFileResult == SYS_CONF_RESULT.OK)
                        {
                            resource.ESBuses.Add(esBus0A);
                        }
                        else
                        {
                            syscnfInfo.SysconfigInfoResult = esBus0A.SyscnfES.SyscnfESFileResult;
                            // This break leaves the module loop entirely: later modules are not
                            // processed, and this resource is never added to Resources.
                            break;
                        }

                        // Syscnf0B
                        syscnfESAccessor = new SyscnfESAccessor();
                        SyscnfInfo.ESBus esBus0B = new SyscnfInfo.ESBus();
                        esBus0B.ESBusNo = 0;
                        esBus0B.InOut = 1;
                        esBus0B.SyscnfES = syscnfESAccessor.LoadSyscnfESFile(syscnfESPath[1]);
                        if (esBus0B.SyscnfES.SyscnfESFileResult == SYS_CONF_RESULT.OK)
                        {
                            resource.ESBuses.Add(esBus0B);
                        }
                        else
                        {
                            syscnfInfo.SysconfigInfoResult = esBus0B.SyscnfES.SyscnfESFileResult;
                            break;
                        }

                        SyscnfInfo.ResourceProcessorType processorType = new SyscnfInfo.ResourceProcessorType();

                        // prefix:Rで MemoryWordSet を検索
                        string resourcePath = Path.Combine(modulePath, "ESBus0\\R");    // Module\MPUnit_0001\MP930PD_11BB\ESBus0\R
                        // Only non-null lookup results are added to ResourceProcessorTypes.
                        processorType = dataAreaAccessor.getMemoryInfo(resourcePath, resourceName, "0", stationNo, DataAreaReader.MemoryKind.mkRM);                        
                        if (null != processorType)
                        {
                            syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                        }
                        // prefix:REで MemoryWordSet を検索
                        processorType = new SyscnfInfo.ResourceProcessorType();
                        processorType = dataAreaAccessor.getMemoryInfo(resourcePath, resourceName, "0", stationNo, DataAreaReader.MemoryKind.mkRMEX);
                        if (null != processorType)
                        {
                            syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                        }

                        // 第2拡張を持つ場合は追加の処理を行う
                        if (syscnfInfo.Conf.Sysconfig.Items[idx].HasESX1Bus)
                        {
                            // 1系
                            syscnfESAccessor = new SyscnfESAccessor();

                            // Syscnf1A
                            SyscnfInfo.ESBus esBus1A = new SyscnfInfo.ESBus();
                            esBus1A.ESBusNo = 1;
                            esBus1A.InOut = 0;
                            esBus1A.SyscnfES = syscnfESAccessor.LoadSyscnfESFile(syscnfESPath[2]);
                            if (esBus1A.SyscnfES.SyscnfESFileResult == SYS_CONF_RESULT.OK)
                            {
                                resource.ESBuses.Add(esBus1A);
                            }
                            else
                            {
                                syscnfInfo.SysconfigInfoResult = esBus1A.SyscnfES.SyscnfESFileResult;
                                // As with bus 0, a failure here ends the whole module loop, and
                                // the resource is discarded.
                                break;
                            }

                            // Syscnf1B
                            syscnfESAccessor = new SyscnfESAccessor();
                            SyscnfInfo.ESBus esBus1B = new SyscnfInfo.ESBus();
                            esBus1B.ESBusNo = 1;
                            esBus1B.InOut = 1;
                            esBus1B.SyscnfES = syscnfESAccessor.LoadSyscnfESFile(syscnfESPath[3]);
                            if (esBus1B.SyscnfES.SyscnfESFileResult == SYS_CONF_RESULT.OK)
                            {
                                resource.ESBuses.Add(esBus1B);
                            }
                            else
                            {
                                syscnfInfo.SysconfigInfoResult = esBus1B.SyscnfES.SyscnfESFileResult;
                                break;
                            }

                            processorType = new SyscnfInfo.ResourceProcessorType();

                            // prefix:Rで MemoryWordSet を検索
                            resourcePath = Path.Combine(modulePath, "ESBus1\\R");    // Module\MPUnit_0001\MP930PD_11BB\ESBus1\R
                            processorType = dataAreaAccessor.getMemoryInfo(resourcePath, resourceName, "1", stationNo, DataAreaReader.MemoryKind.mkRM);                            
                            if (null != processorType)
                            {
                                syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                            }
                            // prefix:REで MemoryWordSet を検索
                            processorType = new SyscnfInfo.ResourceProcessorType();
                            processorType = dataAreaAccessor.getMemoryInfo(resourcePath, resourceName, "1", stationNo, DataAreaReader.MemoryKind.mkRMEX);
                            if (null != processorType)
                            {
                                syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                            }
                        }
                        // The resource is added only after every ES file it needs has loaded
                        // successfully.
                        syscnfInfo.Conf.Resources.Add(resource);


                        resourceName = syscnfInfo.Conf.Sysconfig.Items[idx].ModuleName.Replace("\0", String.Empty);
                        processorType = new SyscnfInfo.ResourceProcessorType();
                        // The MultiRM lookup runs once per module, on the module folder itself
                        // with an empty bus number, after the per-bus lookups.
                        processorType = dataAreaAccessor.getMemoryInfo(modulePath, resourceName, String.Empty, stationNo, DataAreaReader.MemoryKind.mkMultiRM);
                        if (null != processorType)
                        {
                            syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                        }
                    }
                    else
                    { // MP920Y やその他組込みセントラルコントローラー(SCU**SV)の場合
                        // prefix:Rで MemoryWordSet を検索
                        SyscnfInfo.ResourceProcessorType processorType = dataAreaAccessor.getMemoryInfo(modulePath, resourceName, String.Empty, stationNo, DataAreaReader.MemoryKind.mkRM);                        
                        if (null != processorType)
                        {
                            syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                        }
                        // Only the SPH300EX series gets the RE and MultiRM lookups; other CPU
                        // modules without extended scan get only the R lookup, run on the module
                        // folder with an empty bus number.
                        if (sxInfo.Item1 == DataAreaAccessor.SXSeries.SPH300EX)
                        {
                            // prefix:REで MemoryWordSet を検索
                            processorType = new SyscnfInfo.ResourceProcessorType();
                            processorType = dataAreaAccessor.getMemoryInfo(modulePath, resourceName, String.Empty, stationNo, DataAreaReader.MemoryKind.mkRMEX);
                            if (null != processorType)
                            {
                                syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                            }
                        }

                        if (sxInfo.Item1 == DataAreaAccessor.SXSeries.SPH300EX)
                        {
                            // MultiRMのWordSetを検索
                            processorType = new SyscnfInfo.ResourceProcessorType();
                            processorType = dataAreaAccessor.getMemoryInfo(modulePath, resourceName, String.Empty, stationNo, DataAreaReader.MemoryKind.mkMultiRM);
                            if (null != processorType)
                            {
                                syscnfInfo.Conf.ResourceProcessorTypes.Add(processorType);
                            }
                        }
                    }
                }
            }

            // Returned even when SysconfigInfoResult holds an error, so callers must check it
            // first.
            return syscnfInfo;
        }
    }
}
