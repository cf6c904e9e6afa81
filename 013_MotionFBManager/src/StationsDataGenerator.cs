/*
 * Turns servo modules found in the system configuration into Station entries appended to the
 * Stations collection passed to the constructor. The IsTarget methods accept only servo modules.
 * The Generate methods copy the station number, the module name without NUL padding and the bus
 * type. Only ESX-bus stations get a ResourceName: the resource name, " : ", and a task name built
 * from the bus number, which StationGroup later splits into ResourceName and TaskPrefix.
 */
using System;
using static SysconfigInfo.SysconfigAccessor;
using SysconfigInfo;
using static SysconfigInfo.SyscnfESAccessor;
using MotionFBManager.Properties;

namespace MotionFBManager
{
    class StationsDataGenerator : IDataGeneratorFromSysCnfDef
    {
        Stations stations;

        public StationsDataGenerator(Stations stations)
        {
            this.stations = stations;
        }

        public bool IsTargetModuleSxBus(SysconfigAccessor.SysconfigItem item)
        {
            return item.IsServoModule();
        }

        public void GenerateFromSxBus(SysconfigAccessor.SysconfigItem item, Int32 busType)
        {
            Station station = new Station();
            // SX-bus stations are numbered by link number and get no resource or task name in this
            // method.
            station.StationNo = item.LinkNo.ToString();
            // Module names carry NUL padding, which the saved list (XML) cannot hold.
            station.ServoName = item.ModuleName.Replace("\0", string.Empty);
            station.BusType = busType;
            stations.Add(station);
        }

        public bool IsTargetModuleESxBus(SyscnfESItem esitem)
        {
            return esitem.IsServoModule();
        }

        public void GenerateFromESxBus(SyscnfInfo.Resource res, SyscnfInfo.ESBus esbus, SyscnfESItem esitem, string stationNo, UInt16 eSXUnitNo, Int32 busType)
        {
            string taskName = Resources.ES_BUS_TASK_PREFIX + esbus.ESBusNo.ToString();
            var registrationInfo = new Station();
            registrationInfo.StationNo = stationNo;
            registrationInfo.ServoName = esitem.ModuleName.Replace("\0", string.Empty);
            registrationInfo.BusType = busType;
            registrationInfo.ResourceName = res.ResourceName + " : " + taskName;
            stations.Add(registrationInfo);
        }
    }
}
