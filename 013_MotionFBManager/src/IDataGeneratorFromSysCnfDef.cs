using static SysconfigInfo.SysconfigAccessor;
using static SysconfigInfo.SyscnfESAccessor;

namespace MotionFBManager
{
    /// <summary>
    /// What SysCnfDefCollector hands the modules of a system configuration to: a filter and a
    /// generator for the SX bus modules, and the same for the ES bus modules (with the resource,
    /// the bus, the station's configuration address, the real node and the drive unit mode).
    /// </summary>
    public interface IDataGeneratorFromSysCnfDef
    {
        bool IsTargetModuleSxBus(SysconfigItem item);

        void GenerateFromSxBus(SysconfigItem item, int busType);

        bool IsTargetModuleESxBus(SyscnfESItem esitem);

        void GenerateFromESxBus(SysconfigInfo.SyscnfInfo.Resource res, SysconfigInfo.SyscnfInfo.ESBus esbus, SyscnfESItem esitem, string stationNo, ushort eSXUnitNo, int busType);
    }
}

namespace MotionFBManager.Property
{
}
