/*
 * Plain data holders for the combined system configuration that SyscnfInfoAccessor builds.
 * SyscnfInfo carries a Config and an overall result. Config holds the parsed main definition file,
 * one Resource for each CPU module whose ES files were loaded, and a flat list of the memory range
 * entries found. Each Resource groups its ESBus entries, and each ESBus pairs a bus number and an
 * InOut value with a parsed ES file. Every collection is created empty in its constructor, so
 * callers can add to it without null checks.
 */
using System;
using System.Collections.Generic;

namespace SysconfigInfo
{
    public class SyscnfInfo
    {
        private Config _config;
        /// <summary>
        /// Not set in the constructor, so it holds the enum default 0, which is OK, until
        /// SyscnfInfoAccessor records a failure.
        /// </summary>
        private SYS_CONF_RESULT _sysconfigInfoResult;

        public SyscnfInfo()
        {
            _config = new Config();
        }

        // Configuration 格納クラス
        public Config Conf
        {
            get { return _config; }
            set { _config = value; }
        }

        // システム構成定義 結果
        public SYS_CONF_RESULT SysconfigInfoResult
        {
            get { return _sysconfigInfoResult; }
            set { _sysconfigInfoResult = value; }
        }

        // Configuration クラス
        public class Config
        {
            /// <summary>
            /// Replaced by SyscnfInfoAccessor with the instance returned from
            /// LoadFromSysconfigFile.
            /// </summary>
            private SysconfigAccessor.SysconfigFile _sysconfig;
            private List<Resource> _resources;
            /// <summary>
            /// Entries for all CPU modules and buses are gathered in this one list rather than
            /// under each Resource.
            /// </summary>
            private List<ResourceProcessorType> _resourceProcessorTypes;

            public Config()
            {
                _sysconfig = new SysconfigAccessor.SysconfigFile();
                _resources = new List<Resource>();
                _resourceProcessorTypes = new List<ResourceProcessorType>();
            }

            public SysconfigAccessor.SysconfigFile Sysconfig
            {
                get { return _sysconfig; }
                set { _sysconfig = value; }
            }
            public List<Resource> Resources
            {
                get { return _resources; }
                set { _resources = value; }
            }
            public List<ResourceProcessorType> ResourceProcessorTypes
            {
                get { return _resourceProcessorTypes; }
                set { _resourceProcessorTypes = value; }
            }
        }

        // Resource クラス
        public class Resource
        {
            private string _resourceName;
            /// <summary>
            /// SyscnfInfoAccessor fills this in load order: bus 0 with InOut 0 and then 1, followed
            /// by bus 1 in the same order when a second extended scan exists. Resources it adds
            /// therefore hold two or four entries.
            /// </summary>
            private List<ESBus> _esBuses;

            public Resource()
            {
                _resourceName = String.Empty;
                _esBuses = new List<ESBus>();
            }

            public string ResourceName
            {
                get { return _resourceName; }
                set { _resourceName = value; }
            }
            public List<ESBus> ESBuses
            {
                get { return _esBuses; }
                set { _esBuses = value; }
            }
        }

        // ESBus クラス
        public class ESBus
        {
            private int _esBusNo;
            /// <summary>
            /// SyscnfInfoAccessor sets this to 0 for the ...A.DEF file and to 1 for the ...B.DEF
            /// file.
            /// </summary>
            private int _inOut;
            private SyscnfESAccessor.SyscnfESFile _syscnfESFile;

            public ESBus()
            {
                _esBusNo = 0;
                _inOut = 0;
                // Starts as an empty ES file whose result is OK until a loaded file replaces it.
                _syscnfESFile = new SyscnfESAccessor.SyscnfESFile();
            }

            public int ESBusNo
            {
                get { return _esBusNo; }
                set { _esBusNo = value; }
            }
            public int InOut
            {
                get { return _inOut; }
                set { _inOut = value; }
            }
            public SyscnfESAccessor.SyscnfESFile SyscnfES
            {
                get { return _syscnfESFile; }
                set { _syscnfESFile = value; }
            }
        }

        // ResourceProcessorType クラス
        public class ResourceProcessorType
        {
            private string _resoruceName;
            /// <summary>
            /// Held as a string here, unlike ESBus.ESBusNo, which is an int.
            /// </summary>
            private string _esBusNo;
            private string _stationNo;
            private string _processorType;
            private string _memoryType;
            private UInt32 _begin;
            private UInt32 _width;
            /// <summary>
            /// Begin, Width and ATLimit start at zero until a memory lookup supplies values.
            /// </summary>
            private UInt32 _atLimit;

            public ResourceProcessorType()
            {
                _resoruceName = String.Empty;
                _esBusNo = String.Empty;
                _stationNo = String.Empty;
                _processorType = String.Empty;
                _memoryType = String.Empty;
                _begin = 0;
                _width = 0;
                _atLimit = 0;
            }

            public string ResourceName
            {
                get { return _resoruceName; }
                set { _resoruceName = value; }
            }
            public string ESBusNo
            {
                get { return _esBusNo; }
                set { _esBusNo = value; }
            }
            public string StationNo
            {
                get { return _stationNo; }
                set { _stationNo = value; }
            }
            public string ProcessorType
            {
                get { return _processorType; }
                set { _processorType = value; }
            }
            public string MemoryType
            {
                get { return _memoryType; }
                set { _memoryType = value; }
            }
            public UInt32 Begin
            {
                get { return _begin; }
                set { _begin = value; }
            }
            public UInt32 Width
            {
                get { return _width; }
                set { _width = value; }
            }
            public UInt32 ATLimit
            {
                get { return _atLimit; }
                set { _atLimit = value; }
            }

        }
    }
}
